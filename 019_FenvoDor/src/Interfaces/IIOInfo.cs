using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Interface to be called by native code
	/// </summary>
	[Guid("0C448611-0E99-4F5B-9D51-CE9729013450"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IIOInfo
	{
		void	Clear();
		/// <summary>
		/// Each entry is flagged as either an input or an output by isInput.
		/// </summary>
		void	AddIOInfo(bool isInput, string strSymbolName, string strComment, int ioAddress);
	}
}
