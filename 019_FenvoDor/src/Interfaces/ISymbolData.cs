using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Interface to be called by native code
	/// </summary>
	[Guid("C72DEA75-5F3C-4f63-8F00-8D7A53A2944F"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISymbolData
	{
		string Name
		{
			get; 
			set; 
		}

		string SymbolType 
		{
			get;
			set;
		}
		
		Int32 Address
		{
			get; 
			set; 
		}

		/// <summary>
		/// Keeps the symbol's position in its source list, independent of how the collection is
		/// ordered later.
		/// </summary>
		Int32 OriginalIndex
		{
			get; 
			set; 
		}
	}
}
