/*
 * Builds a PdoRequestItem from its four parts and returns it as IPdoRequestItem, so the struct is
 * boxed on return.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32.RemoteAccess.PDOAccess;

namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    public class PdoRequestItemFactory : IPdoRequestItemFactory
    {
        public IPdoRequestItem Create(uint index, uint subIndex, IEtherCatDataTypeInfo dataTypeInfo, int deviceId)
        {
            return new PdoRequestItem(index, subIndex, dataTypeInfo, deviceId);
        }
    }
}
