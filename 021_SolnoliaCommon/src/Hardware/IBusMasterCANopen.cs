using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// interface to CANopen master in hardware configuration
    /// </summary>
    public interface IBusMasterCANopen : IBusMaster, System.IComparable<IBusMaster>
    {
        /// <summary>STX (Motion)/DM (device)</summary>
        CANBusOperatingMode OperatingMode { get; }

        /// <summary>Master node id</summary>
        int NodeId { get; }

        /// <summary>Baudrate of CANopen bus</summary>
        int Baudrate { get; }

        /// <summary>in ms</summary>
        int CycleTime { get; }

        /// <summary>
        /// true if mobile bus master exists for host controller, e.g. JCx-24x
        /// </summary>
        bool IsMobile { get; }
    }
}
