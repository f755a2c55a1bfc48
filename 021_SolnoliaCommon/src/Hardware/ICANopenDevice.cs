namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Device attached to a CANopen bus slave.
    /// </summary>
    public interface ICANopenDevice : IDevice
    {
        /// <summary>
        /// CANopen node address of the device on its bus.
        /// </summary>
        int NodeId { get; }

        bool IsSimulation { get; }

        uint ModuleIdent { get; }
    }
}
