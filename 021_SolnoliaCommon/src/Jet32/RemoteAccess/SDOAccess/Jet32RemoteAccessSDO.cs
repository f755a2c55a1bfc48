/*
 * Wraps one SDO request item as a remote-access object that reads through a supplied adapter's
 * EtherCat.ReadSdo. The parameterless IJet32RemoteAccess read and write and the adapter-based
 * write all throw NotSupportedException, so the adapter-based read is the only member that does
 * any work.
 */
using System;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;


namespace Solnolia.Common.Jet32.RemoteAccess.SDOAccess
{
    internal class Jet32RemoteAccessSDO :  IJet32RemoteAccessSDO, Solnolia.Common.Jet32.RemoteAccess.SDOAccess.IJet32RemoteAccessSdoPdoBase, IJet32RemoteAccess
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
            throw new NotSupportedException();
        }

        void IJet32RemoteAccess.WriteValue<T>(T value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Exposes the same SDO item under the base interface shared with the PDO access class.
        /// </summary>
        public ISdoPdoBaseRequestItem BaseRequestItem => SdoRequestItem;

        /// <summary>
        /// A null adapter gives default(T) instead of an exception, for example 0 for int or null
        /// for a reference type.
        /// </summary>
        public T ReadValue<T>(IJet32Adapter jet32Adapter)
        {
            if (jet32Adapter == null) 
            {
                return default;
            }

            return jet32Adapter.EtherCat.ReadSdo<T>(SdoRequestItem);
        }

        public void WriteValue<T>(IJet32Adapter jet32Adapter, T value)
        {
            throw new NotSupportedException();
        }
    }
};
