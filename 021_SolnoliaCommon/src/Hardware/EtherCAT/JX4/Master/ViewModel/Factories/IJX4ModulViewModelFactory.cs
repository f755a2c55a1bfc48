/*
 * Builds one module view model from a module's type and id info.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.General.ModulType;

    public interface IJX4ModulViewModelFactory
    {
        #region Methods

        IJX4ModulViewModel Create(IEtherCatModulInfo modulInfo);

        #endregion
    }
}
