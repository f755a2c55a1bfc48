/*
 * Presents the setup data of one axis group as a single model. The outer class forwards most calls
 * to a nested compound model. That model routes each data item ID to the first sub-model that
 * lists it, and otherwise to a separate configuration model. The compound model owns the
 * controller adapter: it swaps the adapter in Configure when the connection parameters change, and
 * it queues online/offline requests for a background thread. The adapter's connection events
 * travel back to the outer class, which recomputes a virtual operating-state item and raises
 * PropertyChanged for "ConnectionState".
 */
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using JetDataItemUtilities = Solnolia.Common.Setup.JetDataItemUtilities;
using Solnolia.Motion.Setup.Model.DataItems;
using static Solnolia.Common.SpecialOptions;
using Solnolia.Motion.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BetaSwitches = Solnolia.Common.BetaSwitches;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;

namespace Solnolia.Motion.Setup.Model
{
	/// <summary>
	/// Class that implements ISetupDataModel provides data 
	/// for module setup for a physical Solnolia controller.
	/// </summary>
	public class AxisGroupSetupDataModel : ISetupDataModel, IJetDataItemInfoSource, INotifyPropertyChanged
	{
		/// <summary>
		/// Name of the group created in the constructor; the group spans every sub-model, so the
		/// IDs fetched from it below must exist in one of them.
		/// </summary>
		private const string AXIS_DATA_GROUP = "*AxisGroupData*";
		private readonly CompoundDataModel _dataModel;
		/// <summary>
		/// Raw state item from the motion controller; its ValueChanged event drives
		/// UpdateOperatingState.
		/// </summary>
		private readonly IJetDataItem<int> _mcOperatingState;
		private readonly IJetDataItemGroup _axisDataGroup;
		/// <summary>
		/// Virtual item that receives the derived single-bit state; this class only writes it.
		/// </summary>
		private readonly IJetDataItem<int> _operatingState;
		/// <summary>
		/// Changed only through IsSetupModeActive, where a change re-raises the connection
		/// notification.
		/// </summary>
		private bool _isSetupMode;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Builds the replacement type when the beta switch names one, else a plain instance.
		/// Failures are swallowed and fall back to the default. These include an unknown type name
		/// (Type.GetType returns null, so CreateInstance throws), a constructor exception, and a
		/// type that is not an AxisGroupSetupDataModel (the cast fails).
		/// </summary>
		public static AxisGroupSetupDataModel CreateAxisGroupDataModel()
		{
			try
			{
				string clazzName = BetaSwitches.GetString("MotionSetupAxisGroupDataModelClass");
				if (!string.IsNullOrEmpty(clazzName))
				{
					return (AxisGroupSetupDataModel)Activator.CreateInstance(Type.GetType(clazzName));
				}
			}
			catch (Exception)
			{
				// ignore
			}
			return new AxisGroupSetupDataModel();
		}

		public AxisGroupSetupDataModel()
		{
			_dataModel = new CompoundDataModel();

			// Each lookup below throws ArgumentException when no sub-model lists the ID, so
			// construction fails unless the sub-models provide all four items.
			_axisDataGroup = CreateGroup(AXIS_DATA_GROUP);
			_operatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("VIRT.OperatingState");
			_mcOperatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("MC019003");
			// Looked up only; the returned items are discarded.
			_axisDataGroup.GetDataItem("VIRT.MC.Version");
			_axisDataGroup.GetDataItem("VIRT.MC.Logger");

			// Subscribing first keeps the virtual state in step with later raw-state changes; the
			// direct call seeds it from the current connection state.
			_mcOperatingState.ValueChanged += OnOperatingStateChanged;
			UpdateOperatingState();

			// Fires for the current adapter, including one swapped in later by Configure, since
			// the compound model moves its handler along.
			_dataModel.ConnectionStateChanged += (sender, args) =>
			{
				OnConnectionStateChanged();
			};
		}

		/// <summary>
		/// Setting a new value re-runs the operating-state update and raises "ConnectionState" so
		/// bound views refresh; setting the same value does nothing.
		/// </summary>
		internal bool IsSetupModeActive
		{
			get { return _isSetupMode; }
			set
			{
				if (!Equals(_isSetupMode, value))
				{
					_isSetupMode = value;
					OnConnectionStateChanged();
				}
			}
		}

		private void TestOnAxisConfigurationChanged()
		{
		}

