/*
 * COM interface the host uses to drive the setup view. The host connects it to a native window,
 * gives it the main IHardwareManagerClient, and loads projects with their configurations, setup
 * files and osci files. It then keeps the tree in step as files or folders are added, deleted or
 * renamed.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IHardwareManagerSetupClient.
	/// </summary>
	[Guid("80CEBB11-60C8-424b-9705-213588550991"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IHardwareManagerSetupClient
	{
		IntPtr	ConnectToHardwareManagerSetupView(IntPtr unknown, bool bShow);
		void	EndHardwareManagerSetupViewConnection();
		void	SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos);
		/// <summary>
		/// Takes only the main client, unlike the MDI client's SetHardwareManagerClient, which also
		/// receives the setup client.
		/// </summary>
		void	SetHardwareManagerClient(IHardwareManagerClient hwmClient);
		void	SetActiveProjectAndConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace);
		/// <summary>
		/// Unlike IHardwareManagerClient.LoadProject, this receives the configurations and the
		/// setup and osci file lists as arrays, with no path or ref outputs.
		/// </summary>
		int		LoadProject(string strPrjName, string[] arrConfigs, string strActiveConfig, string[] arrSetupFiles, string[] arrOsciFiles);
		void	ClearProjectTree();
		void	RefreshPrjConfig(string strPrj, string[] arrConfigs);
		void	RemovePrjConfig(string strPrj, string strConfig);
		void	AddNewSetupFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder);
		void	DeleteSetupFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder);
		/// <summary>
		/// Only the osci add call has bIsExtendedOsci. Delete and rename take the same file,
		/// folder, project and isFolder parameters without it.
		/// </summary>
		void	AddNewOsciFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder, bool bIsExtendedOsci);
		void	DeleteOsciFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder);
		void	RenameFile(string strOldFilePath, string strNewFilePath, string strFolder, string strPrj, bool bIsFolder);
		void	ActivateView(bool bActivate);
		void	SetFocus();
		void	InvalidateView(IntPtr wParam);
		void	CloseContextMenuStrip();
		void	AddUnavailableProjectEntry(string strPrjName);
		void	DeleteProjectEntry(string strPrjName);
	}
}
