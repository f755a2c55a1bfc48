namespace FenvoDor.EtherCat.Diagnosis.Services.Factories
{
    using Solnolia.Common.Hardware;
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories;
    using Solnolia.Common.Jet32;
    using IJet32AdapterFactory = Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories.IJet32AdapterFactory;

    /// <summary>
    /// A factory for creating instances of type <see cref="IJet32Adapter"/>
    /// </summary>
    public class Jet32AdapterFactory : IJet32AdapterFactory
    {
        /// <summary>
        /// Creates a new instance of type <see cref="IJet32Adapter"/>
        /// </summary>
        /// <param name="mainController">The <see cref="IMainController"/> to be used by the new instance.</param>
        /// <returns>A new instance of type <see cref="IJet32Adapter"/></returns>
        public IJet32Adapter Create(IMainController mainController)
        {
            // Goes through Jet32Adapter.Get rather than a constructor, so whether a call returns a
            // new or an existing adapter depends on Get, not on this factory.
            return Jet32Adapter.Get(mainController);
        }
    }
}
