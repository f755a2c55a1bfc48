/*
 * COM contract for license queries. Init returns a bool, and the other methods report license
 * state as flags or, for expiry, as a string.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.MayDay
{
	[Guid("A347AEB9-6485-497A-B344-3211EA6BE296")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ILicensingAdapter
	{
		bool Init();
		bool IsLicenseValid();
		bool IsLicenseExpiring();
		string GetLicenseExpiringString();
		bool IsDeveloperEdition();
		bool IsServiceOnly();
	}
}
