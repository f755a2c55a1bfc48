namespace FenvoDor.EtherCat.Diagnosis.Services.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories;
    using Solnolia.Common.Jet32;

    /// <summary>
    /// A factory for creating instances of type <see cref="IEtherCATInfoService"/>
    /// </summary>
    public class EtherCATInfoServiceFactory : IEtherCATInfoServiceFactory
    {
        /// <summary>
        /// Creates a new instance of type <see cref="IEtherCATInfoService"/>
        /// </summary>
        /// <param name="jet32Adapter">The <see cref="IJet32Adapter" /> to be used by the new instance.</param>
        /// <returns>A new instance of type <see cref="IEtherCATInfoService"/></returns>
        public IEtherCATInfoService Create(IJet32Adapter jet32Adapter)
        {
            // Each call creates a new EtherCATInfoService that is bound to the given adapter.
            return new EtherCATInfoService(jet32Adapter);
        }
    }
}
