/*
 * Produces a new generic EtherCAT model, with no inputs.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Generic.Model.Factories
{
    public interface IGenericEtherCATModelFactory
    {
        IGenericEtherCATModel Create();
    }
}