		/// <summary>
		/// Any exception from the update is dropped, and the finally block still raises the
		/// notification, so listeners hear of every connection change.
		/// </summary>
		private void OnConnectionStateChanged()
		{
			try
			{
				UpdateOperatingState();
			}
			catch (Exception)
			{
				// ignore
			}
			finally
			{
				NotifyPropertyChanged("ConnectionState");
			}
		}

		private T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
		{
			return _dataModel.GetValue<T>(itemInfo, online);
		}


		private void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
		{
			_dataModel.SetValue(itemInfo, value, online);
		}

		/// <summary>
		/// Reads each item with the CLR type its declared type maps to: int and double via the
		/// utility checks, then exact "bool" and "string". Results keep list order. Any failure,
		/// including an unknown type, is traced and rethrown. One bad item therefore discards every
		/// value already read in this call.
		/// </summary>
		public List<KeyValuePair<IJetDataItemInfo, object>> GetValues(List<IJetDataItemInfo> list, bool online)
		{
			List<KeyValuePair<IJetDataItemInfo, object>> valueList = new List<KeyValuePair<IJetDataItemInfo, object>>();

			foreach (IJetDataItemInfo itemInfo in list)
			{
				try
				{
					object value = null;

					if (JetDataItemUtilities.IsIntType(itemInfo))
					{
						value = GetValue<int>(itemInfo, online);
					}
					else if (JetDataItemUtilities.IsDoubleType(itemInfo))
					{
						value = GetValue<double>(itemInfo, online);
					}
					else if (itemInfo.Type.Equals("bool"))
					{
						value = GetValue<bool>(itemInfo, online);
					}
					else if (itemInfo.Type.Equals("string"))
					{
						value = GetValue<string>(itemInfo, online);
					}
					else
					{
						throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
					}

					valueList.Add(new KeyValuePair<IJetDataItemInfo, object>(itemInfo, value));
				}
				catch (Exception ex)
				{
					Trace.TraceInformation(ex.ToString());
					throw;
				}
			}

			return valueList;
		}

		/// <summary>
		/// Writes in list order and silently skips read-only items. Convert.ChangeType converts
		/// each value, so the string "12" becomes int 12 and the double 2.6 becomes int 3 (rounded,
		/// not truncated). A null value for an int, double or bool item throws
		/// InvalidCastException. An exception stops the loop, and items before it stay written.
		/// </summary>
		public void SetValues(List<KeyValuePair<IJetDataItemInfo, object>> list, bool online)
		{
			foreach (KeyValuePair<IJetDataItemInfo, object> pair in list)
			{
				IJetDataItemInfo itemInfo = pair.Key;
				if (!itemInfo.IsReadOnly)
				{
					object val = pair.Value;
					if (JetDataItemUtilities.IsIntType(itemInfo))
					{
						int value = (int)Convert.ChangeType(val, typeof(int));
						SetValue(itemInfo, value, online);
					}
					else if (JetDataItemUtilities.IsDoubleType(itemInfo))
					{
						double value = (double)Convert.ChangeType(val, typeof(double));
						SetValue(itemInfo, value, online);
					}
					else if (itemInfo.Type.Equals("bool"))
					{
						bool value = (bool)Convert.ChangeType(val, typeof(bool));
						SetValue(itemInfo, value, online);
					}
					else if (itemInfo.Type.Equals("string"))
					{
						string value = (string)Convert.ChangeType(val, typeof(string));
						SetValue(itemInfo, value, online);
					}
					else
					{
						throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
					}
				}
			}
		}

		public IJetModule JetModule
		{
			get { return AxisGroup; }
		}

		public void DumpDataItemInfo(FileInfo file)
		{
			_dataModel.DumpDataItemInfo(file);
		}

		public void RunDiagnostics(Func<string, bool> fct)
		{
			_dataModel.RunDiagnostics(fct);
		}


		private void OnOperatingStateChanged(object sender, ValueChangedEventArgs args)
		{
			UpdateOperatingState();
		}

		/// <summary>
		/// Turns the controller's state number n into the flag 1 &lt;&lt; n, so 0 gives 1 and 3
		/// gives 8. C# masks the shift count to its low five bits, so 32 gives 1 again. Any
		/// connection state other than Connected writes 0, meaning no flag is set.
		/// </summary>
		private void UpdateOperatingState()
		{
			MotionOperatingStates state;
			if (ConnectionState == JetConnectionState.Connected)
			{
				Trace.WriteLineIf(BetaSwitches.UNIT_TEST_DIAGNOSTICS, string.Format("--- OpState: {0} - IsOnline: {1}", _mcOperatingState.Value, _mcOperatingState.ConnectionState));
				state = (MotionOperatingStates)(1 << _mcOperatingState.Value);
			}
			else
			{
				state = 0;
			}
			_operatingState.Value = (int)state;
		}

