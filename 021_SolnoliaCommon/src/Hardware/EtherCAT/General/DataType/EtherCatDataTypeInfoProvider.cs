/*
 * Maps EtherCAT data type names and enum values to records holding an XCom type id, a StxType and
 * a byte length. The table is built once into a static dictionary keyed by EtherCatDataType. The
 * string lookup parses the name case-insensitively, tries a string-pattern fallback, then calls
 * the enum lookup. Any type without a table entry resolves to one shared UNKNOWN record with
 * StxType VOID and length 0, so callers never receive null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Solnolia.Common.General.CSharp;

namespace Solnolia.Common.Hardware.EtherCAT.General.DataType;

/// <summary>
/// Immutable value record; each property is fixed by the primary constructor.
/// </summary>
internal readonly struct EtherCatDataTypeInfo(
    EtherCatDataType dataType,
    byte xComDataTypeId,
    StxType stxType,
    ushort byteLen)
    : IEtherCatDataTypeInfo
{
    public EtherCatDataType DataType { get; } = dataType;

    public byte XComDataTypeId { get; } = xComDataTypeId;

    public StxType StxType { get; } = stxType;

    public ushort ByteLen { get; } = byteLen;
}

public class EtherCatDataTypeInfoProvider
{
    /// <summary>
    /// Its zero XCom id and zero length are what callers see for any unrecognised type.
    /// </summary>
    private static IEtherCatDataTypeInfo _unkownType = new EtherCatDataTypeInfo(EtherCatDataType.UNKNOWN, 0,
        StxType.VOID, 0);

    /// <summary>
    /// Built during static initialization, after _unkownType because initializers run in textual
    /// order; no code here changes it afterwards.
    /// </summary>
    private static Dictionary<EtherCatDataType, IEtherCatDataTypeInfo> _dataTypeInfos = InitializeDataTypes();

    /// <summary>
    /// ToDictionary throws ArgumentException on a repeated key, so each EtherCatDataType may appear
    /// only once. Synonyms such as INTEGER8 and SINT share an XCom id (16), so the id cannot serve
    /// as a reverse key. Strings and arrays carry a ByteLen of 0.
    /// </summary>
    private static Dictionary<EtherCatDataType, IEtherCatDataTypeInfo> InitializeDataTypes()
    {
        // Widths with no exact StxType get the next larger one, while ByteLen keeps the real size:
        // INTEGER24 maps to INT32 with 3 bytes, and INTEGER40 maps to INT64 with 5.
        return new List<IEtherCatDataTypeInfo>
        {
            new EtherCatDataTypeInfo(EtherCatDataType.BOOL, 1, StxType.BOOL, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT, 1, StxType.BOOL, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BYTE, 2, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.WORD, 3, StxType.WORD, 2),
            new EtherCatDataTypeInfo(EtherCatDataType.DWORD, 4, StxType.DWORD, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT1, 5, StxType.BOOL, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT2, 6, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT3, 7, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT4, 8, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT5, 9, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT6, 10, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT7, 11, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BIT8, 12, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BITARR8, 13, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.BITARR16, 14, StxType.WORD, 2),
            new EtherCatDataTypeInfo(EtherCatDataType.BITARR32, 15, StxType.DWORD, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER8, 16, StxType.INT8, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.SINT, 16, StxType.INT8, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER16, 17, StxType.INT16, 2),
            new EtherCatDataTypeInfo(EtherCatDataType.INT, 17, StxType.INT16, 2),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER24, 18, StxType.INT32, 3),
            new EtherCatDataTypeInfo(EtherCatDataType.INT24, 18, StxType.INT32, 3),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER32, 19, StxType.INT32, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.DINT, 19, StxType.INT32, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER40, 20, StxType.INT64, 5),
            new EtherCatDataTypeInfo(EtherCatDataType.INT40, 20, StxType.INT64, 5),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER48, 21, StxType.INT64, 6),
            new EtherCatDataTypeInfo(EtherCatDataType.INT48, 21, StxType.INT64, 6),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER56, 22, StxType.INT64, 7),
            new EtherCatDataTypeInfo(EtherCatDataType.INT56, 22, StxType.INT64, 7),
            new EtherCatDataTypeInfo(EtherCatDataType.INTEGER64, 23, StxType.INT64, 8),
            new EtherCatDataTypeInfo(EtherCatDataType.LINT, 23, StxType.INT64, 8),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED8, 24, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.USINT, 24, StxType.BYTE, 1),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED16, 25, StxType.WORD, 2),
            new EtherCatDataTypeInfo(EtherCatDataType.UINT, 25, StxType.WORD, 2),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED24, 26, StxType.DWORD, 3),
            new EtherCatDataTypeInfo(EtherCatDataType.UINT24, 26, StxType.DWORD, 3),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED32, 27, StxType.DWORD, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.UDINT, 27, StxType.DWORD, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED40, 28, StxType.QWORD, 5),
            new EtherCatDataTypeInfo(EtherCatDataType.UINT40, 28, StxType.QWORD, 5),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED48, 29, StxType.QWORD, 6),
            new EtherCatDataTypeInfo(EtherCatDataType.UINT48, 29, StxType.QWORD, 6),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED56, 30, StxType.QWORD, 7),
            new EtherCatDataTypeInfo(EtherCatDataType.UINT56, 30, StxType.QWORD, 7),
            new EtherCatDataTypeInfo(EtherCatDataType.UNSIGNED64, 31, StxType.QWORD, 8),
            new EtherCatDataTypeInfo(EtherCatDataType.ULINT, 31, StxType.INT64, 8),
            new EtherCatDataTypeInfo(EtherCatDataType.REAL32, 32, StxType.FLOAT, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.REAL, 32, StxType.FLOAT, 4),
            new EtherCatDataTypeInfo(EtherCatDataType.REAL64, 33, StxType.DOUBLE, 8),
            new EtherCatDataTypeInfo(EtherCatDataType.LREAL, 33, StxType.DOUBLE, 8),
            new EtherCatDataTypeInfo(EtherCatDataType.GUID, 34, StxType.VOID, 16),
            new EtherCatDataTypeInfo(EtherCatDataType.VISIBLE_STRING, 35, StxType.STRING, 0),
            new EtherCatDataTypeInfo(EtherCatDataType.OCTED_STRING, 36, StxType.STRING, 0),
            new EtherCatDataTypeInfo(EtherCatDataType.UNICODE_STRING, 37, StxType.WSTRING, 0),
            new EtherCatDataTypeInfo(EtherCatDataType.ARRAY_OF_INT, 38, StxType.ARRAY, 0),
            new EtherCatDataTypeInfo(EtherCatDataType.ARRAY_OF_SINT, 39, StxType.ARRAY, 0),
            new EtherCatDataTypeInfo(EtherCatDataType.ARRAY_OF_DINT, 40, StxType.ARRAY, 0),
            new EtherCatDataTypeInfo(EtherCatDataType.ARRAY_OF_UDINT, 41, StxType.ARRAY, 0)
        }.ToDictionary(x => x.DataType);
    }

    /// <summary>
    /// Example: "dint" parses to DINT and yields XCom id 19, StxType INT32 and ByteLen 4.
    /// Enum.TryParse also accepts numeric text, which maps to whatever value has that number; any
    /// value missing from the table ends at the UNKNOWN record.
    /// </summary>
    public static IEtherCatDataTypeInfo GetDataTypeInfo(string dataTypeString)
    {
        var dataType = EtherCatDataType.UNKNOWN;
        dataType = EnumExtension.GetEnum(dataTypeString, EtherCatDataType.UNKNOWN);

        // Sized names such as "STRING (8)" do not parse as a member, so when the text contains
        // STRING the pattern decides whether it becomes VISIBLE_STRING, whose ByteLen is 0. A null
        // argument parses to UNKNOWN and then throws at Contains.
        if (dataType == EtherCatDataType.UNKNOWN && dataTypeString.Contains("STRING"))
            if (Regex.Match(dataTypeString, @"STRING \(([0-9])\)").Groups.Count > 1)
                dataType = EtherCatDataType.VISIBLE_STRING;

        // Delegates so both overloads share one table and one fallback.
        return GetDataTypeInfo(dataType);
    }

    /// <summary>
    /// Returns the shared UNKNOWN record both for UNKNOWN itself and for any value absent from the
    /// table.
    /// </summary>
    public static IEtherCatDataTypeInfo GetDataTypeInfo(EtherCatDataType dataType)
    {
        return _dataTypeInfos.TryGetValue(dataType, out var modulInfo) ? modulInfo : _unkownType;
    }
}
