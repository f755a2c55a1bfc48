/*
 * Observable, fully settable description of a generic EtherCAT device holds identity and file
 * fields. Station address, sub-devices and previous address or port are each stored as a chosen
 * string beside a List<string> of choices. Two flags report sub-device availability and whether
 * the previous address is enabled.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Solnolia.Common.Hardware.EtherCAT.Generic.Model
{
    public interface IGenericEtherCATModel : INotifyPropertyChanged
    {
        string Name { get; set; }

        string Vendor { get; set; }

        string Description { get; set; }

        string ProductCode { get; set; }

        string Revision { get; set; }

        string Filename { get; set; }

        string Filesize { get; set; }

        string AssignedOn { get; set; }

        string StationAddress { get; set; }

        /// <summary>
        /// List&lt;string&gt; raises no change events itself, so edits made inside a list give no
        /// notification of their own.
        /// </summary>
        List<string> StationAddressList { get; set; }

        string SubDevice1 { get; set; }

        List<string> SubDevice1List { get; set; }

        string SubDevice2 { get; set; }

        List<string> SubDevice2List { get; set; }

        bool SubDevicesAvailable { get; set; }

        string DeviceId { get; set; }

        string PreviousAddress { get; set; }

        List<string> PreviousAddressList { get; set; }

        string PreviousPort { get; set; }

        List<string> PreviousPortList { get; set; }

        bool PreviousAddressEnabled { get; set; }
    }
}
