/*
 * Links an EtherCAT data type to its StxType, byte length and one-byte XCom type id.
 */
namespace Solnolia.Common.Hardware.EtherCAT.General.DataType
{
    public interface IEtherCatDataTypeInfo
    {
        #region Public Properties

        EtherCatDataType DataType { get;  }

        StxType StxType { get; }

        ushort ByteLen { get; }

        byte XComDataTypeId { get; }

        #endregion
    }
}
