/*
 * Lists STX-side type kinds, which IEtherCatDataTypeInfo pairs with EtherCAT types. Values run
 * implicitly from VOID as 0 to INT64 as 25, so inserting a member renumbers all later ones.
 */
namespace Solnolia.Common.Hardware.EtherCAT.General.DataType
{
    public enum StxType
    {
        VOID,
        BIT,
        BOOL,
        CHAR,
        WCHAR,
        BYTE,
        WORD,
        ENUM,
        DWORD,
        INT8,
        INT16,
        INT32,
        FLOAT,
        DOUBLE,
        STRING,
        RSTRING,
        WSTRING,
        ARRAY,
        STRUCT,
        OBJECT,
        POINTER,
        INTERFACE,
        LOCATED,
        QWORD,
        CONST_POINTER,
        INT64
    }
}
