/*
 * Builds an SdoRequestItem from its four parts and returns it as ISdoRequestItem, so the struct is
 * boxed.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;

namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    public class SdoRequestItemFactory : ISdoRequestItemFactory
    {
        public ISdoRequestItem Create(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId)
        {
            return new SdoRequestItem(index, subIndex, dataTypeInfo, deviceId);
        }
    }
}
