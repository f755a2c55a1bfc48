/*
 * Numeric data type codes 1 to 27 with their mixed-case names, plus alias names that share those
 * same values. Because values repeat, converting a value to a string may yield any of the names
 * that share it. Parsing any alias gives the same number.
 */
namespace Solnolia.Common.DataTypes
{
    /// <summary>
    /// Data type as specified by CAN-open
    /// </summary>
    public enum CANopenDataType
    {
        Bool = 1,
        Integer8 = 2,
        Integer16 = 3,
        Integer32 = 4,
        Unsigned8 = 5,
        Unsigned16 = 6,
        Unsigned32 = 7,
        Real32 = 8,
        VisibleString = 9,
        OctetString = 10,
        UnicodeString = 11,
        TimeOfDay = 12,
        TimeDifference = 13,
        BitString = 14,
        Domain = 15,
        Integer24 = 16,
        Real64 = 17,
        Integer40 = 18,
        Integer48 = 19,
        Integer56 = 20,
        Integer64 = 21,
        Unsigned24 = 22,
        /// <summary>
        /// Code 23 is also named RESERVED_17.
        /// </summary>
        Reserved = 23,
        Unsigned40 = 24,
        Unsigned48 = 25,
        Unsigned56 = 26,
        Unsigned64 = 27,

        // The names the motion part's RPC test pages (ZenriLix) use for the same codes.
        Boolean = Bool, String = BitString,
        /// <summary>
        /// Upper-case aliases, one per code. RESERVED_0E and String share code 14 with BitString,
        /// and Boolean and BOOLEAN share code 1 with Bool.
        /// </summary>
        BOOLEAN = Bool, INTEGER8 = Integer8, INTEGER16 = Integer16, INTEGER32 = Integer32, UNSIGNED8 = Unsigned8,
        UNSIGNED16 = Unsigned16, UNSIGNED32 = Unsigned32, REAL32 = Real32, VISIBLE_STRING = VisibleString,
        OCTET_STRING = OctetString, UNICODE_STRING = UnicodeString, TIME_OF_DAY = TimeOfDay, TIME_DIFFERENCE = TimeDifference,
        RESERVED_0E = BitString, DOMAIN = Domain, INTEGER24 = Integer24, REAL64 = Real64, INTEGER40 = Integer40,
        INTEGER48 = Integer48, INTEGER56 = Integer56, INTEGER64 = Integer64, UNSIGNED24 = Unsigned24, RESERVED_17 = Reserved,
        UNSIGNED40 = Unsigned40, UNSIGNED48 = Unsigned48, UNSIGNED56 = Unsigned56, UNSIGNED64 = Unsigned64
    }
}
