using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.DataTypes;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Interface for all bus nodes. A bus node is a controller which is visible on a bus.
    /// Due to its unique node number this controller can be addressed by the JETSYM master controller.
    /// </summary>
    public interface IBusNode : IJetModule
    {
        /// <summary>
        /// Number in Jet32 protocol. Zero for JM-JX3 modules.
        /// </summary>
        int BusNodeID { get; }

        /// <summary>
        /// Connection parameters for JET32 protocol
        /// </summary>
        JetConnectionParam ConnectionParam { get; }

        /// <summary>
        /// Controller type of the node, used for example to pick remote file paths.
        /// </summary>
        ControllerType ControllerType { get; }
    };
}
