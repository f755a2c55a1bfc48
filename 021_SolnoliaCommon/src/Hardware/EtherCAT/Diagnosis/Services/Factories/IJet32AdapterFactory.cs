/*
 * Builds a Jet32 adapter for one given main controller.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories
{
    using Solnolia.Common.Jet32;

    public interface IJet32AdapterFactory
    {
        #region Methods

        IJet32Adapter Create(IMainController mainController);

        #endregion
    }
}
