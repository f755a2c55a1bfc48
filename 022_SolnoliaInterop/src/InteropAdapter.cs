/*
 * Exposes one COM-visible object that gives a COM client its helper services: directory paths, the
 * OS version string, a copy of a registry subtree, and a set of adapter objects. Each adapter is
 * created once, when an InteropAdapter is constructed, and kept in a readonly field. Every read of
 * a property therefore returns the same instance for the life of that object. The class holds no
 * other state, and its methods can be called in any order.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Interop.Logging;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Interop;
using Solnolia.Interop.VersionChecker;
using FenvoDor;
using Solnolia.Interop.Dialogs;
using Solnolia.Interop.DaFiles;
using Solnolia.Interop.ModularAppKit;
using Solnolia.Interop.Notifications;

namespace Solnolia.Interop
{
    /// <summary>
    /// This class implements the COM interface. All methods exposed to COM must be virtual,
    /// non static and must not halve any optional parameters
    /// </summary>
    [ComVisible(true)]
    [Guid("1FEB124F-3011-448C-B1D8-95E1E260D87D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InteropAdapter : IInteropAdapter
    {
        /// <summary>
        /// Each adapter is built by its field initializer before the empty constructor body runs.
        /// If any of these constructors throws, creating the whole COM object fails.
        /// </summary>
        private readonly IHtmlHelp _htmlHelp = new HtmlHelpAdapter();
        private readonly IModularAppKitHwConfig _mak = new ModularAppKitHwConfig();
        private readonly ILogger _logger = new Logger();
        private readonly IMotionAdapter _motionUtilities = new MotionAdapter();
        private readonly IMotionCommandConverterAdapter _motionCommandConverter = new MotionCommandConverterAdapter();
        private readonly IMotionCommandLoggerAdapter _motionCommandLogger = new MotionCommandLoggerAdapter();
        private readonly IVersionCheckerAdapter _versionCheckAdapter = new VersionCheckerAdapter();
        private readonly IStandardDialogAdapter _standardDialogAdapter = new StandardDialogAdapter();
        private readonly IDaFilesAdapter _daFilesAdapter = new DaFilesAdapter();
        private readonly INotificationsAdapter _notificationsAdapter = new NotificationsAdapter();

        /// <summary>
        ///   Default constructor
        /// </summary>
        public InteropAdapter()
        {
        }

        /// <summary>
        ///  Gets a path as string
        /// </summary>
        public string GetPath(DirectoryType dirType)
        {
            // Any value without a case here falls back to the installation directory instead of
            // throwing. This includes an integer from a COM caller that matches no enum member.
            switch (dirType)
            {
                case DirectoryType.Installation:
                    return ApplicationInfo.InstallationDir.FullName;
                case DirectoryType.Hardware:
                    return ApplicationInfo.HardwareDir.FullName;
                case DirectoryType.Lib:
                    return ApplicationInfo.LibDir.FullName;
                case DirectoryType.Platforms:
                    return ApplicationInfo.PlatformsDir.FullName;
                case DirectoryType.Help:
                    return ApplicationInfo.HelpDir.FullName;
                case DirectoryType.Samples:
                    return ApplicationInfo.SamplesDir.FullName;
                case DirectoryType.Templates:
                    return ApplicationInfo.TemplatesDir.FullName;
                default:
                    return ApplicationInfo.InstallationDir.FullName;
            }
        }

        /// <summary>
        ///  Schreib die Versionsinfo des Betriebssystems als String
        /// </summary>
        public string GetWinVersion()
        {
            // Strips the leading platform prefix from the runtime's OS description, so the caller
            // receives only the remaining text. If the prefix is absent, the string comes back
            // unchanged.
            return RuntimeInformation.OSDescription.Replace("Microsoft Windows ", "");
        }

        /// <summary>
        /// Property liefert ein HtmlHelp-Objekt
        /// </summary>
        public IHtmlHelp HtmlHelp
        {
            get
            {
                return _htmlHelp;
            }
        }        

        /// <summary>
        /// Like the other adapter properties, this hands out the shared instance from its field
        /// instead of creating a new one on each call.
        /// </summary>
        public ILogger Logger
        {
            get
            {
                return _logger;
            }
        }
        /// <summary>
        /// Kopiert RegistryKeys inkl. Werten unterhalb eines bestimmten RegistryKeys mit Ausnahme des eigentlichen eigenen.
        /// </summary>
        /// <param name="root">RegistryHive eines Root-Keys</param>
        /// <param name="strSourcePath">Quell-Key</param>
        /// <param name="strDestPath">Ziel-Key</param>
        /// <returns>Der Erfolg der Operation als Boolean Wert</returns>
        public bool CopyRegistryPath(IntPtr root, string strSourcePath, string strDestPath)
        {
            // Starts as success and turns false only in the catch. Any exception from opening the
            // hive, creating the destination or copying is therefore reported as false instead of
            // reaching the COM caller.
            bool bOk = true;
            try
            {
                // The pointer carries a predefined hive handle value. Its integer form is cast
                // straight to RegistryHive, whose members have the same numeric values as the
                // predefined HKEY handles.
                RegistryKey rootKey = RegistryKey.OpenBaseKey((RegistryHive)root.ToInt32(), RegistryView.Default);
                RegistryKey sourceKey = rootKey.OpenSubKey(strSourcePath);
                // CreateSubKey opens the destination if it already exists and creates it
                // otherwise, so repeated copies write into the same key.
                RegistryKey destKey = rootKey.CreateSubKey(strDestPath);
                RegistryExtensions.CopyTo(sourceKey, destKey);
            }
            catch (Exception)
            {
                bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// Property liefert ein DaFilesAdapter-Object
        /// </summary>
        public IDaFilesAdapter DaFilesAdapter => _daFilesAdapter;

        public IMotionAdapter MotionUtilities => _motionUtilities;

        public IMotionCommandConverterAdapter MotionCommandConverter => _motionCommandConverter;

        public IMotionCommandLoggerAdapter MotionCommandLogger => _motionCommandLogger;

        public INotificationsAdapter NotificationsAdapter => _notificationsAdapter;
    }
}
