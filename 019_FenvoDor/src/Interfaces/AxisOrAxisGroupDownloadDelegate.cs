/*
 * Callback taking IDownloadData that returns an error text through its out parameter.
 */
using FenvoDor.Interfaces;

namespace FenvoDor.Interfaces
{
    public delegate void AxisOrAxisGroupDownloadDelegate(IDownloadData dData, out string strErrorMessage);
}