		public void Configure(IController controller, IAxisGroup axisGroup)
		{
			// The short overload passes device id -1 and no motion-control context.
			Configure(controller, axisGroup, -1, null);
		}

		public void Configure(IController controller, IAxisGroup axisGroup, int deviceId, IMotionControlContext mcContext)
		{
			_dataModel.Configure(controller, axisGroup, deviceId, mcContext);
		}

		public IController Controller
		{
			get { return _dataModel.Controller; }
		}

		public IAxisGroup AxisGroup
		{
			get { return _dataModel.AxisGroup; }
		}

		public ApiReference GetApiReference()
		{
			return _dataModel.GetApiReference();
		}

		public void SetApiReference(ApiReference apiRef)
		{
			_dataModel.SetApiReference(apiRef);
		}

		public string Name
		{
			get { return _dataModel.Name; }
		}

		public void SetOnline(bool online)
		{
			_dataModel.SetOnline(online);
		}

		public bool Connected
		{
			get { return _dataModel.Connected; }
		}

		public JetConnectionState ConnectionState
		{
			get { return _dataModel.ConnectionState; }
		}

		public IJetDataItemGroup CreateGroup(string name)
		{
			return _dataModel.CreateGroup(name);
		}

		public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
		{
			return _dataModel.GetDataItemInfos();
		}

		public IJetDataItemInfo GetDataItemInfo(string jetID)
		{
			return _dataModel.GetDataItemInfo(jetID);
		}

		public T Read<T>(IJetDataItemInfo itemInfo)
		{
			return _dataModel.Read<T>(itemInfo);
		}

		public void Write<T>(IJetDataItemInfo itemInfo, T value)
		{
			_dataModel.Write(itemInfo, value);
		}

		protected void NotifyPropertyChanged(string name)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		//---------------------------------------------------------------------
		// INNER CLASS
		//---------------------------------------------------------------------
		private class CompoundDataModel
		{
			private const string SETTINGS_GROUP = "*Settings*";
			/// <summary>
			/// Placeholders used when no axis group is configured, or when the controller and
			/// module are not a connectable pair.
			/// </summary>
			private static readonly IAxisGroup NoAxisGroup = new DummyAxisGroup();
			private static readonly IJet32Adapter NoController = Jet32Dummy.Instance;
			/// <summary>
			/// Keeps SetOnline from capturing the adapter in the middle of a swap in Configure.
			/// </summary>
			private readonly object _syncLock = new object();
			/// <summary>
			/// Sub-models consulted in order; the first one listing an ID owns it. Index 0 also
			/// supplies the API reference.
			/// </summary>
			private readonly List<SetupDataModelBase> _modelList = new List<SetupDataModelBase>();
			private readonly OnlineOfflineManager _onOffMgr = new OnlineOfflineManager();

			/// <summary>
			/// Not in _modelList. Reached only as the fallback in GetValue/SetValue, and in
			/// Read/Write for IDs that ConfigDataItemInfo knows.
			/// </summary>
			private readonly AxisGroupConfigDataModel _configDataModel;
			private readonly MCAxisSetupDataModel _mcDataModel;
			private readonly IJetDataItem<int> _updateCycle;
			/// <summary>
			/// Current adapter; only Configure replaces it, and its event handler always moves with
			/// it.
			/// </summary>
			private IJet32Adapter _jet32MainController;

			public event EventHandler ConnectionStateChanged;

			/// <summary>
			/// Order matters here. The MC sub-model must be in the list before CreateGroup, because
			/// the settings group spans only models already added. The update-cycle item must exist
			/// before OnUpdateIntervalChanged reads it.
			/// </summary>
			public CompoundDataModel()
			{
				Name = "<no name>";

				_jet32MainController = NoController; // main connection
				_jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;

				// config model is not connected to a jet32 adapter
				_configDataModel = new AxisGroupConfigDataModel();

				_mcDataModel = AddModel(new MCAxisSetupDataModel(_configDataModel));

				IJetDataItemGroup settingsGroup = CreateGroup(SETTINGS_GROUP);
				_updateCycle = (IJetDataItem<int>)settingsGroup.GetDataItem("VIRT.Config.UpdateCycle");
				// Each change of the cycle item is pushed into the adapter at once; the direct
				// call below applies the initial value.
				_updateCycle.ValueChanged += (object sender, ValueChangedEventArgs args) =>
				{
					OnUpdateIntervalChanged();
				};
				OnUpdateIntervalChanged();
			}

