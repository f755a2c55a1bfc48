/*
 * Resolves one root directory in the static constructor and builds file paths under it for
 * per-module motion index files and a motors file. The root is found by walking up from the
 * executing assembly's location to the first folder that contains a Wizard subfolder. If that
 * fails, an app setting is used when it names a folder with Wizard; if that also fails, the
 * current directory is used. GetFormatXml and GetFormatDtd map a module's family onto a setup
 * folder through GetMotionIndexPath before joining it to the root.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace Solnolia.Motion
{
    public class FileResources
    {
        public static DirectoryInfo JetSymRootDir { get; private set; }

        static FileResources()
        {
            try
            {
                string loc = Assembly.GetExecutingAssembly().Location;
                var dir = new DirectoryInfo(loc);
                // The walk starts at the assembly file itself, and a file path plus Wizard is no
                // folder, so the first real match is its containing folder. Stepping past the
                // drive root gives a null Parent, which ends the loop with dir null.
                while ((dir != null) && !Directory.Exists(Path.Combine(dir.FullName, "Wizard")))
                    dir = dir.Parent;
                JetSymRootDir = dir;
            }
            catch
            {
            }

            // Reached when the walk ended with null or threw, since the empty catch above leaves
            // the property unset.
            if (JetSymRootDir == null)
            {
                string dirSpec = ConfigurationManager.AppSettings["JetSymRootDir"];
                // Directory.Exists returns false for null, so a missing setting falls through to
                // the last fallback.
                if (Directory.Exists(dirSpec) && Directory.Exists(Path.Combine(dirSpec, "Wizard")))
                    JetSymRootDir = new DirectoryInfo(dirSpec);
            }

            // Last resort, so the getters below never see a null root.
            if (JetSymRootDir == null)
                JetSymRootDir = new DirectoryInfo(".");
        }

        private static string GetMotionIndexPath(Common.Hardware.IJetModule jetModule)
        {
            string family = jetModule.ModuleFamily;
            // Several families share one folder. For example, "MC-JM3xxx" becomes "MC-JM2xx",
            // giving Setup\Motion\MC-JM2xx\Index. The comparison is ordinal and case-sensitive, so
            // other spellings keep their own folder name.
            if (family.Equals("MC-ShadowAxis") || family.Equals("MC-ExternalAxis") ||
                family.Equals("MC-ExternalAxisJX2") || family.Equals("MC-JM1xxx") ||
                family.Equals("MC-JM3xxx") ||
                family.Equals("MC-ANG") || family.Equals("MC-JMxxxx") ||
                family.Equals("MC-JM3xx"))
                family = "MC-JM2xx";
            // "MC-Techno" maps to the folder "MC-Tec"; every other family name is used as the
            // folder name unchanged.
            string module = family.Equals("MC-Techno") ? "MC-Tec" : family;
            string path = String.Format(@"Setup\Motion\{0}\Index", module);

            return path;
        }

        public static FileInfo GetFormatXml(Common.Hardware.IJetModule jetModule)
        {
            string path = Path.Combine(GetMotionIndexPath(jetModule), @"Format.xml");
            string absolutePath = Path.Combine(JetSymRootDir.FullName, path);
            return new FileInfo(absolutePath);
        }

        public static FileInfo GetFormatDtd(Common.Hardware.IJetModule jetModule)
        {
            string path = Path.Combine(GetMotionIndexPath(jetModule), @"format_strings.dtd");
            string absolutePath = Path.Combine(JetSymRootDir.FullName, path);
            return new FileInfo(absolutePath);
        }

        public static FileInfo GetMotorsXml()
        {
            string path = Path.Combine(JetSymRootDir.FullName, @"Setup\Motors.xml");
            return new FileInfo(path);
        }
    }
}
