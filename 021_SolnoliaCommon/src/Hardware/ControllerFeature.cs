using RASClient.Contracts;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Features a controller may support; values are grouped by tens, so related features share a
    /// range.
    /// </summary>
    public enum ControllerFeature
    {
        ST = 1,

        STX = 2,

        Motion = 20,
        MC = 21,

        /// <summary>
        /// jetsym - module - publishersubscriber feature
        /// </summary>
        PubSub = 30,

        /// <summary>
        /// OS Software download
        /// </summary>
        OSUpdate = 40,

        /// <summary>
        /// Kept well away from the other groups.
        /// </summary>
        GnnRegister = 999,
        /// <summary>Ethernet (split) axes of the motion: 009's consistency check; no controller type declares it yet.</summary>
        SplitDArmsMotion = 24,
        /// <summary>Ethernet axes with their registers on the controller: 009's device value wizard; no controller type declares it yet.</summary>
        EthernetAxesAndRegisters = 25,
        // Names the Hardware Manager (019) uses
        Logic = 3,
        Jet = 4,
        MotionControl = ST,
        MotionServer = MC,
        PublisherSubscriber = PubSub,
        AutomaticUpdateOS = OSUpdate,
        Gateway = 50,
        RemoteMaintenance = 51,
        SequenceService = STX,
        Serial = 70,
        Visualization = 80
    };
}