			private T AddModel<T>(T model) where T : SetupDataModelBase
			{
				_modelList.Add(model);
				return model;
			}

			/// <summary>
			/// Relays the adapter's event with this model as sender.
			/// </summary>
			private void OnConnectionStateChanged(object sender, EventArgs eventArgs)
			{
				if (ConnectionStateChanged != null)
				{
					ConnectionStateChanged(this, new EventArgs());
				}
			}

			public JetConnectionState ConnectionState
			{
				get { return _jet32MainController.ConnectionState; }
			}

			private IJetModule JetModule
			{
				get { return AxisGroup; }
			}

			/// <summary>
			/// Applies the cycle value to whichever adapter is current; Configure repeats this
			/// because a swapped-in adapter does not carry the old setting.
			/// </summary>
			private void OnUpdateIntervalChanged()
			{
				int updateInterval = _updateCycle.Value;
				_jet32MainController.CyclicUpdate.UpdateInterval = updateInterval;
			}

			/// <summary>
			/// Reconfigures the config model, then notifies each sub-model in list order.
			/// </summary>
			internal void TestOnAxisConfigurationChanged(IController controller, IAxisGroup axis)
			{
				_configDataModel.Configure(controller, axis);
				foreach (SetupDataModelBase model in _modelList)
				{
					model.TestOnAxisConfigurationChanged();
				}
			}

			/// <summary>
			/// Searches each model's item infos by ID on every call. Returns null when no model
			/// lists the ID; callers treat that as a config item or as an error.
			/// </summary>
			private SetupDataModelBase GetModel(string itemID)
			{
				return _modelList.FirstOrDefault(model => model.GetDataItemInfos().Count(info => info.ID.Equals(itemID)) > 0);
			}

			public IController Controller { get; private set; }

			public IAxisGroup AxisGroup { get; private set; }

			public string Name { get; private set; }

			/// <summary>
			/// Replaces the adapter only when the needed connection parameters differ from the
			/// current ones. A null axis group becomes the placeholder, and Name becomes "module
			/// name (module type)". If the combination is not connectable, the placeholder's
			/// parameters are used and the controller's are never read.
			/// </summary>
			public void Configure(IController controller, IAxisGroup axisGroup, int deviceId, IMotionControlContext mcContext)
			{
				lock (_syncLock)
				{
					Controller = controller;
					AxisGroup = axisGroup ?? NoAxisGroup;
					Name = string.Format("{0} ({1})", JetModule.Name, JetModule.ModuleType);

					// Connecting as well as Connected counts, since only Disconnected is excluded.
					bool wasConnected = _jet32MainController.ConnectionState != JetConnectionState.Disconnected;
					bool mainConnectable = IsMainConnectable(controller, axisGroup);
					JetConnectionParam jetParam = mainConnectable ? controller.ConnectionParam : NoController.ConnectionParameter;
					if (!_jet32MainController.ConnectionParameter.Equals(jetParam))
					{
						// The old adapter is disconnected, unhooked and replaced, and the new one
						// is connected only if the old one was, so the online state survives the
						// swap.
						if (wasConnected)
						{
							_jet32MainController.Disconnect();
						}
						_jet32MainController.ConnectionStateChanged -= OnConnectionStateChanged;
						_jet32MainController = mainConnectable ? Jet32Adapter.Get(controller.ConnectionParam) : Jet32Dummy.Instance;
						_jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;
						if (wasConnected)
						{
							_jet32MainController.Connect();
						}
					}

					// Re-applied even when no swap happened.
					OnUpdateIntervalChanged();
				}
			}

			private bool IsMainConnectable(IController mainController, IJetModule module)
			{
				return MotionUtilities.IsValidCombination(mainController, module);
			}

			/// <summary>
			/// IDs that no sub-model lists fall back to the config model, which does not receive
			/// the online flag.
			/// </summary>
			public T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
			{
				SetupDataModelBase model = GetModel(itemInfo.ID);
				if (model != null)
				{
					return model.GetValue<T>(itemInfo, online);
				}

				return _configDataModel.GetValue<T>(itemInfo);
			}

