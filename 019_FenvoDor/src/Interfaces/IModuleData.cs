/*
 * Read-only COM view of a module that exposes only its Name and OldName.
 * IHardwareManagerMDICallback.ChangedModuleData receives it.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IModuleData.
	/// </summary>
	[Guid("3892118E-D507-4EF2-AC94-B97668CAB796"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IModuleData
	{
		string Name
		{
			get;
		}

		string OldName
		{
			get;
		}
	}
}
