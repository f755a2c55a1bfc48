using Solnolia.Common.DataTypes;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Timing settings of a controller on a bus.
    /// </summary>
    public interface IControllerTimingSettings : IController, IBusNode, IJetModule
    {
        /// <summary>
        /// Controller cycle time in microseconds 
        /// </summary>
        int CycleTime { get; }
        /// <summary>
        /// Multicast number
        /// </summary>
        int MulticastNumber { get; }
        /// <summary>
        /// Multicast number for motion slaves
        /// </summary>
        int MulticastMotion1 { get; }

        /// <summary>
        /// Second multicast number for motion slaves.
        /// </summary>
        int MulticastMotion2 { get; }
        /// <summary>
        /// True if controller is SyncTimeMaster
        /// </summary>
        bool IsSyncTimeMaster { get; }
        /// <summary>
        /// Multicast boot delay
        /// </summary>
        int MulticastBootDelay { get; }
    }
}
