/*
 * Immutable value naming one PDO entry by index, sub-index, data-type description and device id.
 * It has no logic of its own and ends up as the item Jet32RemoteAccessPDO passes to ReadPdo.
 */
using System;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;

namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    public readonly struct PdoRequestItem : IPdoRequestItem
    {
        public PdoRequestItem(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId)
        {
            Index = index;
            SubIndex = subIndex;
            DataTypeInfo = dataTypeInfo;
            DeviceId = deviceId;
        }
        public uint Index { get; }

        public uint SubIndex { get; }

        public IEtherCatDataTypeInfo DataTypeInfo { get; }

        public int DeviceId { get; }
    }
}
