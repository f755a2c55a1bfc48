/*
 * Wraps one PDO request item as a remote-access object that reads through a supplied adapter's
 * EtherCat.ReadPdo. The parameterless IJet32RemoteAccess read and write and the adapter-based
 * write all throw NotSupportedException, so the adapter-based read is the only member that does
 * any work.
 */
using System;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;
using Solnolia.Common.Jet32.RemoteAccess.PDOAccess;
using Solnolia.Common.VelneNex;


namespace Solnolia.Common.Jet32.RemoteAccess.PDOAccess
{
    internal class Jet32RemoteAccessPDO :  IJet32RemoteAccessPDO, IJet32RemoteAccessSdoPdoBase, IJet32RemoteAccess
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
            throw new NotSupportedException();
        }

        void IJet32RemoteAccess.WriteValue<T>(T value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Exposes the same PDO item under the base interface shared with the SDO access class.
        /// </summary>
        public ISdoPdoBaseRequestItem BaseRequestItem => PdoRequestItem;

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

            return jet32Adapter.EtherCat.ReadPdo<T>(PdoRequestItem);
        }

        public void WriteValue<T>(IJet32Adapter jet32Adapter, T value)
        {
            throw new NotSupportedException();
        }
    }
};
