/*
 * COM interface for an overview view. ConnectToOverview has the same shape as
 * IHardwareManagerClient.ConnectToHardwareManagerView, including the BOOL-marshalled bInvisible.
 * SetOverviewElementHost and ResetOverviewElementHost form a pair.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IOverviewClient.
	/// </summary>
	[Guid("AA3CA0AB-B7C1-4A25-96E5-C41B4E6A55F3"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IOverviewClient
	{
		IntPtr	ConnectToOverview(IntPtr unknown, bool bShow, IntPtr parentHwnd, [MarshalAs(UnmanagedType.Bool)]bool bInvisible);
		void	EndOverview();
		void	SetOverviewElementHost();
		void	ResetOverviewElementHost();
		void	SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos);
	}
}
