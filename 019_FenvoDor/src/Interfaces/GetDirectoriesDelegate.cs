/*
 * Callback returning an intermediate directory path through an out parameter, per project and
 * configuration.
 */
namespace FenvoDor.Interfaces
{
	public delegate void GetDirectoriesDelegate(string strPrj, string strConfig, out string strIntermediateDir);
}
