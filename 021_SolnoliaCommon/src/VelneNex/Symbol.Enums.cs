namespace Solnolia.Common.VelneNex
{
    /// <summary>
    /// Numeric values are fixed and must not be renumbered or reordered, since codes are matched by
    /// value; TYPE_COUNT follows the last entry and so equals 26.
    /// </summary>
    public enum SymbolType
    {   otVOID     = 0,
        otBIT      = 1,
        otBOOL     = 2,
        otCHAR     = 3,
        otWCHAR    = 4,
        otBYTE     = 5,
        otWORD     = 6,
        otENUM     = 7,
        otDWORD    = 8,
        otINT8     = 9,
        otINT16    = 10,
        otINT32    = 11,
        otFLOAT    = 12,
        otDOUBLE   = 13,
        otSTRING   = 14,
        otRSTRING  = 15,
        otWSTRING  = 16,
        otARRAY    = 17,
        otSTRUCT   = 18,
        otOBJECT   = 19,
        otPOINTER  = 20,
        otINTERFACE= 21,
        otLOCATED  = 22,
        otQWORD    = 23,
        otCONST_POINTER = 24,
        otINT64    = 25,
        /// <summary>
        /// Keep this last so it stays one past the highest type code; add new codes above it.
        /// </summary>
        TYPE_COUNT,
        // Names the LiveView (011) uses for the same types
        Void = otVOID, BIT = otBIT, Bool = otBOOL, BOOL = otBOOL, CHAR = otCHAR,
        Byte = otBYTE, UNSIGNED8 = otBYTE, Word = otWORD, UNSIGNED16 = otWORD, Enum = otENUM, ENUM = otENUM,
        UDInt = otDWORD, UNSIGNED32 = otDWORD, SInt = otINT8, INTEGER8 = otINT8, Int = otINT16, INTEGER16 = otINT16,
        DInt = otINT32, DINT = otINT32, Real = otFLOAT, REAL = otFLOAT, LReal = otDOUBLE, LREAL = otDOUBLE,
        String = otSTRING, I_STRING = otSTRING, R_STRING = otRSTRING, WString = otWSTRING,
        Pointer = otPOINTER, POINTER = otPOINTER, LWord = otQWORD, UNSIGNED64 = otQWORD, LInt = otINT64, INTEGER64 = otINT64,
        // Types the LiveView names that no symbol file holds (unsigned IEC integers, forced and automatic types)
        USInt = 100, UInt, Version, ForcedAny, Auto, Illegal,
        // Names the editor's IntelliSense (010) uses
        NONE = otVOID, sSymbolTypeVoid = otVOID, STRUCT = otSTRUCT, sSymbolTypeObject = otOBJECT,
        // Names the Hardware Manager's Modular Application Kit (019) uses
        eBOOLEAN = otBOOL, eINT16 = otINT16, eSTRING = otSTRING,
        // Names the source editor (010) uses; its value request reads them by width (8: Bit/SByte/Char, 16: Byte/Token,
        // 32: Word (unsigned)/Pointer/Address/VTable, float: PCode16, double: PCode32, 64: CType(Unsigned), registers: Register)
        eSymbolTypeNone = otVOID, eSymbolTypeCode = otBOOL, eSymbolTypeConstructor = otBIT, eSymbolTypeBit = otBYTE,
        eSymbolTypeSByte = otINT8, eSymbolTypeChar = otCHAR, eSymbolTypeByte = otINT16, eSymbolTypeToken = otWORD,
        eSymbolTypeWord = otDWORD, eSymbolTypePointer = otPOINTER, eSymbolTypeAddress = otINT32, eSymbolTypeVTable = otCONST_POINTER,
        eSymbolTypeLabel = otENUM, eSymbolTypeRegister = otLOCATED, eSymbolTypePCode16 = otFLOAT, eSymbolTypePCode32 = otDOUBLE,
        eSymbolTypeCType = otINT64, eSymbolTypeCTypeUnsigned = otQWORD, eSymbolTypeString = otSTRING, eSymTypeObject = otOBJECT
    }

    public enum SymbolScope
    {
        /// <summary>
        /// Values run from 0 in declaration order, so inserting a member shifts every later value.
        /// </summary>
        scUNIVERSE = 0,
        scGLOBAL,
        scLOCAL,
        scTYPE,
        // Name the editor's IntelliSense (010) uses
        sLocalScope = scLOCAL,
        // Name the source editor (010) uses
        eScopeGlobal = scGLOBAL
    }

    public enum SymbolClass
    {
        /// <summary>
        /// Members after ocNONE take consecutive values from 1, so new entries belong at the end
        /// only.
        /// </summary>
        ocNONE  =0,
        ocVAR,
        ocVREF,
        ocCREF,
        ocTYPE,
        ocENUM,
        ocCONST,
        ocFIELD,
        ocOBJECT,
        ocPROPERTY,
        ocSUB,
        ocTASK,
        ocFUNCTION,
        ocSCOPE,
        ocLABEL,
        ocMACRO,
        ocEXP,
        ocADDR,
        ocGOTO,
        ocDECL,
        ocTCTRL,
        ocTAIL,
        ocPARSER,
        ocMARK,
        ocSTRING,
        ocMETHOD,
        // Name the LiveView (011) uses
        Var = ocVAR,
        // Names the editor's IntelliSense (010) uses (CompletionList and CompletionStrategy give the same icons to the same classes)
        NONE = ocNONE, sClassUndefined = ocNONE, Const = ocCONST, sClassConst = ocCONST, Enum = ocENUM, sClassEnum = ocENUM,
        Type = ocTYPE, sClassType = ocTYPE, Function = ocFUNCTION, sClassFunction = ocFUNCTION, Fb = ocMETHOD, sClassMethod = ocMETHOD,
        FnFb = ocSUB, sClassSub = ocSUB, Dc = ocFIELD, sClassField = ocFIELD, sClassVar = ocVAR, Property = ocPROPERTY,
        sClassProperty = ocPROPERTY, Macro = ocMACRO, sClassMacro = ocMACRO,
        // Name the Hardware Manager's Modular Application Kit (019) uses for an IO variable of a station
        eStation = ocVAR,
        // Names the source editor (010) uses (same icons as the IntelliSense names above)
        CONSTANT = ocCONST, ENUMERATION = ocENUM, TYPEDEF = ocTYPE, EXTERN_FUNCTION = ocMETHOD, SCRIPT_FUNCTION = ocFUNCTION,
        EXTERN_METHOD = ocSUB, VARIABLE = ocVAR, PARAMETER = ocFIELD, PROPERTY = ocPROPERTY, eClassParserCall = ocPARSER
    }

    public enum AccessMode
    {
        /// <summary>
        /// Implicit values start at 0; reordering or inserting changes every following code.
        /// </summary>
        acNONE,
        acIN,
        acOUT,
        acFLAG,
        acREGBIT,
        acREGISTER,
        acDEFAULT,
        
        acRESIDENT,
        acRELATIVE,
        acOBJECTIVE,
        acABSOLUTE,
        acINDIRECT,
        acREFERENCED,
        acEXTERN,
        acLIBRARY,
        acDMDP,
        acDMPTRSP,
        acDMBIT,
        acDMPTRSPINDEXED,
        acMAPBIT,
        acVOLATILE,
        // Names the LiveView (011) uses for the same modes
        Default = acDEFAULT, AccessVar = acDEFAULT, Input = acIN, AccessInput = acIN, Output = acOUT, AccessOutput = acOUT,
        Marker = acFLAG, RegBit = acREGBIT, Resident = acRESIDENT,
        // Modes the LiveView names that no symbol file holds: object outputs, task and declaration access,
        // and the access rights it combines (Read | Write), which the controller access takes as the variable's own mode
        ObjOut = 0x40, AccessInOut, AccessConstant, AccessReadOnly, ReadOnly = AccessReadOnly, AccessPrivate, AccessProtected, All,
        Read = 0x100, Write = 0x200, ReadWrite = Read | Write, UserToPlc = 0x400,
        // Modes the editor's IntelliSense (010) qualifies with their scope: locals, parameters and fields
        sAccessLocal = 0x800, sAccessParam, sAccessField,
        // Names the Hardware Manager (019) uses: Modular Application Kit IO access rights, OPC UA symbols
        eReadOnly = Read, eWrite = Write, eReadWrite = ReadWrite, NoAccess = acNONE, SegmentOptRW = acRELATIVE,
        // Names the source editor (010) uses: global (default) and static (resident) RAM as ReadVariable.CalculateAddress
        // places them, locals (frame-relative), located variables (absolute), parameters (flag-mapped), constants
        AM_UNKNOWN = acNONE, AM_GLOB = acDEFAULT, AM_STAT = acRESIDENT, eAccGlobal = acDEFAULT, eAccStatic = acRESIDENT,
        eAccConst = AccessConstant, eAccessGlobalRAM = acDEFAULT, eAccessStaticRAM = acRESIDENT, eAccessLocal = acRELATIVE,
        eAccessLocatedVar = acABSOLUTE, eAccessVirtual = acFLAG,
        // Editor (010) modes that no symbol file holds: program data, code, info and virtual-table access, located constants
        eAccessData = 0x1000, eAccessCode, eAccessID, eAccessVTAB, eAccessLocatedConst, eAccessLocatedConstEEPROM
    }
}
