/*
 * Maps a symbol type to the controller memory type used for a data access. Most types map
 * directly; bit types choose their width from nByteWidth, and any type without its own case falls
 * to the default, which returns the long memory type. Char and signed 8-bit share one memory type,
 * and pointer, enum and signed 32-bit all map to long.
 */
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    internal class Jet32Helper
    {
        /// <summary>
        /// Symboltype to Jet32 type
        /// </summary>
        /// <param name="enType">Symboltype</param>
        /// <param name="nByteWidth">Bytewith</param>
        /// <returns>Ctrltype</returns>
        public static CtrlMemTypeDotNet SymbolType2Jet32CtrlMemType(SymbolType enType, byte nByteWidth = 0)
        {
            switch (enType)
            {
                case SymbolType.otBOOL:
                    return CtrlMemTypeDotNet.eJet32StxMemBool;
                case SymbolType.otBIT:
                    // Example: a bit field stored in 2 bytes maps to word; a width of 0, the
                    // default, or 4 maps to long.
                    switch (nByteWidth)
                    {
                        case 1:
                            return CtrlMemTypeDotNet.eJet32StxMemByte;
                        case 2:
                            return CtrlMemTypeDotNet.eJet32StxMemWord;
                        default:
                            return CtrlMemTypeDotNet.eJet32StxMemLong; 
                    }
                case SymbolType.otBYTE:
                    return CtrlMemTypeDotNet.eJet32StxMemByte;
                case SymbolType.otCHAR:
                    // Char is handled as a signed 8-bit value, the same as otINT8.
                    return CtrlMemTypeDotNet.eJet32StxMemInt8;
                case SymbolType.otWORD:
                    return CtrlMemTypeDotNet.eJet32StxMemWord;
                case SymbolType.otINT8:
                    return CtrlMemTypeDotNet.eJet32StxMemInt8;
                case SymbolType.otINT16:
                    return CtrlMemTypeDotNet.eJet32StxMemInt16;
                case SymbolType.otPOINTER:
                    // Pointers are accessed as 32-bit longs.
                    return CtrlMemTypeDotNet.eJet32StxMemLong; 
                case SymbolType.otFLOAT:
                    return CtrlMemTypeDotNet.eJet32StxMemFloat;
                case SymbolType.otDOUBLE:
                    return CtrlMemTypeDotNet.eJet32StxMemDouble;
                case SymbolType.otENUM:
                    // Enums are accessed as 32-bit longs, matching how the property reader decodes
                    // them as Int32.
                    return CtrlMemTypeDotNet.eJet32StxMemLong;
                case SymbolType.otINT32:
                    return CtrlMemTypeDotNet.eJet32StxMemLong;
                case SymbolType.otINT64:
                    return CtrlMemTypeDotNet.eJet32StxMemInt64;
                case SymbolType.otQWORD:
                    return CtrlMemTypeDotNet.eJet32StxMemQword;
                case SymbolType.otARRAY:
                case SymbolType.otSTRUCT:
                case SymbolType.otSTRING:
                default:
                    return CtrlMemTypeDotNet.eJet32StxMemLong; // default, should not be used
            }
        }
    }
}
