/*
 * Builds the logger data sources offered for selection from a hardware configuration. Each data
 * source holds named object filters, each identified by a main ID and a sub ID.
 * CreateFromHardwareConfig produces three sources on channels 11, 12 and 13: MCX objects from the
 * name map, devices found under the main controller's bus masters, and EtherCAT or CANopen bus
 * nodes. Both the device scan and the bus-node scan recurse through gateway slaves. The resulting
 * list is wrapped in DataSourceViewModel instances, each copying its filters into AllObjects and
 * starting with an empty SelectedObjects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Logger;

namespace Solnolia.Motion.Setup.ViewModel.McxGlobal
{
	class McxLoggerConfigViewModel
	{
		private readonly ObservableCollection<DataSourceViewModel> _dataSourceItems = new ObservableCollection<DataSourceViewModel>();

		/// <summary>
		/// Wraps each data source in its own view model, keeping input order; the sequence is
		/// enumerated exactly once here.
		/// </summary>
		public McxLoggerConfigViewModel(IEnumerable<DataSource> dataSourceItems)
		{
			foreach (var ds in dataSourceItems)
				_dataSourceItems.Add(new DataSourceViewModel(ds));
		}

		public ObservableCollection<DataSourceViewModel> DataSourceItems => _dataSourceItems;

		public static McxLoggerConfigViewModel CreateFromHardwareConfig(IHardwareConfiguration hwConfig)
		{
			List<DataSource> src = new List<DataSource>();

			// Each name-map entry becomes a filter whose main ID is the key's class cast to int
			// and whose sub ID is the key's ID; a null name becomes an empty string.
			IEnumerable<ObjectFilter> mcxFilter = McxLoggerUtilities.NameMapProvider.GetHardwareConfigNameMap(hwConfig)
				.Select(kvp => new ObjectFilter(kvp.Value ?? "", (int)kvp.Key.Class, kvp.Key.ID));
			DataSource ds_mcx = new DataSource("Motion Control (MCX)", 11, mcxFilter);
			src.Add(ds_mcx);

			var busMasters = hwConfig.MainController.BusMasters.ToList();
			var deviceMap = GetDeviceMap(busMasters);
			var devfilters = new List<ObjectFilter>();
			foreach (var dev in deviceMap.Values)
			{
				// The label is the module type, then " - " and the user name if one is set, then
				// the device ID; for example, module type X with no user name and ID 5 gives "X
				// (DevID 5)".
				var dinfo = dev.ModuleType;
				if (!string.IsNullOrEmpty(dev.UserName))
					dinfo += " - " + dev.UserName;

				dinfo += $" (DevID {dev.DeviceID})";

				// Device filters use the device ID as main ID and always 0 as sub ID.
				devfilters.Add(new ObjectFilter(dinfo, dev.DeviceID, 0));
			}
			DataSource ds_dev = new DataSource("Device Manager (DevMgr)", 12, devfilters);
			src.Add(ds_dev);


			var bsfilters = GetBusNodes(busMasters);
			DataSource ds_bs = new DataSource("Bus Systems (BusSys)", 13, bsfilters);
			src.Add(ds_bs);

			McxLoggerConfigViewModel logConfig = new McxLoggerConfigViewModel(src);
			return logConfig;
		}

		/// <summary>
		/// Collects devices with a positive DeviceID from every slave of every bus master,
		/// descending into gateway slaves' own bus masters; a null input yields an empty map.
		/// Devices seen at one level go through Dictionary.Add, which throws ArgumentException on a
		/// repeated ID. Entries from a gateway's recursive scan are merged only when their ID is
		/// not yet present.
		/// </summary>
		private static IDictionary<int, IDevice> GetDeviceMap(IEnumerable<IBusMaster> busMasters)
		{
			Dictionary<int, IDevice> deviceMap = new Dictionary<int, IDevice>();
			if (null != busMasters)
			{
				var list = busMasters.ToList();
				foreach (var bm in list)
				{
					foreach (var sl in bm.Slaves)
					{
						foreach (var dev in sl.Devices)
						{
							// Devices with ID 0 or below are left out of the map.
							if(dev.DeviceID > 0)
								deviceMap.Add(dev.DeviceID, dev);
						}
						if (sl is IGateway gw)
						{
							var map = GetDeviceMap(gw.BusMasters);
							foreach (var kvp in map)
							{
								if (!deviceMap.ContainsKey(kvp.Key))
									deviceMap.Add(kvp.Key, kvp.Value);
							}
						}
					}
				}
			}

			return deviceMap;
		}

		/// <summary>
		/// Creates one filter per EtherCAT slave with a station address of zero or more and one per
		/// CANopen slave, in bus order. Nodes found under a gateway are appended right after that
		/// gateway slave's own entry; a null input yields an empty list.
		/// </summary>
		private static IEnumerable<ObjectFilter> GetBusNodes(IEnumerable<IBusMaster> busMasters)
		{
			List<ObjectFilter> filters = new List<ObjectFilter>();
			if (null != busMasters)
			{
				var list = busMasters.ToList();
				foreach (var bm in list)
				{
					foreach (var sl in bm.Slaves)
					{
						if (sl is IEtherCATModule ecatSlave && ecatSlave.HasStationAddress && ecatSlave.StationAddress >= 0)
						{
							var productinfo = ecatSlave.ProductName;
							if (!string.IsNullOrEmpty(ecatSlave.UserName))
								productinfo = ecatSlave.ProductName + " - " + ecatSlave.UserName;
							var nodeinfo = $"{productinfo} - (EtherCAT {ecatSlave.StationAddress})";
							// Main ID is 4 shifted left by 16 plus the bus master index, so index
							// 0 gives 0x40000 and index 1 gives 0x80000; the sub ID is the station
							// address.
							int mainID = 4 << (16 + bm.Index);
							filters.Add(new ObjectFilter(nodeinfo, mainID, ecatSlave.StationAddress));
						}
						else if (sl is ICANopenModule canSlave)
						{
							var productinfo = canSlave.ProductName;
							if (!string.IsNullOrEmpty(canSlave.UserName))
								productinfo = $"{canSlave.ProductName} ({canSlave.UserName}) - CanOpen {canSlave.CANopenSlaveConfig.NodeID}";
							// Main ID is 8 shifted left by 16 plus the bus master index, for
							// example index 2 gives 8 << 18 = 0x200000; the sub ID is the CANopen
							// node ID.
							int mainID = 8 << (16 + bm.Index);
							filters.Add(new ObjectFilter(productinfo, mainID, canSlave.CANopenSlaveConfig.NodeID));
						}

						if (sl is IGateway gw)
						{
							var foundFilters = GetBusNodes(gw.BusMasters).ToList();
							filters.AddRange(foundFilters);
						}
					}
				}
			}

			return filters;
		}

		/// <summary>
		/// Fixed sample instance with two hand-written sources, built once when the class is first
		/// initialized.
		/// </summary>
		public static McxLoggerConfigViewModel TEST_VIEW_MODEL = new McxLoggerConfigViewModel(new List<DataSource>
			{
				new DataSource("Motion Control MCX", 11, new List<ObjectFilter>()
					{
						new ObjectFilter("AX1_Test", 1, 1),
						new ObjectFilter("AX2_Test", 1, 2),
						new ObjectFilter("Tec_Test", 2, 1),
						new ObjectFilter("Geo_Test", 3, 1),
					}),
				new DataSource("Device Manager", 12, new List<ObjectFilter>()
					{
						new ObjectFilter("Device_A", 1, 1),
						new ObjectFilter("Device_B", 1, 2),
						new ObjectFilter("Device_C", 2, 1),
						new ObjectFilter("Device_D", 3, 1),
						new ObjectFilter("Device_E", 1, 1),
						new ObjectFilter("Device_F", 1, 2),
						new ObjectFilter("Device_G", 2, 1),
						new ObjectFilter("Device_H", 3, 1),
					}),
			});

		/// <summary>
		/// Immutable named object identified by a main ID and a sub ID.
		/// </summary>
		public class ObjectFilter
		{
			public ObjectFilter(string name, int mainID, int subID)
			{
				Name = name;
				MainID = mainID;
				SubID = subID;
			}

			public string Name { get; }
			public int MainID { get; }
			public int SubID { get; }

			public override string ToString() => Name;
		}

		/// <summary>
		/// Immutable named logger channel; Filter holds the given enumerable, which each
		/// DataSourceViewModel built from it enumerates again.
		/// </summary>
		public class DataSource
		{
			public DataSource(string name, int channel, IEnumerable<ObjectFilter> filterList)
			{
				Name = name;
				Channel = channel;
				Filter = filterList;
			}

			public string Name { get; }
			public int Channel { get; }
			public IEnumerable<ObjectFilter> Filter { get; }

			public override string ToString() => Name;
		}

		/// <summary>
		/// Selection state for one source: AllObjects is filled once from the source's filters, and
		/// nothing in this class adds to SelectedObjects.
		/// </summary>
		public class DataSourceViewModel
		{
			private readonly ObservableCollection<ObjectFilter> _allObjects = new ObservableCollection<ObjectFilter>();
			private readonly ObservableCollection<ObjectFilter> _selectedObjects = new ObservableCollection<ObjectFilter>();

			public DataSourceViewModel(DataSource dataSource)
			{
				DataSource = dataSource;
				foreach (var filter in dataSource.Filter)
					_allObjects.Add(filter);
			}

			public DataSource DataSource { get; }
			public ObservableCollection<ObjectFilter> AllObjects => _allObjects;
			public ObservableCollection<ObjectFilter> SelectedObjects => _selectedObjects;

			public override string ToString() => DataSource.Name;
		}

	}
}
