/*
 * Gives script hosts a COM-visible application object that reports the locale, the install bin
 * folder, a fixed version string and a per-version registry key, and that forwards help and trace
 * calls. The constructor takes the hardware manager client and a projects collection from one MDI
 * client. The projects collection is built once and caches its own entries. FileSystemObject,
 * WshShell and Application are not stored here: each read goes through the client's JS application
 * object at that moment.
 */
using System;

using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

using Solnolia.Controls;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using System.Runtime.InteropServices;
using Solnolia.Common.Workspace;
using Solnolia.Common.Hardware;


namespace FenvoDor.Interop
{
    [ComVisible(true)]
    public class ComJSApplication
    {
        private readonly HardwareManagerClient _hwmClient;
        private readonly HelpProvider _helpProvider;
        private readonly ComProjects _projects;

        public ComJSApplication(HardwareManagerMDIClient hwmdiClient)
        {
            _hwmClient = hwmdiClient.HWMClient;
            _helpProvider = new HelpProvider(null);
            _projects = new ComProjects(hwmdiClient);
        }

        public string Locale
        {
            get
            {
                // A German UI language gives "DEU" and every other language gives "ENU".
                return ApplicationInfo.IsLanguageGerman() ? @"DEU" : @"ENU";
            }
        }

        public string  Path
        {
            get
            {
                return System.IO.Path.Combine(ApplicationInfo.InstallationDir.FullName, @"bin");
            }
        }
        
        public string Version
        {
            get
            {
                return "6.1.1.11993";
            }
        }

        public void Help(int contextId)
        {
        
            _helpProvider.ShowHelp(contextId);
        }

        public string ApplicationRegistryKey
        {
            get
            {
                System.Version version = System.Version.Parse(Version);
                // ToString(2) keeps only major and minor, so "6.1.1.11993" becomes "6.1" and the
                // key ends in "\6.1\".
                return string.Format(@"HKEY_CURRENT_USER\Software\Obdenor Automation\JetSym\{0}\", version.ToString(2));
            }
        }

        public void Trace(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        public object Projects
        {
            get { return _projects; }
        }


        public object FileSystemObject
        {
            // This and the next two properties follow the client chain again on every read, so
            // they always reflect the object the client currently holds.
            get { return _hwmClient.JSApplicationObj.JSApplication.FileSystemObject; }
        }

        public object WshShell
        {
            get { return _hwmClient.JSApplicationObj.JSApplication.WshShell; }
        }

        public object Application
        {
            get { return _hwmClient.JSApplicationObj.JSApplication.Application; }
        }
    }
}
