// Stand-in of the ENI engine's file access (IEcEniFileIo / EcEniFileIo, EcResources.EcResFileIo):
// the folders of ESI files, cache, schemas and log that the engine reads and writes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EcResources
{
    /// <summary>
    /// InstallDir holds whatever SetInstallDir last stored, and EcEniFileIo opens ESI names as
    /// plain file paths, lists the *.xml files directly under EsiPath, and looks for a referenced
    /// file in its referrer's folder.
    /// </summary>
    public static class EcResFileIo
    {
        public static string InstallDir { get; private set; }
        public static void SetInstallDir(string dir) => InstallDir = dir;
    }
}

namespace EcEniEngine
{
    public interface IEcEniFileIo
    {
        string GetLogFileName();
        HashSet<string> GetEsiSet();
        Stream GetReadEsiStream(string esiName);
        Stream GetReadRelativeFileStream(string reference, string referrer);
        void ReleaseStream(Stream stream);
    }

    /// <summary>Files on disk: ESI files are the *.xml files in EsiPath.</summary>
    public class EcEniFileIo : IEcEniFileIo
    {
        public const string EsiRelativePath = "EtherCAT";
        public const string EsiBinRelativePath = "EsiBin";
        public const string SchemaRelativePath = "Schema";
        public const string LanguageRelativePath = "Language";
        public const string LanguagesRelativeFilename = "Languages.xml";
        public const string EecRelativePath = "Eec";

        public string EsiPath { get; set; }
        public string EsiBinPath { get; set; }
        public string SchemaPath { get; set; }
        public string EsiCacheFilename { get; set; }
        public string LogFileName { get; set; }
        public string LanguagePath { get; set; }
        public string LanguagesFilename { get; set; }
        public string EecPath { get; set; }

        public virtual string GetLogFileName() => LogFileName;

        public virtual HashSet<string> GetEsiSet()
            => new HashSet<string>(Directory.GetFiles(EsiPath, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase));

        public virtual Stream GetReadEsiStream(string esiName) => File.Exists(esiName) ? File.OpenRead(esiName) : null;

        public virtual Stream GetReadRelativeFileStream(string reference, string referrer)
        {
            string f = Path.Combine(Path.GetDirectoryName(referrer) ?? "", reference);
            return File.Exists(f) ? File.OpenRead(f) : null;
        }

        public virtual void ReleaseStream(Stream stream) => stream?.Dispose();
    }
}
