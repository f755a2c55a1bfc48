/*
 * Immutable value naming one SDO entry by index, sub-index, data-type description and device id.
 * It has no logic of its own and is the item Jet32RemoteAccessSDO passes to ReadSdo.
 */
using System;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;

namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    public readonly struct SdoRequestItem : ISdoRequestItem
    {
        public SdoRequestItem(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId)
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