			public void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
			{
				SetupDataModelBase model = GetModel(itemInfo.ID);
				if (model == null)
				{
					_configDataModel.SetValue(itemInfo, value);
				}
				else
				{
					model.SetValue(itemInfo, value, online);
				}
			}

			/// <summary>
			/// Takes the first sub-model's reference; SetApiReference gives every model the same
			/// one, so they agree after any set.
			/// </summary>
			public ApiReference GetApiReference()
			{
				return _modelList[0].ApiReference;
			}

			public void SetApiReference(ApiReference apiRef)
			{
				foreach (SetupDataModelBase model in _modelList)
				{
					model.ApiReference = apiRef;
				}
			}

			/// <summary>
			/// The adapter is captured under the lock, so the request goes to the adapter current
			/// at call time even if Configure swaps it meanwhile. The manager may run the request
			/// on another thread.
			/// </summary>
			public void SetOnline(bool online)
			{
				IJet32Adapter jet32;
				lock (_syncLock)
				{
					// capture current adapter
					jet32 = _jet32MainController;
				}
				_onOffMgr.SetOnline(jet32, online);
			}

			public bool Connected
			{
				get { return _jet32MainController.ConnectionState != JetConnectionState.Disconnected; }
			}

			/// <summary>
			/// Builds one sub-group per model under the same name. The combined group asks
			/// Connected each time, so it follows later adapter swaps.
			/// </summary>
			public IJetDataItemGroup CreateGroup(string name)
			{
				List<IJetDataItemGroup> groupList = new List<IJetDataItemGroup>();
				foreach (SetupDataModelBase model in _modelList)
				{
					IJetDataItemGroup group = model.CreateGroup(name);
					groupList.Add(group);
				}
				return new JetDataItemGroup(groupList,
					() => Connected);
			}

			/// <summary>
			/// The union removes infos listed by more than one model, by the infos' own equality;
			/// list order is not kept.
			/// </summary>
			public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
			{
				HashSet<IJetDataItemInfo> infos = new HashSet<IJetDataItemInfo>();

				foreach (SetupDataModelBase model in _modelList)
				{
					infos.UnionWith(model.GetDataItemInfos());
				}

				return infos;
			}

			/// <summary>
			/// Throws for IDs that no sub-model lists, including items known only to the config
			/// model.
			/// </summary>
			public IJetDataItemInfo GetDataItemInfo(string jetID)
			{
				SetupDataModelBase model = GetModel(jetID);
				if (model == null)
				{
					throw new ArgumentException("Invalid jetID: " + jetID);
				}
				return model.GetDataItemInfo(jetID);
			}

			private static bool IsConfigItem(string id)
			{
				return ConfigDataItemInfo.Exists(id);
			}

			/// <summary>
			/// Config items are checked first, so an ID known to both goes to the config model.
			/// Other IDs need an owning sub-model or throw.
			/// </summary>
			public T Read<T>(IJetDataItemInfo itemInfo)
			{
				if (IsConfigItem(itemInfo.ID))
				{
					return _configDataModel.GetValue<T>(itemInfo);
				}
				else
				{
					SetupDataModelBase model = GetModel(itemInfo.ID);
					if (model == null)
					{
						throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
					}
					return model.Read<T>(itemInfo);
				}
			}

			public void Write<T>(IJetDataItemInfo itemInfo, T value)
			{
				if (IsConfigItem(itemInfo.ID))
				{
					_configDataModel.SetValue(itemInfo, value);
				}
				else
				{
					SetupDataModelBase model = GetModel(itemInfo.ID);
					if (model == null)
					{
						throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
					}
					model.Write(itemInfo, value);
				}
			}

			/// <summary>
			/// StreamWriter on the path creates or overwrites the file; each model writes its dump
			/// in list order, and the writer is closed even if one fails.
			/// </summary>
			public void DumpDataItemInfo(FileInfo file)
			{
				using (StreamWriter writer = new StreamWriter(file.FullName))
				{
					foreach (SetupDataModelBase model in _modelList)
					{
						model.DumpDataItemInfo(writer);
					}
				}
			}

			public void RunDiagnostics(Func<string, bool> fct)
			{
				foreach (SetupDataModelBase model in _modelList)
				{
					model.RunDiagnostics(fct);
				}
			}

