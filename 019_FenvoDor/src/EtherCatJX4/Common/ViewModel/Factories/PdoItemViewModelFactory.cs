/*
 * Creates a PDO item view model that wraps a Jet update item together with its EtherCAT data type
 * info, so callers depend only on the factory interface.
 */
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Common.ViewModel.Factories
{
    public class PdoItemViewModelFactory : IPdoItemViewModelFactory
    {
        public IPdoItemViewModel Create(IJetUpdateItemWPF jetUpdateItem, IEtherCatDataTypeInfo dataTypeInfo)
        {
            return new PdoItemViewModel(jetUpdateItem, dataTypeInfo);
        }
    }
}
