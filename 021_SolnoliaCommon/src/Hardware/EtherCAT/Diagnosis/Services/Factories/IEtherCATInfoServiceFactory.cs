/*
 * Builds an info service bound to one given Jet32 adapter.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories
{
    using Solnolia.Common.Jet32;

    public interface IEtherCATInfoServiceFactory
    {
        #region Methods

        IEtherCATInfoService Create(IJet32Adapter jet32Adapter);

        #endregion
    }
}
