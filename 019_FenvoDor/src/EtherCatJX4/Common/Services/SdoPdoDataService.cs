/*
 * Reads and writes SDO and PDO values through a Jet32 adapter's EtherCat access, and builds update
 * items that wrap single SDO or PDO entries. Each call turns an index, a sub-index, a data type
 * and a device id into a request item through injected factories. The data type info comes from an
 * EtherCatDataType value or from a type name string. Init must supply the adapter before reads or
 * writes. ReadSdoValue, WriteSdoValue and WritePdoValue first check that the adapter is set and
 * connected, while the two Create methods neither check nor use it.
 */
using FenvoDor.EtherCatJX4.Common.Model.Jet32;
using Solnolia.Common.Hardware.EtherCAT;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.RemoteAccess.PDOAccess;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;

namespace FenvoDor.EtherCatJX4.Common.Services
{
    public class SdoPdoDataService : ISdoPdoDataService
    {
        private readonly IJetUpdateItemWPFFactory _jetUpdateItemWpfFactory;
        private readonly IJet32RemoteAccessSDOFactory _remoteAccessSdoFactory;
        private readonly ISdoRequestItemFactory _sdoRequestItemFactory;
        private readonly IJet32RemoteAccessPDOFactory _remoteAccessPdoFactory;
        private readonly IPdoRequestItemFactory _pdoRequestItemFactory;
        /// <summary>
        /// Null until Init runs; calling Init again replaces it.
        /// </summary>
        private IJet32Adapter _jet32Adapter;

        public SdoPdoDataService(IJetUpdateItemWPFFactory jetUpdateItemWpfFactory, IJet32RemoteAccessSDOFactory remoteAccessSdoFactory,
            ISdoRequestItemFactory sdoRequestItemFactory,
            IJet32RemoteAccessPDOFactory remoteAccessPdoFactory,
            IPdoRequestItemFactory pdoRequestItemFactory,
            IJetUpdateGroupWPFFactory jetUpdateGroupWpfFactory)
        {
            _jetUpdateItemWpfFactory = jetUpdateItemWpfFactory;
            _remoteAccessSdoFactory = remoteAccessSdoFactory;
            _sdoRequestItemFactory = sdoRequestItemFactory;
            _remoteAccessPdoFactory = remoteAccessPdoFactory;
            _pdoRequestItemFactory = pdoRequestItemFactory;
            JetUpdateGroupWpfFactory = jetUpdateGroupWpfFactory;
        }

        /// <summary>
        /// Exposed so callers can build update groups with the same factory this service was given.
        /// </summary>
        public IJetUpdateGroupWPFFactory JetUpdateGroupWpfFactory { get; }

        public void Init(IJet32Adapter jet32Adapter)
        {
            _jet32Adapter = jet32Adapter;
        }

        public T ReadSdoValue<T>(uint index, uint subIndex, EtherCatDataType etherCatDataType, int deviceId)
        {
            // The null-conditional treats a missing adapter as not connected. A call before Init
            // therefore returns default(T), such as 0 for int or null for a reference type,
            // without raising an error.
            if (_jet32Adapter?.ConnectionState != JetConnectionState.Connected)
            {
                return default;
            }

            ISdoRequestItem sdoRequestItem =
                _sdoRequestItemFactory.Create(index, subIndex,
                    EtherCatDataTypeInfoProvider.GetDataTypeInfo(etherCatDataType), deviceId);
            return _jet32Adapter.EtherCat.ReadSdo<T>(sdoRequestItem);
        }

        public bool WriteSdoValue(uint index, uint subIndex,
            EtherCatDataType etherCatDataType, int deviceId, object value)
        {
            // Returns false when there is no adapter or no connection, the same result as a write
            // that the adapter reports as failed.
            if (_jet32Adapter?.ConnectionState != JetConnectionState.Connected)
            {
                return false;
            }

            ISdoRequestItem sdoRequestItem =
                _sdoRequestItemFactory.Create(index, subIndex,
                    EtherCatDataTypeInfoProvider.GetDataTypeInfo(etherCatDataType), deviceId);
            return _jet32Adapter.EtherCat.WriteSdo(sdoRequestItem, value);
        }

        public IJetUpdateItemWPF CreateSdoJetUpdateItem(uint index, uint subIndex, string etherCatDataType,
            int deviceId)
        {
            // Here the data type arrives as a name string and is resolved by the string overload.
            // The same string is also passed to the update item.
            var dataType = EtherCatDataTypeInfoProvider.GetDataTypeInfo(etherCatDataType);
            ISdoRequestItem sdoRequestItem =
                _sdoRequestItemFactory.Create(index, subIndex, dataType, deviceId);
            IJet32RemoteAccessSDO remoteAccessSdo = _remoteAccessSdoFactory.Create(sdoRequestItem);
            // The update item gets an empty name. No connection check happens on this path, so it
            // works before Init.
            return _jetUpdateItemWpfFactory.Create(string.Empty, remoteAccessSdo, etherCatDataType);
        }

        public IJetUpdateItemWPF CreatePdoJetUpdateItem(uint index, uint subIndex, string etherCatDataType,
            int deviceId)
        {
            var dataType = EtherCatDataTypeInfoProvider.GetDataTypeInfo(etherCatDataType);
            IPdoRequestItem sdoRequestItem =
                _pdoRequestItemFactory.Create(index, subIndex, dataType, deviceId);
            // Follows CreateSdoJetUpdateItem but builds a PDO request and a PDO remote access
            // object.
            IJet32RemoteAccessPDO remoteAccessPdo = _remoteAccessPdoFactory.Create(sdoRequestItem);
            return _jetUpdateItemWpfFactory.Create(string.Empty, remoteAccessPdo, etherCatDataType);
        }

        public bool WritePdoValue<T>(uint index, uint subIndex,
            EtherCatDataType etherCatDataType, int deviceId, T value)
        {
            // Uses the same connection check as the SDO write; the value keeps its type T when
            // passed to WritePdo.
            if (_jet32Adapter?.ConnectionState != JetConnectionState.Connected)
            {
                return false;
            }

            IPdoRequestItem pdoRequestItem =
                _pdoRequestItemFactory.Create(index, subIndex,
                    EtherCatDataTypeInfoProvider.GetDataTypeInfo(etherCatDataType), deviceId);
            return _jet32Adapter.EtherCat.WritePdo(pdoRequestItem, value);
        }
    }
}
