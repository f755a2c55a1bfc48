/*
 * Implements the generic EtherCAT model factory by returning a new GenericEtherCATModel on every
 * Create call.
 */
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.Model.Factories;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Model.Factories
{
    public class GenericEtherCATModelFactory : IGenericEtherCATModelFactory
    {
        public IGenericEtherCATModel Create()
        {
            return (new GenericEtherCATModel());
        }
    }
}
