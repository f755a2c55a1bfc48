/*
 * Adapts an SDO request item to the Jet32 remote-access interface, reading values over EtherCAT
 * through an adapter supplied on each call. The parameterless read and write throw
 * NotSupportedException, and so does the adapter-based write, so only ReadValue with an adapter
 * returns data.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32.Adapter;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    internal class Jet32RemoteAccessSDO : IJet32RemoteAccessSDO
    {
        public ISdoRequestItem SdoRequestItem { get; }
        public Jet32RemoteAccessSDO(ISdoRequestItem sdoRequestItem)
        {
            SdoRequestItem = sdoRequestItem;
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

        public ISdoPdoBaseRequestItem BaseRequestItem => this.SdoRequestItem;

        public T ReadValue<T>(IJet32Adapter jet32Adapter)
        {
            // A null adapter yields default(T), e.g. 0 for int or null for a string, rather than
            // an exception.
            if (jet32Adapter == null) return default(T);

            return jet32Adapter.EtherCat.ReadSdo<T>(this.SdoRequestItem);
        }
        
        public void WriteValue<T>(IJet32Adapter jet32Adapter, T value)
        {
            throw new System.NotSupportedException();
        }
    }
}