			//-----------------------------------------------------------------
			// INNER CLASS OnlineOfflineManager
			//-----------------------------------------------------------------
			private class OnlineOfflineManager
			{
				/// <summary>
				/// Pending requests, oldest first; accessed under a lock on this list, except for
				/// the emptiness check in PerformAction.
				/// </summary>
				private readonly List<OnlineOfflineAction> _queue = new List<OnlineOfflineAction>();
				/// <summary>
				/// Set while a worker drains the queue, null otherwise; the worker clears it
				/// itself.
				/// </summary>
				private Thread _executionThread;

				/// <summary>
				/// Coalesces requests per adapter. If the last pending request for the same adapter
				/// has the same direction, the new one is dropped and the method returns without
				/// waiting. If it has the opposite direction, it is removed and the new one
				/// appended. Example: pending [A online] plus a request for A offline gives [A
				/// offline], so A is never connected. A request the worker has already taken is no
				/// longer pending and is not cancelled.
				/// </summary>
				public void SetOnline(IJet32Adapter main, bool online)
				{
					var action = new OnlineOfflineAction(main, online);

					lock (_queue)
					{
						var existingAction = _queue.LastOrDefault(a => a.MainController == action.MainController);
						if (existingAction != null)
						{
							if (existingAction.Online == action.Online)
							{
								return;
							}
							_queue.Remove(existingAction);
						}
						_queue.Add(action);
					}

					ExecuteAction();

					// Without a message loop (e.g. in unit tests) the call must be synchronous.
					if (!Application.MessageLoop)
					{
						// Wait until the queued action has been performed
						try
						{
							// Waits up to the adapter's timeout for this action to finish. A
							// timeout or other failure of the wait is only traced, and the call
							// returns either way.
							SyncUtilities.WaitUntilTrue(() => action.Completed, main.ConnectionParameter.Timeout);
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex);
						}
					}
				}

				/// <summary>
				/// Executes using streamlined queue until all has processed.
				/// </summary>
				private void ExecuteAction()
				{
					// The unlocked test is a fast path; the re-test under the lock stops two
					// callers from starting two workers. No worker starts when the queue is empty.
					if (_executionThread == null)
					{
						lock (_queue)
						{
							if (_executionThread == null && _queue.Any())
							{
								_executionThread = new Thread(PerformAction)
								{
									Name = "AsyncOnlineOffline",
									IsBackground = true,
									Priority = ThreadPriority.AboveNormal
								};
								_executionThread.Start();
							}
						}
					}
				}

				/// <summary>
				/// Removes the head under the lock but executes it outside, so new requests can
				/// queue while a connect is in progress. Any exception ends the loop silently.
				/// </summary>
				private void PerformAction()
				{
					try
					{
						while (_queue.Any())
						{
							OnlineOfflineAction action;
							lock (_queue)
							{ //peek
								action = _queue.ElementAtOrDefault(0);
								if (action != null)
								{
									_queue.RemoveAt(0);
								}
							}

							if (action != null)
							{
								action.Execute();
							}
						}
					}
					catch
					{
						// ignore
					}
					finally
					{
						// Clearing the field and calling ExecuteAction again picks up any request
						// queued after the last empty check. That request would be missed
						// otherwise, because ExecuteAction skipped it while the field was still
						// set.
						lock (_queue)
						{
							_executionThread = null;
						}
						ExecuteAction();
					}
				}

				//-------------------------------------------------------------
				// INNER CLASS
				//-------------------------------------------------------------
				private class OnlineOfflineAction
				{
					private readonly IJet32Adapter _main;
					private readonly bool _online;

					public OnlineOfflineAction(IJet32Adapter main, bool online)
					{
						_main = main;
						_online = online;
						Completed = false;
					}

					public IJet32Adapter MainController
					{
						get { return _main; }
					}

					public bool Online
					{
						get { return _online; }
					}

					public bool Completed { get; private set; }

					/// <summary>
					/// Completed is set even when the connect or disconnect failed, because the Try
					/// methods swallow exceptions; a waiting SetOnline is released instead of
					/// timing out.
					/// </summary>
					public void Execute()
					{
						if (Online)
						{
							TryConnect(MainController);
						}
						else
						{
							TryDisconnect(MainController);
						}

						Completed = true;
					}

					private void TryConnect(IJet32Adapter jet32)
					{
						try
						{
							jet32.Connect();
						}
						catch
						{
							// ignore
						}
					}

