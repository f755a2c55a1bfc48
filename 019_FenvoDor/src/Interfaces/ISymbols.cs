using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Interface to be called by native code
	/// </summary>
	[Guid("B1B936C9-6C61-426c-A2B7-5455246ECF39"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISymbols
	{
		void Clear();
		/// <summary>
		/// The arguments match the four ISymbolData properties one to one.
		/// </summary>
		void AddSymbol(string strName, string strSymbolType, int nAddress, int nOriginalIndex);
	};
}
