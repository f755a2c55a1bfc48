/*
 * Numbers the symbol types implicitly from 0, in declaration order.
 */
namespace VelneNex
{

    public enum SymbolType : int
    {
        otVOID = 0, otBIT, otBOOL, otCHAR, otWCHAR, otBYTE, otWORD, otENUM, otDWORD,
        otINT8, otINT16, otINT32, otINT64, otFLOAT, otDOUBLE,
        otSTRING, otRSTRING, otWSTRING, otARRAY, otSTRUCT,
        otOBJECT, otPOINTER, otINTERFACE,
        /// <summary>
        /// Gets 23, the number of types declared before it, only while it stays last.
        /// </summary>
        TYPE_COUNT
    }
}
