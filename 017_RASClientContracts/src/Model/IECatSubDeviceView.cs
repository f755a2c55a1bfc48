/*
 * Describes one EtherCAT sub-device for display, with identity, state and counters, and raises
 * change notifications. ChildDevices lets views nest into a tree.
 */
using System.Collections.Generic;
using System.ComponentModel;

using RASClient.Contracts.Enums;

namespace RASClient.Contracts.Model
{
    public interface IECatSubDeviceView : INotifyPropertyChanged
    {
        string Name { get; set; }

        int ModuleCode { get; set; }

        int StationAddress { get; set; }

        uint VendorId { get; set; }

        uint ProductCode { get; set; }

        uint RevisionNo { get; set; }

        StateOfEtherCat State { get; set; }

        string Notes { get; set; }

        uint WKC { get; set; }

        int CRC { get; set; }

        bool IsAxis { get; set; }

        IList<IECatSubModuleView> SubModules { get; set; }

        IList<IECatSubDeviceView> ChildDevices { get; set; }

        /// <summary>
        /// IsEqual, Assign and the two Duplicate methods let callers compare with another view,
        /// copy from it, and take new lists of its children and sub-modules.
        /// </summary>
        bool IsEqual(IECatSubDeviceView source);

        void Assign(IECatSubDeviceView source);

        IList<IECatSubDeviceView> DuplicateChildDevices();

        IList<IECatSubModuleView> DuplicateSubModules();
    }
}
