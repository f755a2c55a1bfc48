/*
 * Creates adapters by delegating to the static Jet32Adapter.Get, passing either connection
 * parameters or the main controller cast to IBusNode, which throws InvalidCastException for other
 * controllers.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Common.Jet32.Factory
{
    public class Jet32AdapterFactory : IJet32AdapterFactory
    {
        public IJet32Adapter Create(JetConnectionParam connectionParam)
        {
            return Adapter.Jet32Adapter.Get(connectionParam);
        }

        public IJet32Adapter Create(IMainController mainController)
        {
            return Adapter.Jet32Adapter.Get((IBusNode)mainController);
        }
        
    }
}
