/*
 * Builds an overview view model from a model and a data service; calling Init on the result is a
 * separate step.
 */
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services;

namespace Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel.Factories
{
    public interface IGenericEtherCATOverviewViewModelFactory
    {
        IGenericEtherCATOverviewViewModel Create(IGenericEtherCATModel model, IGenericEtherCATDataService dataService);
    }
}
