/*
 * Supplies localized text for the motion module from .resx resources stored in this assembly.
 * Every lookup goes through a ResourceManager wrapper that does four things: it accepts numeric
 * labels as keys, adds a key prefix, replaces a missing entry with an error marker, and rewrites a
 * few markup tags through FixTags. The shared Strings instance reads the MotionResources resource
 * with the "Motion_" prefix. GetResourceManager builds unprefixed managers for other resource
 * files, and GetMCErrorMsg turns controller error codes into messages.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Resources;

namespace Solnolia.Motion
{
    public class MotionResources {

        /// <summary>
        /// The int overloads turn a label number into its invariant-culture digits, so label 7018
        /// becomes the key "7018" in every culture. They then call the virtual string overloads, so
        /// a subclass's prefixing and post-processing also apply to numeric lookups.
        /// </summary>
        internal class JetResourceManager : IJetResourceManager
        {
            private readonly ResourceManager _resourceMgr;

            public JetResourceManager(ResourceManager resourceMgr)
            {
                _resourceMgr = resourceMgr;
            }

            public string GetString(int labelNo)
            {
                return GetString(labelNo.ToString(CultureInfo.InvariantCulture));
            }

            public string GetString(int labelNo, CultureInfo cultureInfo)
            {
                return GetString(labelNo.ToString(CultureInfo.InvariantCulture), cultureInfo);
            }

            public virtual string GetString(string name)
            {
                return _resourceMgr.GetString(name);
            }

            public virtual string GetString(string name, CultureInfo cultureInfo)
            {
                return _resourceMgr.GetString(name, cultureInfo);
            }
        }

        /// <summary>
        /// Never returns null. A missing entry gives "*** ERROR " plus the unprefixed name, and
        /// every result then passes through FixTags. With the prefix "Motion_", GetString(7018)
        /// looks up "Motion_7018" and yields "*** ERROR 7018" if that key is absent.
        /// </summary>
        private class ResxResourceManager : JetResourceManager
        {
            private readonly string _prefix;

            public ResxResourceManager(string keyPrefix, string resource) : base(new ResourceManager(resource, Assembly.GetExecutingAssembly()))
            {
                _prefix = keyPrefix;
            }

            public override string GetString(string name)
            {
                var localizedText = base.GetString(_prefix + name);
                if (localizedText == null)
                {
                    localizedText = "*** ERROR " + name;
                }

                localizedText = FixTags(localizedText);
                return localizedText;
            }

            public override string GetString(string name, CultureInfo cultureInfo)
            {
                var localizedText = base.GetString(_prefix + name, cultureInfo);
                if (localizedText == null)
                {
                    localizedText = "*** ERROR " + name;
                }

                localizedText = FixTags(localizedText);
                return localizedText;
            }
        }

        /// <summary>
        /// Filled during static initialization. Create can use JS_Prefix even though it is declared
        /// below, because a const is fixed at compile time.
        /// </summary>
        public static readonly IJetResourceManager Strings = Create();

        /// <summary>
        /// Label numbers of the Strings the setup pages name (Strings.GetString(StringLNG.LNG_n) reads label n).
        /// </summary>
        public static class StringLNG
        {
            public const int LNG_7222 = 7222, LNG_10080 = 10080, LNG_10090 = 10090, LNG_11000 = 11000, LNG_12004 = 12004,
                LNG_71102 = 71102, LNG_100000 = 100000, LNG_100001 = 100001, LNG_100003 = 100003, LNG_100004 = 100004,
                LNG_100006 = 100006, LNG_100007 = 100007;
        }
        private const string JS_Prefix = "Motion_";

        private MotionResources()
        {
        }

        private static IJetResourceManager Create()
        {
            return new ResxResourceManager(JS_Prefix,
                typeof (MotionResources).Namespace + ".Resources.MotionResources");
        }

        /// <summary>
        /// Get a resource manager for the resources of the specified type
        /// </summary>
        /// <param name="t">the type</param>
        /// <returns></returns>
        public static IJetResourceManager GetResourceManager(Type t)
        {
            // The base name is the type's namespace plus its simple name. The resources are looked
            // up in this assembly, not in the assembly declaring t, and keys are used without a
            // prefix.
            return new ResxResourceManager(string.Empty, t.Namespace + "." + t.Name);
        }

        /// <summary>
        /// Get the error description for a controller error code.
        /// </summary>
        /// <param name="mcErrorCode"></param>
        /// <returns></returns>
        public static string GetMCErrorMsg(int mcErrorCode)
        {
            var info = McxErrorDescriptor.Get(mcErrorCode);
            return info.Message;
        }

        /// <summary>
        /// Get the error description for a controller error code.
        /// </summary>
        /// <param name="mcErrorCode"></param>
        /// <param name="ci"> </param>
        /// <returns></returns>
        public static string GetMCErrorMsg(int mcErrorCode, CultureInfo ci)
        {
            // Kept when the lookup throws or returns null. D5 pads the code to five digits, so
            // code 42 gives "MC Error 00042" and the key "MCError_00042".
            var msg = $"MC Error {mcErrorCode:D5}";
            try
            {
                var resKey = $"MCError_{mcErrorCode:00000}";
                msg = MCErrors.ResourceManager.GetString(resKey, ci) ?? msg;
            }
            catch (Exception)
            {
                // ignore
            }
            return msg;
        }

        /// <summary>
        /// "&lt;sub&gt;x&lt;/sub&gt;" becomes "[x]", a literal backslash followed by n becomes a
        /// real line break, and only a superscript 2 becomes "²". Null passes through unchanged.
        /// </summary>
        private static string FixTags(string s)
        {
            if (s != null)
            {
                s = s.Replace("<sub>", "[");
                s = s.Replace("</sub>", "]");
                s = s.Replace("\\n", "\n" );
                s = s.Replace("<sup>2</sup>", "²");
            }
            return s;
        }
    }
}
