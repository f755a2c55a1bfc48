/*
 * Builds a GenericEtherCATDataService around the given model. The new service's callback hooks are
 * all null until they are assigned.
 */
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services.Factories;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Service.Factories
{
  public class GenericEtherCATDataServiceFactory : IGenericEtherCATDataServiceFactory
  {
    public IGenericEtherCATDataService Create(IGenericEtherCATModel model)
    {
      return new GenericEtherCATDataService(model);
    }
  }
}
