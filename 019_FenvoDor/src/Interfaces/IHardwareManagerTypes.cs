/*
 * Holds only delegate types and no interfaces. Most signatures match methods of the callback
 * interfaces in this document, for example SetControllerDelegate and
 * IHardwareManagerCallback.SetController, NotifyLastErrorDelegate and
 * IHardwareManagerMDICallback.NotifyLastError, and OpenMDIWindowInJetSymDelegate and
 * IHardwareManagerSetupCallback.OpenMDIWindowInJetSym.
 */
using System;
using System.Windows.Forms;

namespace FenvoDor.Interfaces
{
	#region Delegates for callbacks from unmanaged code
	public delegate void SaveDocumentDelegate();
	public delegate void SetControllerDelegate(string strPrj, string strConfig, IControllerData cData);
	public delegate void NotifyAxisDeletedDelegate(string strPrj, string strConfig, string strPath, bool bGenerateCode);
	public delegate void NotifyAxisAddedDelegate(string strPrj, string strConfig);
	public delegate void NotifyAxisGroupDeletedDelegate(string strPrj, string strConfig, string strPath);
	public delegate void NotifyAxisGroupAddedDelegate(string strPrj, string strConfig);
	public delegate void SetActiveProjectDelegate(string strPrj, int nPrjPosInWorkspace);
	public delegate void SetActiveConfigurationDelegate(string strPrj, string strConfig, int nPrjPosInWorkspace);
	public delegate void OpenMDIWindowInJetSymDelegate(string strMDIWindowID, string strFileName);
	public delegate void NewFileDelegate(string strPrj, string strPath, bool bSetup, bool bOsci);
	public delegate void SetForceRebuildDelegate(string strPrj, string strConfig, bool bForceRebuild);
	public delegate void SetProjectModifiedDelegate(string strPrj, bool bModified);
	/// <summary>
	/// hwndControl is a native window handle passed as IntPtr.
	/// </summary>
	public delegate void SetHelpIDDelegate(string strHelpID, IntPtr hwndControl, string strFormName, string strControlName);
	public delegate void SetWorkspacePaneStateDelegate(int nPaneState);
	public delegate void NotifyLastErrorDelegate(uint nLastError);
	public delegate void SetModifiedFlagDelegate(bool isModified);
	/// <summary>
	/// This is the only delegate here that returns a value. All the others return void.
	/// </summary>
	public delegate bool IsOSUpdateActiveDelegate();
	public delegate void SetMotionSetupActiveDelegate(bool bActive);
	public delegate void SendRestartEventsDelegate();
	public delegate void UpdateLibraryInfoDelegate();
	public delegate void RemoveSTXPFromWorkspaceDelegate(string path);
	public delegate void RenameSTXPInWorkspaceDelegate(string path, string newName);
	public delegate void PopulateIntellisenseDelegate();
	public delegate void PopulateDotPressedDelegate(string strSymbol);
	#endregion Delegates for callbacks from unmanaged code
}
