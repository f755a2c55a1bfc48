/*
 * Symbol callbacks: one hands over an ISymbols list, the others return a symbol's type, address
 * and, per project, file index through ref parameters.
 */
namespace FenvoDor.Interfaces
{
	public delegate void GetSymbolsDelegate(ISymbols listSymbols);

	public delegate void GetSymbolFileIndexDelegate(string strPrj, string strSymbol, ref string strType, ref int nAddress, ref int nFileIndex);

	public delegate bool GetSymbolDataDelegate(string strSymbol, ref string strType, ref int nAddress);
}
