/*
 * Calls the hardware manager makes back into its host. They open, retitle and close MDI windows,
 * report axes and axis groups added, changed or deleted, and push project state such as the active
 * project, modified and rebuild flags. They also query host state like fonts, the main frame
 * rectangle, setup and online mode, and the active window path. Most calls name their target by a
 * project and configuration string pair.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IHardwareManagerCallback.
	/// </summary>
	[Guid("605C02A4-8794-4b5c-BCA6-7F342D89CD5C"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IHardwareManagerCallback
	{
		/// <summary>
		/// The parameters largely match IHardwareManagerMDIClient.SetHardwareManagerClient,
		/// including the native node handle, window ID, node key, module and bus node IDs and the
		/// PubSub, STXVM and setup flags. This lets the host pass them on to the new window's
		/// client.
		/// </summary>
		void				CreateNewMDIWindow(string strPath, IHardwareManagerClient hwClient, IntPtr hwNode, string strMDIWindowID, string strNodeKey, bool bSetup, string strModuleID, string strBusNodeID, bool bIsPubSubModule, bool bSTXVM, bool bMotionSetup);

		void				SetController(string strPrj, string strConfig, IControllerData cData);
		void				NotifyAxisDeleted(string strPrj, string strConfig, string strPath, bool bGenerateCode);

		void				NotifyAxisAdded(string strPrj, string strConfig);
		void				NotifyAxisGroupDeleted(string strPrj, string strConfig, string strPath);
		void				NotifyAxisGroupAdded(string strPrj, string strConfig);
		void				HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl);
		void				SetActiveProject(string strPrj, int nPrjPosInWorkspace);
		void				SetActiveConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace);
		bool				CanChangeController(string strPrj, string strConfig);
		void				AdjustMDIWindowTitle(string strPath, string strNewPath, string strWindowID, IntPtr newHwNode);
		void				AdjustMDIWindowHardwareNode(string strOldTreePath, IntPtr oldHwNode, string strNewTreePath, IntPtr newHwNode);
		void				SetProjectModified(string strPrj, bool bModified);
		void				SetForceRebuild(string strPrj, string strConfig, bool bForceRebuild);
		void				CloseMDIWindow(string strPath, bool bCheckSubPathOnly, IntPtr hwNode);
		string				GenerateFormatString(string strSymbol, string strPrjName, string strConfigName);
		void				ChangedAxisData(string strPrj, string strConfig, IAxisData axisData);
		/// <summary>
		/// Arrays come back as out parameters, so the callee allocates them and must assign them
		/// before returning.
		/// </summary>
		void				GetLibraryDescriptorsFromProject(string strPrj, out string[] arrLibDesc);
		void				GetProjectFiles(string strPrj, int nFileType, out string[] arrLibDesc);
		int					GetWorkspacePaneState();
		void				SetWorkspacePaneState(int nPaneState);
		/// <summary>
		/// The ref parameters carry values in both directions, so callers must initialise them
		/// before the call.
		/// </summary>
		void				GetRegularGlobalFont(ref string strFaceName, ref float fSize);
		void				CloseMFCPopupMenu(bool bCloseMDIContextMenu);
		/// <summary>
		/// Returns the main frame rectangle as four ref ints (left, top, right, bottom) rather than
		/// a struct.
		/// </summary>
		void				GetMainframeRect(ref int nLeft, ref int nTop, ref int nRight, ref int nBottom);
		bool				GetSetupMode();
		bool				GetOnlineMode();
		string				GetActiveWindowPath();
		void				GenerateCode(string strPrj, string strConfig);
		void				CheckAxisOrAxisGroupLater(string strPrj, string strConfig);
		void				SendRestartEvents();
		void				SetModifiedFlag(bool isModified);
	}
}
