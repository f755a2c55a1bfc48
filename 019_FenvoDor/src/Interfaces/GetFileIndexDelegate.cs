/*
 * Callback that maps a project name and a file name to an integer index.
 */
namespace FenvoDor.Interfaces
{
	public delegate int GetFileIndexDelegate(string strPrj, string strFile);
}
