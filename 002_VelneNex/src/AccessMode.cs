/*
 * Gives fifteen access modes explicit, consecutive values from 0 to 14, so each name keeps its
 * integer even if the members are reordered.
 */
namespace VelneNex
{
    public enum AccessMode
    {
        acNONE = 0,
        acIN = 1, acOUT = 2,
        acFLAG = 3, acREGBIT = 4, acREGISTER = 5, // Register Mode

        acDEFAULT = 6,
        acRESIDENT = 7,
        acRELATIVE = 8,
        acOBJECTIVE = 9,
        acABSOLUTE = 10,
        acINDIRECT = 11,
        acREFERENCED = 12,
        acEXTERN = 13,
        acLIBRARY = 14 // Automatic Mode
    }
}
