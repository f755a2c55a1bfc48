/*
 * Callbacks an MDI hardware-manager window makes into its host. They report changed controller,
 * axis, module and axis group data, save the document, adjust the window title, set help IDs and
 * menu enable states, and add, remove or rename STXP files in the workspace.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IHardwareManagerMDICallback.
	/// </summary>
	[Guid("CA7B1755-F76A-45ba-B9A8-EE782A1A8E5F"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IHardwareManagerMDICallback
	{
		bool	GetSetupMode();
		void	HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl);
		void	AdjustWindowTitle(string strOldName, string strNewName);
		void	SaveDocument();
		void	ChangedControllerData(IControllerData cData);
		/// <summary>
		/// The two flags travel with the axis object: one asks whether to rename identifiers, the
		/// other marks a change of axis type.
		/// </summary>
		void	ChangedAxisData(IAxisData axisData, bool bAskToRenameIdentifier, bool bAxisTypeChanged);
		void	ChangedModuleData(IModuleData moduleData);
		/// <summary>
		/// strOldName is passed on its own even though IAxisGroupData also exposes OldName, so the
		/// two values can differ.
		/// </summary>
		void	ChangedAxisGroupData(IAxisGroupData axisGroupData, string strOldName, bool bRefreshMotionCommands);
		/// <summary>
		/// The error code is an unsigned 32-bit value.
		/// </summary>
		void	NotifyLastError(uint nLastError);
		void	SetMotionSetupActive(bool bActive);
		void	ActivateMDIWindow();
		void	PopulateIntellisense();
		void	PopulateDotPressed(string strSymbol);
		void	AdjustDocumentHwNode(IntPtr hwNode, string strModuleID);
		void	SetHelpID(string strHelpID, IntPtr hwndControl, string strFormName, string strControlName);
		void	EnableCopyInMenu(bool bEnable);
		void	EnableCutInMenu(bool bEnable);
		void	EnablePasteInMenu(bool bEnable);
		bool	IsOSUpdateActive();
		bool	GetMotionAPIUsed();
		void	AddSTXPToWorkspace(string path);
		void	AddReadonlySTXPToWorkspace(string path, string folderName);
		void	RemoveSTXPFromWorkspace(string path);
		void	RenameSTXPInWorkspace(string path, string newName);
		void	TryOpenFile(string pathFile);
	}
}
