/*
 * Callback taking project, configuration, axis name and path strings, returning nothing.
 */
namespace FenvoDor.Interfaces
{
    public delegate void DeleteAxisDelegate(string strPrj, string strConfig, string strAxisName, string strPath);
}
