/*
 * Translates an EtherCatDataType value into the .NET Type that should hold it. Many enum members,
 * such as width-named and IEC-style names for the same kind, share one case group and so return
 * the same Type.
 */
using System;

namespace Solnolia.Common.Hardware.EtherCAT.General.DataType;

public static class EtherCatDataTypeHelper
{
    /// <summary>
    /// Returns a Type, not a converted value. For example, BYTE returns typeof(int), which only
    /// tells the caller to store that field in an int.
    /// </summary>
    public static Type GetDNetType(EtherCatDataType dataType)
    {
        switch (dataType)
        {
            // Single-bit kinds map to bool.
            case EtherCatDataType.BOOL:
            case EtherCatDataType.BIT:
                return typeof(bool);
            // Every kind in this group maps to int, including the unsigned kinds up to 24 bits and
            // the bit arrays through BITARR32. So UNSIGNED16 yields int, not ushort.
            case EtherCatDataType.BYTE:
            case EtherCatDataType.WORD:
            case EtherCatDataType.BIT1:
            case EtherCatDataType.BIT2:
            case EtherCatDataType.BIT3:
            case EtherCatDataType.BIT4:
            case EtherCatDataType.BIT5:
            case EtherCatDataType.BIT6:
            case EtherCatDataType.BIT7:
            case EtherCatDataType.BIT8:
            case EtherCatDataType.BITARR8:
            case EtherCatDataType.BITARR16:
            case EtherCatDataType.BITARR32:
            case EtherCatDataType.INTEGER8:
            case EtherCatDataType.SINT:
            case EtherCatDataType.INTEGER16:
            case EtherCatDataType.INT:
            case EtherCatDataType.INTEGER24:
            case EtherCatDataType.INT24:
            case EtherCatDataType.INTEGER32:
            case EtherCatDataType.DINT:
            case EtherCatDataType.UNSIGNED8:
            case EtherCatDataType.USINT:
            case EtherCatDataType.UNSIGNED16:
            case EtherCatDataType.UINT:
            case EtherCatDataType.UNSIGNED24:
            case EtherCatDataType.UINT24:
                return typeof(int);
            // The 32-bit unsigned kinds map to uint.
            case EtherCatDataType.DWORD:
            case EtherCatDataType.UNSIGNED32:
            case EtherCatDataType.UDINT:
                return typeof(uint);
            // Signed widths from 40 to 64 bits all map to long, and the unsigned counterparts in
            // the next group map to ulong.
            case EtherCatDataType.INTEGER40:
            case EtherCatDataType.INT40:
            case EtherCatDataType.INTEGER48:
            case EtherCatDataType.INT48:
            case EtherCatDataType.INTEGER56:
            case EtherCatDataType.INT56:
            case EtherCatDataType.INTEGER64:
            case EtherCatDataType.LINT:
                return typeof(long);
            case EtherCatDataType.UNSIGNED40:
            case EtherCatDataType.UINT40:
            case EtherCatDataType.UNSIGNED48:
            case EtherCatDataType.UINT48:
            case EtherCatDataType.UNSIGNED56:
            case EtherCatDataType.UINT56:
            case EtherCatDataType.UNSIGNED64:
            case EtherCatDataType.ULINT:
                return typeof(ulong);
            // Both the 32-bit and 64-bit reals return double, so REAL32 values are held at double
            // precision.
            case EtherCatDataType.REAL32:
            case EtherCatDataType.REAL:
            case EtherCatDataType.REAL64:
            case EtherCatDataType.LREAL:
                return typeof(double);
            case EtherCatDataType.VISIBLE_STRING:
            case EtherCatDataType.UNICODE_STRING:
                return typeof(string);
            // UNKNOWN, ARRAY_OF_UDINT and any enum value not listed above all reach this throw,
            // which passes no parameter name or message.
            case EtherCatDataType.UNKNOWN:
            case EtherCatDataType.ARRAY_OF_UDINT:
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
