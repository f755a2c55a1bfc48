/*
 * Wraps a controller reached over Ethernet as a controller, a bus node and a Jet module. The
 * constructors chain down to one that resolves the controller type from its numeric code and
 * builds Ethernet connection parameters, then marks Ethernet as the selected interface. The public
 * constructor uses port 0, tries TCP, and leaves STX forcing and the old protocol off. Name,
 * ModuleType and ModuleFamily all report the controller type name.
 */
using System.Net;
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Class for real controllers or virtual controllers that can be handled
    /// as real controllers. 
    /// </summary>
    public class EthernetController : IController, IBusNode, IJetModule
    {
        public EthernetController(int controllerType, IPAddress ipAddress, int timeout)
            : this(controllerType, ipAddress, timeout, 0)
        {
        }

        /// <summary>
        /// Fixes the connection options: TCP is tried, STX is not forced and the old protocol is
        /// off. This overload takes timeout before port, while the one it calls takes port before
        /// timeout, so the arguments are swapped on purpose in the call.
        /// </summary>
        protected EthernetController(int controllerType, IPAddress ipAddress, int timeout, int port)
            : this(controllerType, ipAddress, port, timeout, true, false, false)
        {
        }

        protected EthernetController(int controllerType, IPAddress ipAddress, int port, int timeout, bool tryTCP, bool forceSTX, bool oldProtocol)
        {
            this.ControllerType = ControllerType.Get(controllerType);
            this.IPAddress = ipAddress;
            this.ConnectionParam = new JetConnectionParam.Ethernet(controllerType, ipAddress, port, timeout, tryTCP, forceSTX, oldProtocol);
            this.ConnectionParam.SelectedInterface = InterfaceFlagType.Ethernet;
        }

        public IPAddress IPAddress { get; private set; }

        public JetConnectionParam ConnectionParam { get; private set; }

        /// <summary>
        /// Returns the controller type information.
        /// </summary>
        public ControllerType ControllerType { get; private set; }

        /// <summary>
        /// Returns the default controller name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.ControllerType.Name;
            }
        }
        
        public string ModuleType
        {
            get
            {
                return this.ControllerType.Name;
            }
        }

        public string ModuleFamily
        {
            get
            {
                return this.ControllerType.Name;
            }
        }

        public int Uid { get; }

        /// <summary>
        /// This is always 0, so Reboot.RebootAll counts this node as a main controller and reboots
        /// it only after every node with a nonzero ID.
        /// </summary>
        public int BusNodeID
        {
            get { return 0; }
        }
    }
}
