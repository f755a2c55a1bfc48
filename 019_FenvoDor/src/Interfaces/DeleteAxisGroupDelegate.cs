/*
 * Callback taking project, configuration, axis group name and path strings, returning nothing.
 */
namespace FenvoDor.Interfaces
{
    public delegate void DeleteAxisGroupDelegate(string strPrj, string strConfig, string strAxisGroupName, string strPath);
}
