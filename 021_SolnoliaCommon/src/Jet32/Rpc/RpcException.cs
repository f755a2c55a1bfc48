/*
 * An IOException that also carries the numeric status a remote call returned.
 */
using System.IO;

namespace Solnolia.Common.Jet32.Rpc
{
    public class RpcException : IOException
    {
        public RpcException(string message, int errorCode) : base(message) { ErrorCode = errorCode; }

        public int ErrorCode { get; private set; }
    }
}
