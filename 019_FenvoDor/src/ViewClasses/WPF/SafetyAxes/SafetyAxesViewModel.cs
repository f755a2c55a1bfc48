/*
 * Keeps one SafetyAxis row for each axis below an EtherCAT node and lets the user assign those
 * axes to a safety controller node. The list is filled once from the node's children. After that
 * it follows hardware-configuration events for added and deleted nodes. A change to a row's
 * Assigned is written to the controller's SafetyAxesList, copied to rows with the same station
 * address, and reported through the project-modified command. A SafetyAxesList change reported by
 * the EtherCAT node recomputes which rows may be toggled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.WPF;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses.WPF.SafetyAxes
{
	public class SafetyAxesViewModel : INotifyPropertyChanged
	{
		private readonly HardwareNode _etherCATNode;
		private readonly HardwareNode _hwNodeSafetyController;
		private readonly HardwareConfiguration _hwConfig;
		private readonly ActionCommand _setProjectModifiedCommand;
		private ObservableCollection<SafetyAxis> _safetyAxes = new ObservableCollection<SafetyAxis>();
		/// <summary>
		/// Maps the UID of a multi-axis module to the UIDs of its child axes, which are the UIDs
		/// stored in the rows.
		/// </summary>
		private readonly Dictionary<int, List<int>> _multipleAxesUIDs = new Dictionary<int, List<int>>();
		/// <summary>
		/// Lock that WPF takes when it reads the collection, so that changes made off the UI thread
		/// can be shown.
		/// </summary>
		private readonly object _syncRoot = new object();
		/// <summary>
		/// Set while SyncMultipleAxes runs, so the Assigned changes it makes do not start another
		/// sync from the nested handler.
		/// </summary>
		private volatile bool _syncInProgress;

		public SafetyAxesViewModel(HardwareNode etherCATNode, HardwareNode hwNodeSafetyController, HardwareConfiguration hwConfig, ActionCommand setProjectModifiedCommand)
		{
			_etherCATNode = etherCATNode;
			_hwNodeSafetyController = hwNodeSafetyController;
			_hwConfig = hwConfig;
			_setProjectModifiedCommand = setProjectModifiedCommand;

			// Although the handler is named after the controller, it is attached to the EtherCAT
			// node's PropertyChanged. The handler's sender check filters which events count.
			_etherCATNode.PropertyChanged += HwNodeSafetyControllerOnPropertyChanged;

			hwConfig.HardwareConfigChangedExternal += HwConfigOnHardwareConfigChanged;

			BindingOperations.EnableCollectionSynchronization(_safetyAxes, _syncRoot);

			FillValues();
		}

		private void HwConfigOnHardwareConfigChanged(object sender, EventArgsHardwareConfigurationChanged eventargs)
		{
			if (eventargs.Property == "NodeDeleted")
			{
				// A deleted multi-axis module removes each child axis. Its entry is removed from
				// _multipleAxesUIDs, so the same UID can be added again.
				if (_multipleAxesUIDs.TryGetValue(eventargs.NodeUID, out var uids))
				{
					foreach (var uid in uids)
					{
						RemoveSafetyAxis(uid);
					}
					_multipleAxesUIDs.Remove(eventargs.NodeUID);
				}
				else
				{
					// Any other deleted node is treated as a single axis. If no row has its UID,
					// nothing happens.
					RemoveSafetyAxis(eventargs.NodeUID);
				}
			}
			else if (eventargs.Property == "NodeAdded")
			{
				// Only direct children of the EtherCAT node are searched. A child becomes rows if
				// it has a key or multi-axis parameters, and AddSafetyAxis may still skip it.
				foreach (var hwElement in _etherCATNode.ArrChildNodes)
				{
					if (hwElement.UID == eventargs.NodeUID)
					{
						if (!string.IsNullOrEmpty(hwElement.Key) || hwElement.MultipleAxisParameters.HasValues())
						{
							AddSafetyAxis(hwElement);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only the first row with a matching UID is removed. The SafetyAxes notification is raised
		/// only if a row was found.
		/// </summary>
		private void RemoveSafetyAxis(int nUID)
		{
			SafetyAxis axisToDelete = null;
			foreach (var safetyAxis in _safetyAxes)
			{
				if (safetyAxis.UID == nUID)
				{
					axisToDelete = safetyAxis;
					break;
				}
			}

			if (axisToDelete != null)
			{
				_safetyAxes.Remove(axisToDelete);

				OnPropertyChanged(nameof(SafetyAxes));
			}
		}

		/// <summary>
		/// Recomputes only AssignedEnabled, never Assigned. This covers each keyed child and each
		/// child axis of multi-axis modules. Rows are matched by name, and names without a row are
		/// skipped.
		/// </summary>
		private void HwNodeSafetyControllerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(HardwareNode.SafetyAxesList) && sender != _hwNodeSafetyController)
			{
				foreach (var hwNode in _etherCATNode.ArrChildNodes)
				{
					if (!string.IsNullOrEmpty(hwNode.Key))
					{
						var assignedState = CheckAxisAssignment(hwNode.Key);
						var safetyAxis = _safetyAxes.FirstOrDefault(axis => axis.Name == hwNode.Key);
						if (safetyAxis != null)
						{
							safetyAxis.AssignedEnabled = assignedState.Item2;
						}
					}
					else if (hwNode.MultipleAxisParameters.HasValues())
					{
						foreach (var hwAxisNode in hwNode.ArrChildNodes)
						{
							var assignedState = CheckAxisAssignment(hwAxisNode.Key);
							var safetyAxis = _safetyAxes.FirstOrDefault(axis => axis.Name == hwAxisNode.Key);
							if (safetyAxis != null)
							{
								safetyAxis.AssignedEnabled = assignedState.Item2;
							}
						}
					}
				}
			}
		}

		private void FillValues()
		{
			foreach (var hwNode in _etherCATNode.ArrChildNodes)
			{
				AddSafetyAxis(hwNode);
			}

			OnPropertyChanged(nameof(SafetyAxes));
		}

		/// <summary>
		/// Adds one row for a keyed node, or one row for each child axis of a multi-axis module. A
		/// module that the hardware data marks as not a safety slave returns before anything is
		/// recorded. A module missing from the hardware data is still added.
		/// </summary>
		private void AddSafetyAxis(HardwareNode hwNode)
		{
			var key = hwNode.Key;
			var uid = hwNode.UID;

			var hasMultipleAxes = hwNode.MultipleAxisParameters.HasValues();
			var cnt = hasMultipleAxes ? hwNode.ArrChildNodes.Count : 1;
			var uids = new List<int>();
			var hardwareModuleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(hwNode.ID);
			if (hardwareModuleData != null && !hardwareModuleData.SafetySlave)
			{
				return;
			}

			if (hasMultipleAxes)
			{
				// Dictionary.Add throws on a module UID that is already present.
				_multipleAxesUIDs.Add(uid, uids);
			}
			for (int i = 0; i < cnt; i++)
			{
				if (hasMultipleAxes)
				{
					key = hwNode.ArrChildNodes[i].Key;
					uid = hwNode.ArrChildNodes[i].UID;
					uids.Add(uid);
				}

				// A node or child axis without a key gets no row, though a child's UID is still
				// recorded for its module.
				if (!string.IsNullOrEmpty(key))
				{
					var safetyAxis = new SafetyAxis();
					safetyAxis.PropertyChanged += SafetyAxisOnPropertyChanged;
					var axisData = _hwConfig.FindAxis(key);
					safetyAxis.Name = key;
					safetyAxis.AxisType = axisData.AxisType;
					safetyAxis.UID = uid;
					// A negative slave number shows "---". Otherwise the text is the slave number
					// plus 999, so slave 1 gives "1000".
					safetyAxis.StationAddress = axisData.SlaveNumber < 0 ? "---" : Convert.ToString(axisData.SlaveNumber + 999);
					var assignedState = CheckAxisAssignment(key);
					safetyAxis.Assigned = assignedState.Item1;
					safetyAxis.AssignedEnabled = assignedState.Item2;
					_safetyAxes.Add(safetyAxis);
				}
			}
		}

		/// <summary>
		/// Item1 is true when the controller already lists the axis. Item2 is false when any other
		/// child of the EtherCAT node lists it, so only axes no other node holds can be toggled.
		/// Names are compared exactly, with case.
		/// </summary>
		private Tuple<bool, bool> CheckAxisAssignment(string strAxisName)
		{
			var isMemberOfController = false;
			foreach (var safetyAxis in _hwNodeSafetyController.SafetyAxesList)
			{
				if (safetyAxis == strAxisName)
				{
					isMemberOfController = true;
					break;
				}
			}
			var togglable = true;
			foreach (var hwNode in _etherCATNode.ArrChildNodes)
			{
				if (hwNode != _hwNodeSafetyController && hwNode.SafetyAxesList.Contains(strAxisName))
				{
					togglable = false;
					break;
				}
			}

			return new Tuple<bool, bool>(isMemberOfController, togglable);
		}

		/// <summary>
		/// Only Assigned changes are handled. The controller list is changed only when it disagrees
		/// with the row. If it already agrees, there is no sync and no modified notice.
		/// </summary>
		private void SafetyAxisOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(SafetyAxis.Assigned))
			{
				if (sender is SafetyAxis safetyAxis)
				{
					var toggled = false;
					if (safetyAxis.Assigned)
					{
						if (!_hwNodeSafetyController.SafetyAxesList.Contains(safetyAxis.Name))
						{
							_hwNodeSafetyController.AddSafetyAxis(safetyAxis.Name, _etherCATNode);
							toggled = true;
						}
					}
					else
					{
						if (_hwNodeSafetyController.SafetyAxesList.Contains(safetyAxis.Name))
						{
							_hwNodeSafetyController.RemoveSafetyAxis(safetyAxis.Name, _etherCATNode);
							toggled = true;
						}
					}

					if (toggled)
					{
						// Rows changed by SyncMultipleAxes run this handler again. The flag keeps
						// them from syncing in turn, but each still updates the controller and
						// fires the modified command.
						if (!_syncInProgress)
						{
							_syncInProgress = true;
							SyncMultipleAxes(safetyAxis);
							_syncInProgress = false;
						}
						_setProjectModifiedCommand.Execute(null);
					}
				}
			}
		}

		private void SyncMultipleAxes(SafetyAxis safetyAxis)
		{
			foreach (var otherSafetyAxis in _safetyAxes)
			{
				// Axes that share a station address are the same device, so they are always
				// switched together; the placeholder "---" of negative slave numbers names no device.
				if (otherSafetyAxis != safetyAxis && safetyAxis.StationAddress != "---" && otherSafetyAxis.StationAddress == safetyAxis.StationAddress && otherSafetyAxis.Assigned != safetyAxis.Assigned)
				{
					otherSafetyAxis.Assigned = safetyAxis.Assigned;
				}
			}
		}

		public ObservableCollection<SafetyAxis> SafetyAxes
		{
			get => _safetyAxes;
			set
			{
				_safetyAxes = value;
				OnPropertyChanged(nameof(SafetyAxes));
			}
		}

		/// <summary>
		/// Column header texts, read from the resources on each access.
		/// </summary>
		public string HeaderAssigned => Resources.HeaderAssigned;
		public string HeaderName => Resources.HeaderName;
		public string HeaderAxisType => Resources.HeaderAxisType;
		public string HeaderStationAddress => Resources.HeaderStationAddress;

		#region INotifyPropertyChanged
		[method: SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Implements INotifyPropertyChanged")]
		public event PropertyChangedEventHandler PropertyChanged;

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Sinnvoller Methodenname")]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
