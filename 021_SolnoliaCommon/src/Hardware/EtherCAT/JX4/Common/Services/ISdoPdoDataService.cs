/*
 * Reads and writes SDO values and builds update items for SDO and PDO entries, each addressed by
 * index, sub-index, data type and device id. No member other than Init takes an adapter, so the
 * one given there is the only adapter the interface supplies to the rest. Read and write take the
 * data type as an enum, while the item builders take it as text.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services
{
    using Solnolia.Common.Hardware.EtherCAT.General.DataType;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;
    using Solnolia.Common.Jet32;

    using FenvoDor.EtherCatJX4.Common.Model.Jet32;

    public interface ISdoPdoDataService
    {
        #region Public Properties

        IJetUpdateGroupWPFFactory JetUpdateGroupWpfFactory { get; }

        #endregion

        #region Public Methods and Operators

        void Init(IJet32Adapter jet32Adapter);

        T ReadSdoValue<T>(uint index, uint subIndex, EtherCatDataType etherCatDataType, int deviceId);

        /// <summary>
        /// Returns success as a bool; the value here is untyped, unlike WritePdoValue's generic
        /// value.
        /// </summary>
        bool WriteSdoValue(uint index, uint subIndex, EtherCatDataType etherCatDataType, int deviceId, object value);

        IJetUpdateItemWPF CreateSdoJetUpdateItem(uint index, uint subIndex, string etherCatDataType, int deviceId);

        IJetUpdateItemWPF CreatePdoJetUpdateItem(uint index, uint subIndex, string etherCatDataType, int deviceId);

        bool WritePdoValue<T>(uint index, uint subIndex, EtherCatDataType etherCatDataType, int deviceId, T value);

        #endregion
    }
}
