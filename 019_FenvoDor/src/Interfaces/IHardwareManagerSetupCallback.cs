/*
 * Callbacks from the setup view into its host: open a window by ID and file, create or delete
 * setup and osci files, forward key presses, and read or set pane state and the global font. The
 * last four members have the same signatures as in IHardwareManagerCallback.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IHardwareManagerSetupCallback.
	/// </summary>
	[Guid("53E8A2A5-47BA-448e-A153-2B854F53EF5B"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IHardwareManagerSetupCallback
	{
		void		OpenMDIWindowInJetSym(string strMDIWindowID, string strFileName);
		void		HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl);
		void		DeleteSetupOrOsciFile(string strPrj, string strPath, string strFileName);
		void		NewFile(string strPrj, string strPath, bool bSetup, bool bOsci);
		int			GetWorkspacePaneState();
		void		SetWorkspacePaneState(int nPaneState);
		void		GetRegularGlobalFont(ref string strFaceName, ref float fSize);

	}
}
