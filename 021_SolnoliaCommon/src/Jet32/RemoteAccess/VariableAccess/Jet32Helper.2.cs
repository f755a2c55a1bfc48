/*
 * Maps a symbol type to a CtrlMemTypeDotNet memory type. Bit types take their width from
 * nByteWidth, and CHAR and INT8 share the Int8 type. Every type not given its own case, including
 * strings, arrays, structs and objects, falls through to the Long type.
 */
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    class Jet32Helper
    {
        public static CtrlMemTypeDotNet SymbolType2Jet32CtrlMemType(SymbolType enType, byte nByteWidth = 0)
        {
            switch (enType)
            {
                case SymbolType.otBOOL:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemBool;
                    }

                case SymbolType.otBIT:
                    {
                        // Width 1 gives Byte and width 2 gives Word; the default 0 and any other
                        // width give Long.
                        switch (nByteWidth)
                        {
                            case 1:
                                return CtrlMemTypeDotNet.eJet32StxMemByte;

                            case 2:
                                return CtrlMemTypeDotNet.eJet32StxMemWord;

                            default:
                                return CtrlMemTypeDotNet.eJet32StxMemLong;
                        }
                    }

                case SymbolType.otBYTE:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemByte;
                    }

                case Solnolia.Common.VelneNex.SymbolType.otCHAR:
                case Solnolia.Common.VelneNex.SymbolType.otINT8:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemInt8;
                    }

                case SymbolType.otWORD:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemWord;
                    }

                case SymbolType.otINT16:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemInt16;
                    }

                case SymbolType.otPOINTER:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemLong;
                    }

                case SymbolType.otFLOAT:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemFloat;
                    }

                case SymbolType.otDOUBLE:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemDouble;
                    }

                // These labels sit on the default branch and give the same result as any unlisted
                // type.
                case Solnolia.Common.VelneNex.SymbolType.otWCHAR:
                case Solnolia.Common.VelneNex.SymbolType.otENUM:
                case Solnolia.Common.VelneNex.SymbolType.otDWORD:
                case Solnolia.Common.VelneNex.SymbolType.otINT32:
                case Solnolia.Common.VelneNex.SymbolType.otSTRING:
                case Solnolia.Common.VelneNex.SymbolType.otWSTRING:
                case Solnolia.Common.VelneNex.SymbolType.otARRAY:
                case Solnolia.Common.VelneNex.SymbolType.otSTRUCT:
                case Solnolia.Common.VelneNex.SymbolType.otOBJECT:
                default:
                    {
                        return CtrlMemTypeDotNet.eJet32StxMemLong;
                    }
            }
        }
    }
}
