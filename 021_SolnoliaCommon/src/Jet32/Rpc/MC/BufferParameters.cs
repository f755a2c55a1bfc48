/*
 * Holds the sequential, 4-byte-packed parameter blocks for creating an axis buffer and for waiting
 * on it.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32.Rpc.MC
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisBufferCreateParam
    {
        public BufferType             BufferType;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisBufferWaitParam
    {
        public int                    Time;
    };
}
