namespace Solnolia.Common.Hardware.EtherCAT.General.DataType
{
    /// <summary>
    /// Data types for EtherCAT objects. Several names are aliases for the same width, for example
    /// INTEGER16 and INT. Only the declaration order gives the members their values, so inserting a
    /// member shifts all later values.
    /// </summary>
    public enum EtherCatDataType
    {
        /// <summary>
        /// First member, so it is the value of a default-initialised field.
        /// </summary>
        UNKNOWN,

        // Bool
        BOOL,

        // Bit
        BIT,

        // Bit 8
        BYTE,

        // Bit 16
        WORD,

        // Bit 32
        DWORD,

        // Bit 1
        BIT1,

        // Bit 2
        BIT2,

        // Bit 3
        BIT3,

        // Bit 4
        BIT4,

        // Bit 5
        BIT5,

        // Bit 6
        BIT6,

        // Bit 7
        BIT7,

        // Bit 8
        BIT8,

        // Bit x * 8
        BITARR8,

        // Bit x * 16
        BITARR16,

        // Bit x * 32
        BITARR32,

        // Signed Integer 8
        INTEGER8,
        /// <summary>
        /// Alias of INTEGER8 with a separate value. Code comparing types must treat both names as
        /// the same type.
        /// </summary>
        SINT,

        // Signed Integer 16
        INTEGER16,
        INT,

        // Signed Integer 24
        INTEGER24,
        INT24,

        // Signed integer 32
        INTEGER32,
        DINT,

        // Signed Integer 40
        INTEGER40,
        INT40,

        // Signed Integer 48
        INTEGER48,
        INT48,

        // Signed Integer 56
        INTEGER56,
        INT56,

        // Signed Integer 64
        INTEGER64,
        LINT,

        // Unsigned Integer 8
        UNSIGNED8,
        USINT,

        // Unsigned Integer 16
        UNSIGNED16,
        UINT,

        // Unsigned Integer 24
        UNSIGNED24,
        UINT24,

        // Unsigned Integer 32
        UNSIGNED32,
        UDINT,

        // Unsigned Integer 40
        UNSIGNED40,
        UINT40,

        // Unsigned Integer 48
        UNSIGNED48,
        UINT48,

        // Unsigned Integer 56
        UNSIGNED56,
        UINT56,

        // Unsigned Integer 64
        UNSIGNED64,
        ULINT,
        
        // Float 32
        REAL32,
        REAL,

        // Float 64
        REAL64,
        LREAL,

        // GUID
        GUID,

        // String
        VISIBLE_STRING,
        /// <summary>
        /// The spelling is used as it stands. Renaming the member would break any lookup by name.
        /// </summary>
        OCTED_STRING,
        UNICODE_STRING,
        ARRAY_OF_INT,
        ARRAY_OF_SINT,
        ARRAY_OF_DINT,
        ARRAY_OF_UDINT
    }
}
