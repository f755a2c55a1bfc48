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
        TYPE_COUNT
    }

    public enum SymbolScope
    {
        /// <summary>
        /// Values run from 0 in declaration order, so inserting a member shifts every later value.
        /// </summary>
        scUNIVERSE = 0,
        scGLOBAL,
        scLOCAL,
        scTYPE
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
        ocMETHOD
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
        acVOLATILE
    }
}
