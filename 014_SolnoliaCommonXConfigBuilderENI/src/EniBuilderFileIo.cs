/*
 * Supplies ESI description files to the EcEniEngine file I/O base class and adds ESI XML files
 * embedded as manifest resources in the executing assembly to those the base finds on disk.
 * Embedded entries carry the "EmbeddedResource_" prefix in their names. This lets GetReadEsiStream
 * and GetReadRelativeFileStream send them to the assembly instead of the base. The constructor
 * builds the directory properties from the project resources directory and the temporary
 * directory. One flag chooses the legacy or the regular embedded folder, and another switches off
 * all embedded handling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EcEniEngine;

namespace Solnolia.CommonX.ConfigBuilderENI
{
    internal class EniBuilderFileIo : EcEniFileIo
    {
        /// <summary>
        /// This marker separates embedded ESI names from file names on disk in the sets and lookups
        /// below.
        /// </summary>
        private const string PrefixEmbeddedResource = "EmbeddedResource_";
        private readonly Assembly _resxAssembly;
        private bool _enforceLegacyEsi;
        private bool _ignoreEmbeddedEsi;

        public EniBuilderFileIo(DirectoryInfo ecTmpDir, string projectResourcesDir, string esiCacheFileName, string eniBuilderLogFile, bool enforceLegacyEsi, bool ignoreEmbeddedEsi)
        {
            _enforceLegacyEsi = enforceLegacyEsi;
            _ignoreEmbeddedEsi = ignoreEmbeddedEsi;
            _resxAssembly = Assembly.GetExecutingAssembly();

            // The relative names are inherited. Each directory gets a trailing separator, while
            // LanguagesFilename is a full file path.
            EsiPath = Path.Combine(projectResourcesDir, EsiRelativePath) + Path.DirectorySeparatorChar;
            EsiBinPath = Path.Combine(ecTmpDir.FullName, EsiBinRelativePath) + Path.DirectorySeparatorChar;
            SchemaPath = Path.Combine(projectResourcesDir, SchemaRelativePath) + Path.DirectorySeparatorChar;
            EsiCacheFilename = esiCacheFileName;
            LogFileName = eniBuilderLogFile;
            LanguagePath = Path.Combine(projectResourcesDir, LanguageRelativePath) + Path.DirectorySeparatorChar;
            LanguagesFilename = Path.Combine(projectResourcesDir, LanguageRelativePath, LanguagesRelativeFilename);
            EecPath = Path.Combine(projectResourcesDir, EecRelativePath) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// For namespace "N" this gives "N.ESI." normally, or "N.ESI_legacy." when legacy ESI is
        /// enforced.
        /// </summary>
        private string EmbeddedEsiPath => typeof(EniBuilder).Namespace + (_enforceLegacyEsi ? ".ESI_legacy." : ".ESI.");

        /// <summary>
        /// Names without the prefix return null. "EmbeddedResource_X.xml" becomes
        /// "EmbeddedResource_N.ESI.X.xml", so the prefix is kept.
        /// </summary>
        private string EsiNameToEmbeddedResourceName(string esiName)
        {
            string result = null;
            if (esiName.StartsWith(PrefixEmbeddedResource))
            {
                var ecatName = esiName.Substring(PrefixEmbeddedResource.Length);
                result = PrefixEmbeddedResource + EmbeddedEsiPath + ecatName;
            }
            return result;
        }

        public override Stream GetReadEsiStream(string esiName)
        {
            Stream result = null;
            // A null or empty name returns null without asking the base class.
            if (!string.IsNullOrEmpty(esiName))
            {
                if (esiName.StartsWith(PrefixEmbeddedResource) && !_ignoreEmbeddedEsi)
                {
                    var esiResourceName = EsiNameToEmbeddedResourceName(esiName);
                    // Stripping the prefix leaves the bare manifest resource name.
                    // GetManifestResourceStream returns null if no such resource exists.
                    esiResourceName = esiResourceName.Substring(PrefixEmbeddedResource.Length);
                    result = _resxAssembly.GetManifestResourceStream(esiResourceName);
                }
                else
                {
                    result = base.GetReadEsiStream(esiName);
                }
            }
            return result;
        }

        private HashSet<string> GetEmbeddedEsiSet()
        {
            var result = new HashSet<string>();
            // Keeps the resource names under EmbeddedEsiPath that end in ".xml", removes that path
            // and adds the prefix. For example, "N.ESI.A.xml" becomes "EmbeddedResource_A.xml".
            var filenames =
                _resxAssembly.GetManifestResourceNames().ToList()
                    .Where(name => name.StartsWith(EmbeddedEsiPath) && name.EndsWith(".xml")).ToList().Select(n => PrefixEmbeddedResource + n.Replace(EmbeddedEsiPath, string.Empty)).ToList();
            result.UnionWith(filenames);
            return result;
        }

        public override HashSet<string> GetEsiSet()
        {
            HashSet<string> result = null;
            try
            {
                // Any failure of the disk lookup is swallowed and treated the same as a null set.
                result = base.GetEsiSet();
            }
            catch (Exception)
            {
                // ignored
            }
            if (!_ignoreEmbeddedEsi)
            {
                if (result == null)
                {
                    result = GetEmbeddedEsiSet();
                }
                else
                {
                    // Disk entries are compared only by file name. An embedded
                    // "EmbeddedResource_A.xml" is dropped when any disk path ends in "A.xml", so
                    // the disk copy takes precedence.
                    var filenames = result.Select(f => Path.GetFileName(f)).ToList();
                    var embeddedEsiSet = GetEmbeddedEsiSet().ToList();
                    embeddedEsiSet = embeddedEsiSet.Where(f => !filenames.Contains(f.Replace(PrefixEmbeddedResource, string.Empty))).ToList();
                    result.UnionWith(embeddedEsiSet);
                }
            }
            // Callers get null, never an empty set.
            return result != null && result.Any() ? result : null;
        }

        public override Stream GetReadRelativeFileStream(string reference, string referrer)
        {
            Stream result = null;

            // An empty referrer returns null, even for references on disk.
            if (!string.IsNullOrEmpty(referrer))
            {
                if (referrer.StartsWith(PrefixEmbeddedResource) && !_ignoreEmbeddedEsi)
                {
                    // The ".ESI." folder is used here whatever the legacy flag says, and the
                    // reference is appended exactly as given.
                    var esiResourceName = typeof(EniBuilder).Namespace + ".ESI." + reference;
                    result = _resxAssembly.GetManifestResourceStream(esiResourceName);
                }
                else
                {
                    result = base.GetReadRelativeFileStream(reference, referrer);
                }
            }

            return result;
        }
    }
}
