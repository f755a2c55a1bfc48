namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// CANopen slave bus
    /// </summary>
    public interface ICANopenModule : IBusSlave, System.IComparable<ICANopenModule>
    {
        /// <summary>
        /// CANopen settings of this slave.
        /// </summary>
        ICANopenSlaveConfiguration CANopenSlaveConfig { get; }
    }

    /// <summary>
    /// CANopen settings of a slave
    /// </summary>
    public interface ICANopenSlaveConfiguration
    {
        uint VendorID { get; set; }

        uint ProductCode { get; set; }

        uint RevisionNo { get; set; }

        int NodeID { get; set; }

        bool Autostart { get; set; }

        /// <summary>
        /// Tells whether the configuration values are present at all.
        /// </summary>
        bool HasCANopenConfig { get; set; }
    }

    /// <summary>
    /// CANopen settings of a master
    /// </summary>
    public interface ICANopenMasterConfiguration
    {
        int CANNumber { get; set; }

        int NodeID { get; set; }

        /// <summary>
        /// Bus speed of the master.
        /// </summary>
        int TransmissionRate { get; set; }

        CANBusOperatingMode OperatingMode { get; set; }

        bool HasValues { get; set; }
    }
}
