/*
 * Main COM entry point into the hardware manager view. The host connects it to a native window and
 * then drives projects and configurations by name: load, save, copy, remove and refresh. It also
 * asks it to create data objects, generate code and config files, download, and start or stop
 * STXVM. Other calls query axes, axis groups and modules and manage PubSub, OPC UA and licence
 * checks. Many results come back through ref or out parameters rather than return values.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IHardwareManagerClient.
	/// </summary>
	[Guid("1008053F-C5BC-451d-BB73-71092B609859"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IHardwareManagerClient
	{
		/// <summary>
		/// bInvisible is marshalled explicitly as a 4-byte Win32 BOOL. The other bool parameters of
		/// this dual interface use the COM interop default, VARIANT_BOOL.
		/// </summary>
		IntPtr	ConnectToHardwareManagerView(IntPtr unknown, bool bShow, IntPtr parentHwnd, [MarshalAs(UnmanagedType.Bool)]bool bInvisible);
		/// <summary>
		/// Pairs with ConnectToHardwareManagerView and is the counterpart that ends the connection.
		/// </summary>
		void	EndHardwareManagerViewConnection();
		void	SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos);
		void	LoadXMLRootData();
		void	ClearProjectTree();
		void	SetActiveProjectAndConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace);
		void	AddControllers(string strPrj, string[] arrControllers, string[] arrAllControllers);
		
		bool	SaveProject(string strPrjName, string strPrjPath, string strProductVersion);
		/// <summary>
		/// Besides the int result, the two ref strings return the invalid configurations and
		/// controllers as text, so callers pass in initialised strings.
		/// </summary>
		int		LoadProject(string strPrjName, string strPrjPath, string strMainProgram, bool bActiveProject, string strActiveConfig, bool bSTX, int nPrjType, ref string strInvalidConfigs, ref string strInvalidControllers);
		void	ClearHardwareTree();
		void	RefreshPrjConfig(string strPrj, string[] arrConfigs);
		void	CopyConfig(string strPrj, string strConfig, string strNewConfig, string strProjectPath, int nPrjType);
		/// <summary>
		/// These factories return fresh data objects of the interfaces used elsewhere in this
		/// document. Callers fill a controller object and pass it back through calls such as
		/// CreateNewHardwareConfig or SetControllerSpecificData.
		/// </summary>
		IControllerData			CreateControllerData();
		IAxisData				CreateAxisData();
		IAxisGroupData			CreateAxisGroupData();
		IAxisCompound			CreateAxisCompoundData();
		/// <summary>
		/// strSrcPrj and strSrcConfig name a source configuration. bCopyAxesAndGroups and
		/// bPreserveSlaveNumber decide what is carried over from it into the new one.
		/// </summary>
		void	CreateNewHardwareConfig(string strPrj, string strConfig, string strMainProgram, IControllerData cData, string strSrcPrj, string strSrcConfig, bool bCopyAxesAndGroups, bool bPreserveSlaveNumber, int nPrjType, string dirProject);
		void	SetProjectPath(string strPrj, string strPrjPath);
		void	SetAppData(IntPtr appData);
		void	SetApplicationName(string strAppName, string strProductVersion);
		void	SetOnlineInfo(int onlineInfo);
		void	RemovePrjConfig(string strPrj, string strConfig);
		void	ActivateView(bool bActivate);
		void	SetFocus();
		void	InvalidateView(IntPtr wParam);
		void	CloseContextMenuStrip();
		void	HandleProjectModified(string strPrj, bool bModified);
		
		/// <summary>
		/// Axes and axis groups arrive as raw IntPtr arrays, the same form GetAxes and
		/// GetAxisGroups return, not as IAxisData or IAxisGroupData references.
		/// </summary>
		void	AdjustControllerAndAxisData(string strPrj, string strConfig, IControllerData cData, IntPtr[] arrAxisData, IntPtr[] arrAxisGroupData);
		void	SetControllerSpecificData(string strPrj, string strConfig, IControllerData cData);
		IControllerData	GetMainController(string strPrj, string strConfig);

		void	SetSTXDATypes(string[] arrTypes);
		void	SetMotionXMLPath(string strPath);

		void	SetHelpFileName(string strHelpFileName);
		void	SetEnablePubSub(bool bEnablePubSub);
		void	SetEnableSetupPages(bool bEnableSetupPages);
		void	SetEnableHardwareScan(bool bEnableHardwareScan);
		string	GetAxisTreePath(string strPrjName, string strConfigName, string strAxisName);
		
		void	SetIntellisense(IntPtr intelliSense);
		
		void	LoadWorkspaceCompleted();
		void	SaveWorkspaceStarted();
		void	SaveWorkspaceCompleted();
		
		string	CreatePubSubCommunications();

		/// <summary>
		/// Takes a System.Windows.Forms TreeNode, which is why this file imports that namespace.
		/// Every module detail comes back through the ref parameters.
		/// </summary>
		void	GetModuleParameters(string strPrj, string strConfig, TreeNode nodeModule, ref string strModuleType, ref int nSlot, ref int nSubModule, ref int nModule, ref string strIpAddress, ref int nControllerId, ref bool bIsEthernet, ref bool bIsOnBnEc, ref bool bIsSimulated);
		void	AssembleOsciModulePath(string strPrj, string strConfig, int osciModuleType, int nSlot, int nSubModule, int nModule, string axisName, ref string userName, ref string modulePath);
		void	GetModuleParametersByUserName(string strPrj, string strConfig, string strUserName, ref string strModule, ref string strModuleType, ref int nSlot, ref int nSubModule, ref int nModule, ref string strIpAddress, ref int nControllerId, ref bool bIsEthernet, ref bool bIsOnBnEc, ref string strPath, ref bool bIsSimulated);
		void	ShowSelectModuleDialog(int hWnd, string strPrj, string strConfig, ref string strUserName, ref string strModule, ref string strModuleType, ref int nSlot, ref int nSubModule, ref int nModule, ref string strIpAddress, ref int nControllerId, ref bool bIsEthernet, ref bool bIsOnBnEc);
		/// <summary>
		/// The bool result and the out values are separate. A C# implementer must assign every out
		/// parameter even when it returns false.
		/// </summary>
		bool	GetEthernetAxis(string strPrjName, string strConfig, int nIndex, out int nControllerId, out string strIpAddress, out string strControllerType, out string strAxisName);

		void	GetGeneratedFileNames(string strPrj, string strConfig, string[] arrLibDesc, out string[] arrFileNames);
		void	GenerateCode(string strPrj, string strConfig, string[] arrLibDesc, out string[] arrFileNames);

		/// <summary>
		/// The IP addresses are returned as a uint in an out parameter. The byte order is not fixed
		/// by this signature.
		/// </summary>
		bool	GetMcRegBusNodeIp(int nBusNodeId, out uint nMcRegBusNodeIp);
		bool	GetIpAddressByGnn(string strPrj, string strConfig, int nGnn, out uint nIpAddress);

		void	LoadWorkspaceData(string strWorkspaceFile);
		void	SaveWorkspaceData(string strWorkspaceFile);
		bool	IsPubSubUsed(string strPrjName, string strConfigName);
		bool	StopPubSub(string strPrjName, string strConfigName, ref string strInfoMsg); 
		bool	RestartPubSub(string strPrjName, string strConfigName, ref string strInfoMsg);
		int		GenerateConfigFiles(string strPrjName, string strConfigName);
		/// <summary>
		/// The int result carries the outcome, and strErrorMsg is a ref string that can carry error
		/// text back.
		/// </summary>
		int 	DownloadFiles(string strPrjName, string strConfigName, int fileType, int nOPCUASettingsFileVersion, ref string strErrorMsg);
		void	BackupProjectHardwareNodes(string strPrjName);
		void	SynchronizeProjectHardwareNodes(string strPrjName);
		void	GetNumberOfAxes(string strPrjName, string strConfigName, out int nNoOfAxes, out int nNoOfMCAxes, out int nNoOfAxisGroups);
		bool	StartSTXVM(string strPrjName, string strConfigName, bool bOpenCPUWindow, bool bForceStart, bool IsJetSTXEXTVM);
		bool	StopSTXVM(bool bInterpreterOnly);
		void	RefreshAxisAndAxisGroupData(string strPrjName, string strConfigName, int nOldControllerType);
		bool	RefreshPrjNameInHardwareFile(string strHardwareFile, string strOldPrjName, string strNewPrjName);

		IAxisData		GetAxis(string strPrjName, string strConfigName, string strAxisName);
		IntPtr[]		GetAxes(string strPrjName, string strConfigName);
		/// <summary>
		/// GetNextAxis takes no cursor argument, so any iteration position lives inside the
		/// implementer. It is shared by every caller of the same instance for that project and
		/// configuration.
		/// </summary>
		int				StartAxisIteration(string strPrjName, string strConfigName);
		IAxisData		GetNextAxis(string strPrjName, string strConfigName);
		bool			CopyAxes(string strSrcPrjName, string strSrcConfigName, string strDestPrjName, string strDestConfigName);

		IAxisGroupData	GetAxisGroup(string strPrjName, string strConfigName, string strAxisGroupName);
		IntPtr[]		GetAxisGroups(string strPrjName, string strConfigName);
		/// <summary>
		/// Works the same way as the axis iteration above: the position is kept by the implementer,
		/// not passed in by the caller.
		/// </summary>
		int				StartAxisGroupIteration(string strPrjName, string strConfigName);
		IAxisGroupData	GetNextAxisGroup(string strPrjName, string strConfigName);
		bool			CopyAxisGroups(string strSrcPrjName, string strSrcConfigName, string strDestPrjName, string strDestConfigName);

		void	DeleteProjectEntry(string strPrjName);
		void	AddUnavailableProjectEntry(string strPrjName);
		void	DeleteConfigEntry(string strPrjName, string strConfigName);
		void	AddUnavailableConfigEntry(string strPrjName, string strConfigName);
		void	SetSetupMode(bool bSetupMode);
		void	SetTraceMode(bool bTraceMode);
		void	AddPubSubCommunicationsFromPrj(string strPrjName);
		void	RefreshSymbols(string strPrjName, string strConfigName, string strLibraryFileIndexList);
		bool	HasOPCUAServerData(string strPrjName, string strConfigName);
		void	NotifyMainProgramNameChanged(string strPrjName, string strMainProgramName);
		int		GetMaxDataSize(int nCtrlType);
		string	GetDeviceModulePDOInfoXml(string strPrj, string strConfig, int nBusType);
		bool	GenerateDeviceModulePDOInfoFiles(string strPrj, string strConfig, string strPDOFilename, string strDevicesConstFilename, string strHardwareTreeFilename, string strTargetPath, ref string strENIBuildMsg, ref int numENIErrors);
		bool			CheckLicenseManager(string strPrjName, string strConfigName);
		bool			CheckHardwareLicenses(string strPrjName, string strConfigName);
		void	DoRenameInOPCUA(string strPrjName, string strIdent, string strNewIdent, bool bFindRef, ref string strFoundItem);

		void	updateModularApplicationKit(string strPrjName, string machineFileName, string machineName);
		void	updateHardwareInfoInModularApplicationKit(string strPrjName, HardwareNode hwNode);
		void	renameMachineInModularAppKit(string strPrjName, string strMachineFileName, string oldMachineSTXP, string newMachineSTXP);
		void	RefreshLibrariesInModularAppKit(string [] libdescs);
		void	RefreshFavoriteKinematicInMotionSetup();

		string[]	GetExpandedTreeNodesHWM();
		void		MayDay(int nCode);
	}
}
