/*
 * Creates SDO and PDO entity view models, passing the update name straight to their constructors.
 * ViewModelSdoHelper uses CreateSdo to build one entity view model per category.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Common.ViewModel.Factories
{
    public class EntityViewModelFactory : IEntityViewModelFactory
    {
        public ISdoEntityViewModel CreateSdo(string updateName)
        {
            return new SdoEntityViewModel(updateName);
        }

        public IPdoEntityViewModel CreatePdo(string updateName)
        {
            return new PdoEntityViewModel(updateName);
        }
    }
}
