/*
 * PDO counterpart of the SDO access types. A request item names an object by index, subindex,
 * device ID and EtherCAT data type, and a factory creates it. A second factory wraps the item in a
 * remote-access object for reading and writing.
 */
using System;

using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;

namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    public interface IJet32RemoteAccessPDO : IJet32RemoteAccessSdoPdoBase
    {
        /// <summary>
        /// PdoRequestItem gives the typed PDO view of the request, while the inherited
        /// BaseRequestItem carries only the data type.
        /// </summary>
        IPdoRequestItem PdoRequestItem { get; }  
    }

    public interface IJet32RemoteAccessPDOFactory
    {
        IJet32RemoteAccessPDO Create(IPdoRequestItem pdoRequestItem);
    }

    public interface IPdoRequestItem : ISdoPdoBaseRequestItem
    {
        uint Index { get; }
        uint SubIndex { get; }

        int DeviceId { get; }
    }

    public interface IPdoRequestItemFactory
    {
        IPdoRequestItem Create(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId);
    }
}
