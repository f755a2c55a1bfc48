/*
 * Defines the shared request shape for SDO and PDO access: ISdoPdoBaseRequestItem carries only the
 * data type, and ISdoRequestItem adds index, subindex and device ID. Factories build request items
 * and wrap them in IJet32RemoteAccessSDO objects.
 */
using System;

using Solnolia.Common.Hardware.EtherCAT.General.DataType;

namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    public interface IJet32RemoteAccessSdoPdoBase : IJet32RemoteAccess
    {
        /// <summary>
        /// These overloads take the adapter explicitly, unlike the parameterless ReadValue and
        /// WriteValue inherited from IJet32RemoteAccess.
        /// </summary>
        T ReadValue<T>(IJet32Adapter jet32Adapter);
        void WriteValue<T>(IJet32Adapter jet32Adapter, T value);

        ISdoPdoBaseRequestItem BaseRequestItem { get; }
    }

    public interface IJet32RemoteAccessSDO : IJet32RemoteAccessSdoPdoBase
    {
        ISdoRequestItem SdoRequestItem { get; }
    }

    public interface IJet32RemoteAccessSDOFactory
    {
        IJet32RemoteAccessSDO Create(ISdoRequestItem sdoRequestItem);
    }

    // pdo or sdo
    public interface ISdoPdoBaseRequestItem
    {
        IEtherCatDataTypeInfo DataTypeInfo { get; }
    }

    public interface ISdoRequestItem : ISdoPdoBaseRequestItem
    {
        uint Index { get; }
        uint SubIndex { get; }

        int DeviceId { get; }
    }

    public interface ISdoRequestItemFactory
    {
        /// <summary>
        /// The parameter order, index, subindex, data type and device ID, matches the PDO request
        /// factory.
        /// </summary>
        ISdoRequestItem Create(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId);
    }
}
