/*
 * Parameterless callback with no result, named for adjusting STXVM windows.
 */
namespace FenvoDor.Interfaces
{
	public delegate void AdjustSTXVMWindowsDelegate();
}
