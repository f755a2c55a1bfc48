/*
 * Builds PdoRequestItem values and returns them through IPdoRequestItem, so each result is a boxed
 * copy of the struct.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;

namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    public class PdoRequestItemFactory: IPdoRequestItemFactory
    {
        public IPdoRequestItem Create(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId)
        {
            return new PdoRequestItem(index, subIndex, dataTypeInfo, deviceId);
        }
    }
}
