/*
 * COM contract through which the host notifies managed code of three events: symbol changes for a
 * project and configuration, startup with the main window handle, and a snippet reload.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Notifications
{
	[Guid("B7CC0B35-B556-4DF6-AE45-8B208AEA0CF5")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface INotificationsAdapter
    {
        void NotifySymbolsChanged(string strProject, string strConfig, bool isCurrentProject, string strCsyPath);

        void NotifyInitInstance(IntPtr hMainWnd);

		void NotifyReloadSnippets();
	}
}
