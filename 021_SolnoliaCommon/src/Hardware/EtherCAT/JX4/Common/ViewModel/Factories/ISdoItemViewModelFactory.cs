/*
 * Builds an SDO item view model from an update item and data type info, the latter matching the
 * result's get-only Type property.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.General.DataType;
    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;

    public interface ISdoItemViewModelFactory
    {
        #region Methods

        ISdoItemViewModel Create(IJetUpdateItemWPF jetUpdateItem, IEtherCatDataTypeInfo dataTypeInfo);

        #endregion
    }
}
