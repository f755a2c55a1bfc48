/*
 * COM contract for hardware helpers. Each method is keyed by an integer id, a hardware-manager
 * client pointer, or project and configuration names. GetBusinessSectorByControllerType reports
 * its answer through a ref int instead of a return value.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Hardware
{
	[Guid("542BA2AF-18CA-4E9A-80D9-3C4D88596348")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IHardwareAdapter
	{
		bool IsValidFileSystemFileName(int nPcomId, string strFileName);

		void GetBusinessSectorByControllerType(int nPcomId, ref int sector);

		void ResetActiveConfigController(IntPtr hwmClient);

		void OnHwConfigChanged(string project, string configuration);

		bool GenerateSignatureInCodeFile(string strEpromFile, string strSignature, out string errorMessage);
	}
}
