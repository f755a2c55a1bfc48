namespace Solnolia.Common.DataTypes
{
    /// <summary>
    /// Data type as specified by CAN-open
    /// </summary>
    public enum CANopenDataType
    {
        /// <summary>
        /// Values are fixed codes from the CANopen standard, so they must not be renumbered.
        /// </summary>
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
        /// Code 23 is reserved in the standard and is kept only so that the numbering continues.
        /// </summary>
        Reserved = 23,
        Unsigned40 = 24,
        Unsigned48 = 25,
        Unsigned56 = 26,
        Unsigned64 = 27
    }
}
