/*
 * Defines bit masks for symbol flags, which callers combine with bitwise OR into a long, such as
 * the Flags values that Scopes assigns.
 */
namespace Solnolia.Common.VelneNex
{
    public class SymbolFlags
    {
        public const long fNONE = 0L;
        /// <summary>
        /// fFIELD equals fNONE (0), so testing it with a bitwise AND is always false; a field is
        /// recognised only by the absence of other bits.
        /// </summary>
        public const long fFIELD = 0L;
        public const long fPARAM = 1L;
        public const long fLOCAL = 2L;
        public const long fGLOBAL = 4L;
        public const long fPUBLIC = 8L;
        public const long fPRIVATE = 0x10L;
        public const long fREADONLY = 0x20L;
        public const long fVOLATILE = 0x40L;
        public const long fPROTECTED = 0x80L;
        public const long fEXPLICITE = 0x100L;
        public const long fAUTOSTART = 0x200L;
        public const long fPREDEFINED = 0x400L;
        public const long fPLATFORMS = 0x800L;
        public const long fENUMSCOPE = 0x1000L;
        public const long fENUMBITS = 0x2000L;
        public const long fDEFAULT = 0x4000L;
        public const long fLOCATED = 0x8000L;
        public const long fRESIDENT = 0x10000L;
        public const long fABSOLUTE = 0x20000L;
        public const long fINTERN = 0x40000L;
        public const long fEXTERN = 0x80000L;
        public const long fFORWARD = 0x100000L;
        public const long fLIBRARY = 0x200000L;
        public const long fVIRTUAL = 0x400000L;
        public const long fABSTRACT = 0x800000L;
        public const long fIMPLEMENT = 0x1000000L;
        public const long fBIT = 0x2000000L;
        public const long fFLAG = 0x4000000L;
        public const long fINPUT = 0x8000000L;
        public const long fOUTPUT = 0x10000000L;
        public const long fREGISTER = 0x20000000L;
        public const long fEXPORTJDE = 0x40000000L;
        public const long fINTELLISENSE = 0x80000000L;
        /// <summary>
        /// fDM is bit 32, beyond the 32-bit range, which needs the long type.
        /// </summary>
        public const long fDM = 0x100000000L;
        /// <summary>
        /// The combined masks: fFRAME is fPARAM | fLOCAL, fMEMORY is 0x18004 = fGLOBAL | fLOCATED |
        /// fRESIDENT, and fHARDWARE is 0x3E000000 = fBIT | fFLAG | fINPUT | fOUTPUT | fREGISTER.
        /// </summary>
        public const long fFRAME = 3L;
        public const long fMEMORY = 98308L;
        public const long fHARDWARE = 1040187392;
    }
}
