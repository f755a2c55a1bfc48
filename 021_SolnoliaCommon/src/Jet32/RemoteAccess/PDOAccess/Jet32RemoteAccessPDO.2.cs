/*
 * Adapts a PDO request item to the Jet32 remote-access interface, reading values over EtherCAT
 * through an adapter supplied on each call. The parameterless read and write from
 * IJet32RemoteAccess throw NotSupportedException, and so does the adapter-based write, so only
 * ReadValue with an adapter returns data.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32.Adapter;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    internal class Jet32RemoteAccessPDO : IJet32RemoteAccessPDO
    {
        public IPdoRequestItem PdoRequestItem { get; }
        public Jet32RemoteAccessPDO(IPdoRequestItem pdoRequestItem)
        {
            PdoRequestItem = pdoRequestItem;
        }

        public bool IsDefault => false;
        public string DisplayName => "Global SDO Access";

        public string ClipboardText => string.Empty;

        T IJet32RemoteAccess.ReadValue<T>()
        {
            throw new System.NotSupportedException();
        }

        void IJet32RemoteAccess.WriteValue<T>(T value)
        {
            throw new System.NotSupportedException();
        }

        public ISdoPdoBaseRequestItem BaseRequestItem => this.PdoRequestItem;

        public T ReadValue<T>(IJet32Adapter jet32Adapter)
        {
            // A null adapter yields default(T), e.g. 0 for int or null for a string, rather than
            // an exception.
            if (jet32Adapter == null) return default(T);

            return jet32Adapter.EtherCat.ReadPdo<T>(this.PdoRequestItem);
        }
        
        public void WriteValue<T>(IJet32Adapter jet32Adapter, T value)
        {
            throw new System.NotSupportedException();
        }
    }
}
