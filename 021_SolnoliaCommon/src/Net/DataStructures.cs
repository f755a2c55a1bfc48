namespace Solnolia.Common.Net
{
    /// <summary>
    ///SIGNIFICANS: Encapsulates data events
    /// </summary>
    /// <param name="data">string data</param>
    public delegate void DataReceived(string data);
    /// <summary>
    /// SIGNIFICANS: Encapsulates exception events
    /// </summary>
    /// <param name="exception">exception content</param>
    public delegate void ExceptionCaught(System.Exception exception);
}
