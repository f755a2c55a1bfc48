/*
 * Builds SdoRequestItem values and returns them through ISdoRequestItem, so each result is a boxed
 * copy of the struct.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;

namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    public class SdoRequestItemFactory: ISdoRequestItemFactory
    {
        public ISdoRequestItem Create(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId)
        {
            return new SdoRequestItem(index, subIndex, dataTypeInfo, deviceId);
        }
    }
}
