/*
 * Builds a GenericEtherCATOverviewViewModel from the given model and data service, passing both
 * straight to its constructor. The same pair may be passed more than once, and each call creates a
 * new view model.
 */
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services;
using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel.Factories;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel.Factories
{
  public class GenericEtherCATOverviewViewModelFactory : IGenericEtherCATOverviewViewModelFactory
  {
    public IGenericEtherCATOverviewViewModel Create(IGenericEtherCATModel model, IGenericEtherCATDataService dataService)
    {
      return new GenericEtherCATOverviewViewModel(model, dataService);
    }
  }
}
