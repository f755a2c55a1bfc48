/*
 * Gives twenty-four symbol classes explicit, consecutive values from 0 to 23, so each name keeps
 * its integer even if the members are reordered.
 */
namespace VelneNex
{
    public enum SymbolClass
    {
        ocNONE = 0, // Output symbol		
        ocVAR = 1, ocVREF = 2, ocCREF = 3,

        ocTYPE = 4, ocENUM = 5, ocCONST = 6, // Constant
        ocFIELD = 7, ocOBJECT = 8, ocPROPERTY = 9,
        ocSUB = 10, ocTASK = 11, ocFUNCTION = 12,
        ocSCOPE = 13, ocLABEL = 14, ocMACRO = 15,

        ocEXP = 16, ocADDR = 17, ocGOTO = 18, ocDECL = 19,
        ocTCTRL = 20, ocTAIL = 21, ocPARSER = 22, ocMARK = 23// Marker symbol		
    }
}
