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
            // The cast throws InvalidCastException for a controller that is not an IBusNode.
            return Jet32Adapter.Get((IBusNode)mainController);
        }
    }
}
