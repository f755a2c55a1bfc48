using System;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;

namespace Solnolia.Interop.Notifications
{
    /// <summary>
    /// Notifications of the host to the managed side: start, changed symbol files.
    /// </summary>
    [ComVisible(true)]
    [Guid("2ABC4FA4-CE9A-4A2F-BD12-CDAC66C4C245")]
    [ClassInterface(ClassInterfaceType.None)]
    public class NotificationsAdapter : INotificationsAdapter
    {
        /// <summary>
        /// A configuration's symbol file (.csy) was written; for the current project its symbols become the current ones.
        /// </summary>
        public void NotifySymbolsChanged(string strProject, string strConfig, bool isCurrentProject, string strCsyPath)
        {
            ServiceInitializer.CreateServices();
            var symbolService = ServiceProvider.Get<ISymbolService>();
            var projectConfig = new ProjectConfig(strProject, strConfig);
            (symbolService as SymbolService)?.SymbolsChanged(projectConfig, strCsyPath);
            if (isCurrentProject)
            {
                lock (symbolService.SyncObject)
                    CurrentSymbols.Symbols = symbolService.ProjectSymbols(projectConfig);
            }
        }

        /// <summary>
        /// The host's main window exists: it becomes the owner of the managed dialogs, and the services are created.
        /// </summary>
        public void NotifyInitInstance(IntPtr hMainWnd)
        {
            GlobalAccess.SetMainWindow(hMainWnd);
            ServiceInitializer.CreateServices();
        }

        /// <summary>
        /// The snippet files changed: the language tables (with their snippets) are read anew on next use.
        /// </summary>
        public void NotifyReloadSnippets()
        {
            Solnolia.Common.Languages.STX.LanguageStx.ResetLanguageInfo();
        }
    }
}