					private void TryDisconnect(IJet32Adapter jet32)
					{
						try
						{
							jet32.Disconnect();
						}
						catch
						{
							// ignore
						}
					}
				}
			}

			//-----------------------------------------------------------------
			// INNER CLASS JetDataItemGroup
			//-----------------------------------------------------------------
			private class JetDataItemGroup : IJetDataItemGroup
			{
				/// <summary>
				/// One sub-group per sub-model, in model order. The list must not be empty, because
				/// CyclicUpdateEnabled and Name read index 0.
				/// </summary>
				private readonly List<IJetDataItemGroup> _groupList;
				/// <summary>
				/// Evaluated on each query, so the result tracks the model's current adapter.
				/// </summary>
				private readonly Func<bool> _isConnected;

				internal JetDataItemGroup(List<IJetDataItemGroup> groupList, Func<bool> isConnected)
				{
					_groupList = groupList;
					_isConnected = isConnected;
				}

				/// <summary>
				/// Returns the first sub-group listing the ID, or null.
				/// </summary>
				private IJetDataItemGroup GetGroup(string jetID)
				{
					return _groupList.FirstOrDefault(group => group.GetDataItemInfos().Count(info => info.ID.Equals(jetID)) > 0);
				}

				/// <summary>
				/// True only when the first sub-group has cyclic updates enabled and the model is
				/// connected right now.
				/// </summary>
				public bool IsCyclicUpdateActive
				{
					get { return CyclicUpdateEnabled && _isConnected(); }
				}

				public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
				{
					HashSet<IJetDataItemInfo> infos = new HashSet<IJetDataItemInfo>();

					foreach (IJetDataItemGroup group in _groupList)
					{
						infos.UnionWith(group.GetDataItemInfos());
					}

					return infos;
				}

				public IJetDataItemInfo GetDataItemInfo(string jetID)
				{
					IJetDataItemInfoSource group = GetGroup(jetID);
					if (group == null)
					{
						throw new ArgumentException("Invalid jetID: " + jetID);
					}
					return group.GetDataItemInfo(jetID);
				}

				public IJetDataItemBase GetDataItem(string jetID)
				{
					ISetupDataSource group = GetGroup(jetID);
					if (group == null)
					{
						throw new ArgumentException("Invalid jetID: " + jetID);
					}
					return group.GetDataItem(jetID);
				}

				/// <summary>
				/// Both IDs must belong to the same sub-group, so an indexed read cannot span
				/// sub-models. An index ID owned by group 0 with a data ID owned by group 1 throws.
				/// </summary>
				public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
				{
					IJetDataItemGroup group = GetGroup(dataJetID);
					if (group == null)
					{
						throw new ArgumentException("Invalid jetID: " + dataJetID);
					}
					if (GetGroup(indexJetID) != group)
					{
						throw new ArgumentException("Invalid jet ID or jet ID combination: " + indexJetID + ", " + dataJetID);
					}
					return group.GetIndexedValue<T>(indexJetID, dataJetID, idxFrom, idxTo);
				}

				public T GetValue<T>(string jetID)
				{
					ISetupDataSource group = GetGroup(jetID);
					if (group == null)
					{
						throw new ArgumentException("Invalid jetID: " + jetID);
					}
					return group.GetValue<T>(jetID);
				}

				public void SetValue<T>(string jetID, T value)
				{
					ISetupDataSource group = GetGroup(jetID);
					if (group == null)
					{
						throw new ArgumentException("Invalid jetID: " + jetID);
					}
					group.SetValue(jetID, value);
				}

				/// <summary>
				/// The getter reads only the first sub-group, while the setter writes all of them,
				/// so they agree after any set.
				/// </summary>
				public bool CyclicUpdateEnabled
				{
					get { return _groupList[0].CyclicUpdateEnabled; }
					set
					{
						foreach (IJetDataItemGroup group in _groupList)
						{
							group.CyclicUpdateEnabled = value;
						}
					}
				}

				public string Name
				{
					get { return _groupList[0].Name; }
				}

				/// <summary>
				/// Disposes the sub-groups in order; an exception stops the remaining ones.
				/// </summary>
				public void Dispose()
				{
					foreach (IJetDataItemGroup group in _groupList)
					{
						group.Dispose();
					}
				}

				public override string ToString()
				{
					return string.Format("JetUpdateItemGroup '{0}'", Name);
				}
			}
		}
	}
}
