/*
 * Lists the EtherCAT states a device can report, plus client-side conditions, each with display
 * text in its Description attribute.
 */
using System.ComponentModel;

namespace RASClient.Contracts.Enums
{
    public enum StateOfEtherCat
    {
        [Description("Not Started")]
        [Browsable(true)]
        None = 0,

        [Description("Init")]
        [Browsable(true)]
        Init = 1,

        [Description("Pre-operational")]
        [Browsable(true)]
        PreOperational = 2,

        [Description("Safe-operational")]
        [Browsable(true)]
        SafeOperational = 4,

        [Description("Operational")]
        [Browsable(true)]
        Operational = 8,

        [Description("Bootstrap")]
        [Browsable(true)]
        Bootstrap = 0x10,

        /// <summary>
        /// The entries from here down are marked not browsable, unlike the bus states above them.
        /// </summary>
        [Description("Not available")]
        [Browsable(false)]
        Unknown = 0xFF,

        /// <summary>
        /// Values from 0x100 up exceed one byte, so they stay apart from the byte-sized states and
        /// from Unknown.
        /// </summary>
        [Description("Device not found")]
        [Browsable(false)]
        RasDeviceNotFound = 0x100,

        [Description("No sub device")]
        [Browsable(false)]
        NoSubdevice = 0x101,

        [Description("No EtherCAT device")]
        [Browsable(false)]
        NonEtherCatDevice = 0x102
    }
}
