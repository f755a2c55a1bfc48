/*
 * Tells five STX bytecode file formats apart by distinct 32-bit values.
 */
namespace Solnolia.Common.STXBytecode
{
    public enum STXFileFormat
    {
        Old = 0x56312E32,
        New = 0x56322E30,
        Jit = 0x56322E31,
        Inf = 0x56322E32,
        Xlc = 0x56322E33,
    };
}
