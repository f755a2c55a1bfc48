// Four editor-menu/key delegates stand in 010 (Solnolia.Controls.AvalonEdit.Interfaces) with the signatures the
// host callbacks below use; the Hardware Manager clients take them from there.
global using HandleKeyDownDelegate = Solnolia.Controls.AvalonEdit.Interfaces.HandleKeyDownDelegate;
global using EnableCopyInMenuDelegate = Solnolia.Controls.AvalonEdit.Interfaces.EnableCopyInMenuDelegate;
global using EnableCutInMenuDelegate = Solnolia.Controls.AvalonEdit.Interfaces.EnableCutInMenuDelegate;
global using EnablePasteInMenuDelegate = Solnolia.Controls.AvalonEdit.Interfaces.EnablePasteInMenuDelegate;

using System;

namespace FenvoDor.Interfaces
{
    // Delegates through which HardwareManagerClient, HardwareManagerMDIClient and HardwareManagerSetupClient call the host.
    // Each one has the signature of the IHardwareManager(MDI|Setup)Callback member it is wired to.

    // IHardwareManagerCallback
    public delegate void CreateNewMDIWindowDelegate(string strPath, IHardwareManagerClient hwClient, IntPtr hwNode, string strMDIWindowID, string strNodeKey, bool bSetup, string strModuleID, string strBusNodeID, bool bIsPubSubModule, bool bSTXVM, bool bMotionSetup);
    /// <summary>
    /// Unlike AdjustMDIWindowHardwareNodeDelegate, this one carries the window ID but no old node
    /// pointer, so a target can find the window only by strPath or strWindowID.
    /// </summary>
    public delegate bool CanChangeControllerDelegate(string strPrj, string strConfig);
    public delegate void AdjustMDIWindowTitleDelegate(string strPath, string strNewPath, string strWindowID, IntPtr newHwNode);
    public delegate void AdjustMDIWindowHardwareNodeDelegate(string strOldTreePath, IntPtr oldHwNode, string strNewTreePath, IntPtr newHwNode);
    public delegate void CloseMDIWindowDelegate(string strPath, bool bCheckSubPathOnly, IntPtr hwNode);
    public delegate string GenerateFormatStringDelegate(string strSymbol, string strPrjName, string strConfigName);
    public delegate void ChangedAxisDataPrjConfigDelegate(string strPrj, string strConfig, IAxisData axisData);
    /// <summary>
    /// arrLibDesc is out, so the language makes each target assign it before returning; the caller
    /// then always gets a value back, though that value may be null.
    /// </summary>
    public delegate void GetLibraryDescriptorsFromProjectDelegate(string strPrj, out string[] arrLibDesc);
    /// <summary>
    /// nFileType is a plain int rather than an enum, so whatever number the caller passes reaches
    /// the target unchecked.
    /// </summary>
    public delegate void GetProjectFilesDelegate(string strPrj, int nFileType, out string[] arrLibDesc);
    public delegate int GetWorkspacePaneStateDelegate();
    /// <summary>
    /// Both arguments are ref, not out: the caller's values go in first and stay as they are if the
    /// target leaves them, so a caller can preset a fallback font.
    /// </summary>
    public delegate void GetRegularGlobalFontDelegate(ref string strFaceName, ref float fSize);
    /// <summary>
    /// The rectangle comes back as four edges, not as position and size; width is nRight - nLeft,
    /// so edges 100 and 900 give 800.
    /// </summary>
    public delegate void GetMainframeRectDelegate(ref int nLeft, ref int nTop, ref int nRight, ref int nBottom);
    public delegate bool GetSetupModeDelegate();
    /// <summary>
    /// Each call asks the target afresh; the delegate holds no copy of the mode.
    /// </summary>
    public delegate bool GetOnlineModeDelegate();
    public delegate string GetActiveWindowPathDelegate();
    public delegate void GenerateCodeDelegate(string strPrj, string strConfig);
    public delegate void CheckAxisOrAxisGroupLaterDelegate(string strPrj, string strConfig);
    public delegate void CloseMFCPopupMenuDelegate(bool bCloseMDIContextMenu);

    // IHardwareManagerMDICallback
    public delegate void AdjustWindowTitleDelegate(string strOldName, string strNewName);
    public delegate void ChangedControllerDataDelegate(IControllerData cData);
    public delegate void ChangedAxisDataDelegate(IAxisData axisData, bool bAskToRenameIdentifier, bool bAxisTypeChanged);
    public delegate void ChangedModuleDataDelegate(IModuleData moduleData);
    /// <summary>
    /// strOldName travels next to the changed group, so a target can match the new data to the name
    /// it had before.
    /// </summary>
    public delegate void ChangedAxisGroupDataDelegate(IAxisGroupData axisGroupData, string strOldName, bool bRefreshMotionCommands);
    public delegate void ActivateMDIWindowDelegate();
    public delegate void AdjustDocumentHwNodeDelegate(IntPtr hwNode, string strModuleID);
    public delegate bool GetMotionAPIUsedDelegate();
    public delegate void AddSTXPToWorkspaceDelegate(string path);
    /// <summary>
    /// Same as AddSTXPToWorkspaceDelegate plus folderName, which the target receives unchanged.
    /// </summary>
    public delegate void AddReadonlySTXPToWorkspaceDelegate(string path, string folderName);
    public delegate void TryOpenFileDelegate(string pathFile);

    // IHardwareManagerSetupCallback
    public delegate void DeleteSetupOrOsciFileDelegate(string strPrj, string strPath, string strFileName);

    // Hardware Manager -> setup/oscilloscope file pane (HardwareManagerSetupView)
    public delegate void AddAxisConfigurationCallbackDelegate(string strPrj, string strConfig, Solnolia.Common.Hardware.IAxis axisData, Solnolia.Common.Hardware.IAxisGroup axisGroupData);
    /// <summary>
    /// Unlike AddAxisConfigurationCallbackDelegate, which passes IAxis and IAxisGroup objects, the
    /// delete and rename callbacks pass only names, so targets must find the configuration from
    /// strings.
    /// </summary>
    public delegate void DeleteAxisConfigurationCallbackDelegate(string strPrj, string strConfig, string strAxisName, string strAxisGroupName);
    public delegate void ChangeAxisNameCallbackDelegate(string strPrj, string strConfig, string strOldName, string strNewName);
}
