/*
 * Defines the on/off switch for the absolute encoder overflow handler and a sequential,
 * 4-byte-packed parameter block that carries it.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32.Rpc.MC
{
    public enum AbsEncOverflowHandlerOption
    {
        Deactivate              = 0,
        Activate                = 1
    }
    
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisAbsEncOverflowParam
    {
        public AbsEncOverflowHandlerOption      Option;
    };
}
