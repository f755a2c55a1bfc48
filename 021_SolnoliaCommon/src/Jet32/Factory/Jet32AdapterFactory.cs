/*
 * Hands either connection parameters or a main controller to Jet32Adapter.Get and returns the
 * adapter it gives back, through the IJet32AdapterFactory interface.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Common.Jet32.Factory
{
    public class Jet32AdapterFactory : IJet32AdapterFactory
    {
        public IJet32Adapter Create(JetConnectionParam connectionParam)
        {
            return Jet32Adapter.Get(connectionParam);
        }

        public IJet32Adapter Create(IMainController mainController)
        {
            return Jet32Adapter.Get(mainController);
        }
    }
}
