/*
 * COM interface the host uses to drive one MDI hardware-manager window. The host connects it to
 * native parent and main-frame handles and hands it the manager clients and node data through
 * SetHardwareManagerClient. It then pushes project, mode and online state and asks it to refresh,
 * save or clean up. Ending the connection is split into two calls.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IHardwareManagerMDIClient.
	/// </summary>
	[Guid("6A597738-B3E2-47c2-9E62-40A8DF1BB59D"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IHardwareManagerMDIClient
	{
		IntPtr	ConnectToHardwareManagerMDIView(IntPtr unknown, IntPtr hwndParent, IntPtr hwndMainFrame, bool bShow);
		/// <summary>
		/// Called ahead of EndHardwareManagerMDIViewConnection, so teardown is split into two
		/// steps.
		/// </summary>
		void	BeforeEndHardwareManagerMDIViewConnection();
		void	EndHardwareManagerMDIViewConnection();
		void	SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos);
		IControllerData	CreateControllerData();
		void	SetControllerData(IControllerData cData, string strPrj, string strConfig);
		void	RefreshControllerData();
		void	UpdateVersion(IControllerData cData);

		void	SaveControllerData(string strPrj, string strConfig);
		IAxisGroupData RefreshAxisGroupData();
		void	ActivateView(bool bActivate, string strPath);
		/// <summary>
		/// Takes both the main client and the setup client, plus the node data that
		/// IHardwareManagerCallback.CreateNewMDIWindow receives. nSplitterPos restores a splitter
		/// position, the value UpdateSplitterPos returns.
		/// </summary>
		void	SetHardwareManagerClient(IHardwareManagerClient hwmClient, IHardwareManagerSetupClient	hwmSetupClient, string strPath, IntPtr hwNode, string strHwNodeIndex, string strMDIWindowID, string strNodeKey, bool bSetup, string strModuleID, string strBusNodeID, bool bIsPubSubModule, int nSplitterPos, bool bSTXVM, bool bChangeContentWithDlg, bool bUsePlusMinusToIncDecContent, string strLibrarayFileIndexList);
		void	SetProjectConfig(string strPrj, string strConfig, bool bSTX);
		void	SetSetupMode(bool bSetupMode);
		void	SetOnlineInfo(int nOnlineInfo);
		void	UpdateIOInfos();

		bool	IsConnected();
		void	RefreshMotionSetupNodes();
		void	CleanUp();
		bool	CanClose();
		void	ReloadMotionSetup();
		void	AdjustAxisNamesInAxisGroup(string strOldName, string strNewName);
		void	InvalidateView(IntPtr wParam);
		string	GetHwNodeIndex();
		string	GetSetupIPAddress();
		void	AdjustControllerType(int nCtrlType, string sCtrlType);
		void	SelectTreeNode(int nSelect);
		void	CheckLastError();
		void	LeaveCurrentControl();
		/// <summary>
		/// Returns the client rectangle as four out ints, which the implementer must always assign.
		/// </summary>
		void	GetClientRect(out int nLeft, out int nTop, out int nRight, out int nBottom);
		void	SetFocusToForm(bool bForceFocus);
		void	AdjustHwNode(IntPtr newHwNode);
		void	ShowHelpTooltip(string strTooltipText);
		/// <summary>
		/// The int returned here is the position that SetSplitterPos and SetHardwareManagerClient
		/// take back.
		/// </summary>
		int		UpdateSplitterPos();
		void	SetSplitterPos(int nSplitterPos);
		int	    StartTestMethod(int nTestActionID);
		void	CloseContextMenuStrip();
		void	SetWorkspacePath(string strWorkspacePath);
	}
}
