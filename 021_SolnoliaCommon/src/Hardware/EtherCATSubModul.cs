/*
 * Represents an EtherCAT submodule as an IEtherCATDevice, using only the values given to its
 * constructor: name, station address, product code, vendor ID, revision and submodule views. Every
 * other member keeps its default: Uid, ModuleIndex, DeviceID and ModuleIdent are 0, Slave is null,
 * IsSimulation is false, the strings are empty and HasStationAddress is true.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Solnolia.Common.DataTypes;
using RASClient.Contracts.Model;

namespace Solnolia.Common.Hardware
{
    [DebuggerDisplay("{Name}, Address: {StationAddress}, ProductCode: {ProductCode}, VendorId: {VendorId}")]
    public class EtherCATSubModul : IEtherCATDevice
    {
        public EtherCATSubModul(string name, int stationAddress, uint productCode, uint vendorId, uint revisionNo, IList<IECatSubModuleView> ecatSubModulViews)
        {
            Name = name;
            StationAddress = stationAddress;
            ProductCode = productCode;
            VendorId = vendorId;
            RevisionNo = revisionNo;
            ECatSubModulViews = ecatSubModulViews;
        }

        public string Name { get; }
        public int Uid { get; }
        /// <summary>
        /// Throws for every input, so any sort or comparison that relies on this method fails for
        /// these objects.
        /// </summary>
        public int CompareTo(IDevice other)
        {
            throw new System.NotSupportedException();
        }

        public uint VendorId { get; }
        public uint ProductCode { get; }
        public uint RevisionNo { get; }
        public IBusSlave Slave { get; }

        public string ModuleType { get; private set; } = "";

        public int ModuleIndex { get; }
        public int DeviceID { get; }
        public int StationAddress { get; }
        public bool IsSimulation { get; }

        public string ModuleFamily { get; } = "";
        public string UserName { get; } = "";
        public uint ModuleIdent { get; }
        public string STXSupportClass { get; } = "";
        public bool HasStationAddress { get; } = true;
        public IList<IECatSubModuleView> ECatSubModulViews { get; }

    }
}
