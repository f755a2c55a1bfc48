namespace FenvoDor
{
    using Solnolia.Jet64DotNet;

    /// <summary>
    /// Access to the data of a VM through a Jet32 handle.
    /// </summary>
    public class Jet32Thread
    {
        /// <summary>
        /// values for symbol access
        /// </summary>
        public enum SymbolAccess
        {
            /// <summary>
            /// no access type defined
            /// </summary>
            SaNone = 0,
            /// <summary>
            /// input
            /// </summary>
            SaIn = 1,
            /// <summary>
            /// output
            /// </summary>
            SaOut = 2,
            /// <summary>
            /// flag
            /// </summary>
            SaFlag = 3,
            /// <summary>
            /// register bit
            /// </summary>
            SaRegbit = 4,
            /// <summary>
            /// register
            /// </summary>
            SaRegister = 5,
            /// <summary>
            /// default
            /// </summary>
            SaDefault = 6,
            /// <summary>
            /// resident
            /// </summary>
            SaResident = 7,
            /// <summary>
            /// relative
            /// </summary>
            SaRelative = 8,
            /// <summary>
            /// objective
            /// </summary>
            SaObjective = 9,
            /// <summary>
            /// absolute
            /// </summary>
            SaAbsolute = 10,
            /// <summary>
            /// indirect
            /// </summary>
            SaIndirect = 11,
            /// <summary>
            /// reference
            /// </summary>
            SaReference = 12
        };

        /// <summary>
        /// values for symbol kind
        /// </summary>
        public enum SymbolKind
        {
            /// <summary>
            /// no symbol kind defined
            /// </summary>
            SkNone = 0,
            /// <summary>
            /// variable
            /// </summary>
            SkVar = 1,
            /// <summary>
            /// variable reference
            /// </summary>
            SkVref = 2,
            /// <summary>
            /// constant reference
            /// </summary>
            SkCref = 3,
            /// <summary>
            /// type
            /// </summary>
            SkType = 4,
            /// <summary>
            /// enumeration 
            /// </summary>
            SkEnum = 5,
            /// <summary>
            /// constant
            /// </summary>
            SkConst = 6,
            /// <summary>
            /// field
            /// </summary>
            SkField = 7,
            /// <summary>
            /// object
            /// </summary>
            SkObject = 8,
            /// <summary>
            /// property
            /// </summary>
            SkProperty = 9,
            /// <summary>
            /// sub
            /// </summary>
            SkSub = 10,
            /// <summary>
            /// task
            /// </summary>
            SkTask = 11,
            /// <summary>
            /// function
            /// </summary>
            SkFunction = 12,
            /// <summary>
            /// scope
            /// </summary>
            SkScope = 13,
            /// <summary>
            /// label
            /// </summary>
            SkLabel = 14,
            /// <summary>
            /// macro
            /// </summary>
            SkMacro = 15
        };

        /// <summary>
        /// values for symbol scope
        /// </summary>
        public enum SymbolScope
        {
            /// <summary>
            /// universe
            /// </summary>
            SsUniverse = 0,
            /// <summary>
            /// global
            /// </summary>
            SsGlobal = 1,
            /// <summary>
            /// local
            /// </summary>
            SsLocal = 2,
            /// <summary>
            /// type
            /// </summary>
            SsType = 3,
            /// <summary>
            /// line
            /// </summary>
            SsLine = 4
        };

        /// <summary>
        /// values for symbol type
        /// </summary>
        public enum SymbolType
        {
            /// <summary>
            /// void
            /// </summary>
            STVoid,
            /// <summary>
            /// bit
            /// </summary>
            STBit,
            /// <summary>
            /// bool
            /// </summary>
            STBool,
            /// <summary>
            /// char
            /// </summary>
            STChar,
            /// <summary>
            /// byte
            /// </summary>
            STByte,
            /// <summary>
            /// word
            /// </summary>
            STWord,
            /// <summary>
            /// enum
            /// </summary>
            STEnum,
            /// <summary>
            /// Int8
            /// </summary>
            STInt8,
            /// <summary>
            /// Int16
            /// </summary>
            STInt16,
            /// <summary>
            /// Int32
            /// </summary>
            STInt32,
            /// <summary>
            /// float
            /// </summary>
            STFloat,
            /// <summary>
            /// double
            /// </summary>
            STDouble,
            /// <summary>
            /// string
            /// </summary>
            STString,
            /// <summary>
            /// array
            /// </summary>
            STArray,
            /// <summary>
            /// struct
            /// </summary>
            STStruct,
            /// <summary>
            /// object
            /// </summary>
            STObject,
            /// <summary>
            /// pointer
            /// </summary>
            STPointer
        };

        /// <summary>
        /// jet32 handle to VM
        /// </summary>
        private readonly int _jet32Handle;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="nJet32Handle">Jet32 handle</param>
        public Jet32Thread(int nJet32Handle)
        {
            // The handle is stored as given and not validated. Every read passes it unchanged to
            // the native Jet32 calls.
            _jet32Handle = nJet32Handle;
        }

        /// <summary>
        /// read an int data from VM
        /// </summary>
        /// <param name="lAddress">Address of the variable</param>
        /// <param name="enType">data type</param>
        /// <param name="enAccess">access type</param>
        /// <param name="lContent">content of the variable</param>
        /// <returns>true, if the read call returned a non-zero result</returns>
        public bool ReadInt(int lAddress,
            SymbolType enType, SymbolAccess enAccess, ref int lContent)
        {
            // Assigned on every path before the return, because each switch case and the else
            // branch set it.
            int result;
            // C# requires a ref argument to be definitely assigned before the call, hence the zero
            // start. Reads land here first and are copied to lContent afterwards.
            int tempValue = 0;

            // lAddress is passed by ref, so CalculateAddress may adjust it for the access type
            // before it is cast for the native read.
            if (CalculateAddress(ref lAddress, enAccess))
            {
                // The element size passed to the native read follows the symbol type: 1 byte for
                // char, byte and Int8, 2 for word and Int16, 4 for the rest.
                switch (enType)
                {
                    case SymbolType.STChar:
                    case SymbolType.STByte:
                    case SymbolType.STInt8:
                        // The cast to uint reinterprets the bits unless the project enables
                        // overflow checking, so an address of -1 becomes 0xFFFFFFFF instead of
                        // throwing.
                        result = Solnolia.Jet64DotNet.Jet32.Jet32ReadMemory(_jet32Handle, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet.JC_STX_DATATYPE_BYTE, (uint)lAddress, ref tempValue, 1, 0, 0);
                        lContent = tempValue;
                        break;
                    case SymbolType.STWord:
                    case SymbolType.STInt16:
                        result = Solnolia.Jet64DotNet.Jet32.Jet32ReadMemory(_jet32Handle, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet.JC_STX_DATATYPE_WORD, (uint)lAddress, ref tempValue, 2, 0, 0);
                        lContent = tempValue;
                        break;
                    case SymbolType.STPointer:
                        result = Solnolia.Jet64DotNet.Jet32.Jet32ReadMemory(_jet32Handle, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet.JC_STX_DATATYPE_INT32, (uint)lAddress, ref tempValue, 4, 0, 0);
                        lContent = tempValue;
                        break;
                    // Every type without its own case, including Bit, Bool, Float, Double and
                    // String, is read as a 4-byte Int32.
                    default:
                        result = Solnolia.Jet64DotNet.Jet32.Jet32ReadMemory(_jet32Handle, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet.JC_STX_DATATYPE_INT32, (uint)lAddress, ref tempValue, 4, 0, 0);
                        lContent = tempValue;
                        break;
                }
            }
            else
                result = Solnolia.Jet64DotNet.Jet32.Jet32GetRegister(_jet32Handle, (uint)lAddress, ref lContent);

            // Only zero counts as failure. Any non-zero native result, whatever its value, is
            // reported as true.
            return result != 0;
        }

        /// <summary>
        /// unused function
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enType"></param>
        /// <param name="enAccess"></param>
        /// <param name="dContent"></param>
        /// <returns></returns>
        public bool ReadDouble(int lAddress, 
            SymbolType enType, SymbolAccess enAccess, ref double dContent)
        {
            return true;
        }

        /// <summary>
        /// unused function
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enAccess"></param>
        /// <param name="strContent"></param>
        /// <returns></returns>
        public bool ReadString(int lAddress, 
            SymbolAccess enAccess, ref string strContent)
        {
            return true;
        }

        /// <summary>
        /// unused function
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enAccess"></param>
        /// <param name="bContent"></param>
        /// <param name="nBit"></param>
        /// <param name="enType"></param>
        /// <returns></returns>
        public bool ReadBool(int lAddress, 
            SymbolAccess enAccess, ref bool bContent,
            int nBit, SymbolType enType)
        {
            return true;
        }

        /// <summary>
        /// unused function
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enType"></param>
        /// <param name="enAccess"></param>
        /// <param name="lContent"></param>
        /// <returns></returns>
        public bool WriteInt(int lAddress,
            SymbolType enType, SymbolAccess enAccess, int lContent)
        {
            return true;
        }

        /// <summary>
        /// unused function
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enType"></param>
        /// <param name="enAccess"></param>
        /// <param name="dContent"></param>
        /// <returns></returns>
        public bool WriteDouble(int lAddress, 
            SymbolType enType, SymbolAccess enAccess, double dContent)
        {
            return true;
        }

        /// <summary>
        /// unused function
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enAccess"></param>
        /// <param name="strContent"></param>
        /// <returns></returns>
        public bool WriteString(int lAddress, 
            SymbolAccess enAccess, string strContent)
        {
            return true;
        }

        /// <summary>
        /// unused function
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enAccess"></param>
        /// <param name="bContent"></param>
        /// <param name="nBit"></param>
        /// <param name="enType"></param>
        /// <returns></returns>
        public bool WriteBool(int lAddress, 
            SymbolAccess enAccess, bool bContent,
            int nBit, SymbolType enType)
        {
            return true;
        }

        /// <summary>
        /// address calculation, always succeeds
        /// </summary>
        /// <param name="lAddress"></param>
        /// <param name="enSymbolAccess"></param>
        /// <returns></returns>
        protected bool CalculateAddress(ref int lAddress,
            SymbolAccess enSymbolAccess)
        {
            return true;
        }
    }
}
