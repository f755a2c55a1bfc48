/*
 * Combines the setup data models that subclasses register through AddModel into one data source.
 * Each per-ID lookup goes to the first registered model whose item infos contain the ID, and bulk
 * operations (reset, API reference, group creation, dumping, diagnostics) go to every model in
 * registration order. JetDataItemGroup wraps the per-model groups from CreateGroup and routes each
 * ID in the same way. OnlineOfflineManager merges connect/disconnect requests per adapter pair and
 * runs them one after another on a single background thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Model
{
	internal abstract class CompoundDataModelBase
	{
		#region Event Handling

		public event EventHandler ConnectionStateChanged;

		/// <summary>
		/// The incoming sender and args are discarded; subscribers always get this compound model
		/// as sender and a new EventArgs.
		/// </summary>
		protected void OnConnectionStateChanged(object sender, EventArgs eventArgs)
		{
			if (ConnectionStateChanged != null)
				ConnectionStateChanged(this, new EventArgs());
		}

		#endregion Event Handling

		#region DataProvider Collection

		private readonly List<SetupDataModelBase> _modelList = new List<SetupDataModelBase>();

		/// <summary>
		/// Registration order matters, because GetModel, GetApiReference and CreateGroup all favour
		/// the earliest model added.
		/// </summary>
		protected T AddModel<T>(T model) where T : SetupDataModelBase
		{
			_modelList.Add(model);
			return model;
		}

		protected IEnumerable<SetupDataModelBase> Models => _modelList.AsReadOnly();

		protected SetupDataModelBase GetModel(string itemID)
		{
			// Each call re-reads every model's item infos until the first match, so the earliest
			// registered model wins a shared ID. It returns null when no model lists the ID.
			return Models.FirstOrDefault(model => model.GetDataItemInfos().Count(info => info.ID.Equals(itemID)) > 0);
		}

		#endregion DataProvider Collection

		#region Online / Offline Support

		protected class OnlineOfflineManager
		{
			#region Online / Offline Support

			private readonly List<OnlineOfflineAction> _queue = new List<OnlineOfflineAction>();
			private Thread _executionThread;
			private OnlineOfflineAction _lastAction;

			/// <summary>
			/// Requests are merged per (main, device) pair, compared by reference, against the
			/// newest queued entry only. For example, if the queue holds (A,B,offline) and
			/// (A,B,online) arrives, the offline entry is removed and the online one is queued. A
			/// second (A,B,online) is then ignored. Actions already taken by the worker thread are
			/// not affected.
			/// </summary>
			public void SetOnline(IJet32Adapter main, IJet32Adapter device, bool online)
			{
				var action = new OnlineOfflineAction(main, device, online);

				lock (_queue)
				{
					// check if an online/offline operation for same connection(s) was already scheduled
					// -> ignore the new request or replace the scheduled one
					var last = _queue.LastOrDefault(a => (a.MainController == action.MainController)
						&& (a.DeviceController == action.DeviceController));
					if (last != null)
					{
						if (last.Online == action.Online)
							return;
						else
							_queue.Remove(last);
					}

					// enqueue action
					_queue.Add(action);
				}

				// start execution thread
				ExecuteAction();
			}

			/// <summary>
			/// The unlocked check is a quick exit, and the check is repeated under the lock so at
			/// most one worker is started. No thread starts while the queue is empty.
			/// </summary>
			private void ExecuteAction()
			{
				if (_executionThread == null)
				{
					lock (_queue)
					{
						if (_executionThread == null && _queue.Any())
						{
							_executionThread = new Thread(PerformAction);
							_executionThread.Name = "AsyncOnlineOffline";
							_executionThread.IsBackground = true;
							_executionThread.Priority = ThreadPriority.Normal;
							_executionThread.Start();
						}
					}
				}
			}

			/// <summary>
			/// Takes actions out in FIFO order, one at a time under the lock. Going online is
			/// delayed by 300 ms. Before the next action runs, it waits for the previous one to
			/// report Completed, up to the device adapter's timeout. A timeout or other exception
			/// is only traced, and the action runs anyway.
			/// </summary>
			private void PerformAction()
			{
				try
				{
					while (_queue.Any())
					{
						// obtain action from queue
						OnlineOfflineAction action = null;
						lock (_queue)
						{
							action = _queue.ElementAtOrDefault(0);
							if (action != null)
								_queue.RemoveAt(0);
						}

						if (action != null)
						{
							// We need to introduce a short delay before going back online.
							// Otherwise all our stuff will fail.
							if (action.Online)
								Thread.Sleep(300);

							// wait for the previous action to be over
							if ((_lastAction != null) && !Application.MessageLoop)
							{
								// The start time is used only for the trace line that reports how
								// many milliseconds the wait took.
								var stopw = DateTime.Now;

								try
								{
									// Wait up to the connection timeout to complete the previous action
									SyncUtilities.WaitUntilTrue(() => _lastAction.Completed, _lastAction.DeviceController.ConnectionParameter.Timeout);
								}
								catch (Exception ex)
								{
									Trace.WriteLine(ex);
								}
								Trace.WriteLine(string.Format("CompoundDataModelBase.OnlineOfflineManager:  --> {0}  ###  {1}",
									_lastAction.Online ? "wait for online" : "wait for offline",
									DateTime.Now.Subtract(stopw).TotalMilliseconds));
							}

							// Remember the last performed action
							_lastAction = action;

							// Perform the action
							action.Execute();
						}
					}
				}
				catch
				{
				}
				finally
				{
					// The thread field is cleared before ExecuteAction is called again. A request
					// queued after the loop ended, while SetOnline still saw a running thread,
					// therefore gets a new worker.
					lock (_queue)
					{
						_executionThread = null;
					}

					ExecuteAction();
				}
			}

			/// <summary>
			/// One queued request for an adapter pair and a direction. Completed becomes true when
			/// Execute returns, even if connecting or disconnecting threw, because those exceptions
			/// are swallowed.
			/// </summary>
			private class OnlineOfflineAction
			{
				private readonly IJet32Adapter _main = null;
				private readonly IJet32Adapter _device = null;
				private readonly bool _online;

				public OnlineOfflineAction(IJet32Adapter main, IJet32Adapter device, bool online)
				{
					_main = main;
					_device = device;
					_online = online;
					Completed = false;
				}

				#region Components

				public IJet32Adapter MainController => _main;
				public IJet32Adapter DeviceController => _device;

				public bool Online => _online;
				public bool Completed { get; private set; }

				#endregion Components

				public void Execute()
				{
					// The main adapter is handled before the device adapter. The device step is
					// skipped when both are the same instance, so that one adapter is not
					// connected or disconnected twice.
					if (Online)
					{
						TryConnect(MainController);

						if (!ReferenceEquals(DeviceController, MainController))
							TryConnect(DeviceController);
					}
					else
					{
						TryDisconnect(MainController);

						if (!ReferenceEquals(DeviceController, MainController))
							TryDisconnect(DeviceController);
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
						// intentionally left empty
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
						// intentionally left empty
					}
				}
			}

			#endregion Online / Offline Support
		}

		/// <summary>
		/// Combined view over one subgroup per model, routing each ID to the first subgroup that
		/// lists it. _isConnected is evaluated on every IsCyclicUpdateActive read, so it reflects
		/// the live state.
		/// </summary>
		protected class JetDataItemGroup : IJetDataItemGroup
		{
			#region Construction

			private readonly List<IJetDataItemGroup> _groupList;
			private readonly Func<bool> _isConnected;

			internal JetDataItemGroup(List<IJetDataItemGroup> groupList, Func<bool> isConnected)
			{
				_groupList = groupList;
				_isConnected = isConnected;
			}

			#endregion Construction

			#region DataItem Collection

			private IJetDataItemGroup GetGroup(string jetID)
			{
				return _groupList.FirstOrDefault(group => group.GetDataItemInfos().Count(info => info.ID.Equals(jetID)) > 0);
			}

			#endregion DataItem Collection

			#region ISetupDataSourceInfo

			/// <summary>
			/// Only the first subgroup's flag is read, combined with the current connection state.
			/// </summary>
			public bool IsCyclicUpdateActive => CyclicUpdateEnabled && _isConnected();

			public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
			{
				// The HashSet collapses infos that appear in more than one subgroup into one
				// entry.
				HashSet<IJetDataItemInfo> groupList = new HashSet<IJetDataItemInfo>();

				foreach (IJetDataItemGroup group in _groupList)
				{
					groupList.UnionWith(group.GetDataItemInfos());
				}

				return groupList;
			}

			public IJetDataItemInfo GetDataItemInfo(string jetID)
			{
				IJetDataItemGroup group = GetGroup(jetID);
				if (group == null)
					throw new ArgumentException("Invalid jetID: " + jetID);
				else
					return group.GetDataItemInfo(jetID);
			}

			#endregion ISetupDataSourceInfo

			#region ISetupDataSource

			public IJetDataItemBase GetDataItem(string jetID)
			{
				IJetDataItemGroup group = GetGroup(jetID);

				if (group == null)
					throw new ArgumentException("Invalid jetID: " + jetID);
				else
					return group.GetDataItem(jetID);
			}

			/// <summary>
			/// The index ID and the data ID must resolve to the same subgroup instance; otherwise
			/// an ArgumentException is thrown.
			/// </summary>
			public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
			{
				IJetDataItemGroup group = GetGroup(dataJetID);

				if (group == null)
					throw new ArgumentException("Invalid jetID: " + dataJetID);
				else if (!ReferenceEquals(GetGroup(indexJetID), group))
					throw new ArgumentException("Invalid jet ID or jet ID combination: " + indexJetID + ", " + dataJetID);
				else
					return group.GetIndexedValue<T>(indexJetID, dataJetID, idxFrom, idxTo);
			}

			public T GetValue<T>(string jetID)
			{
				ISetupDataSource src = GetGroup(jetID);
				if (src == null)
					throw new ArgumentException("Invalid jetID: " + jetID);
				else
					return src.GetValue<T>(jetID);
			}

			public void SetValue<T>(string jetID, T value)
			{
				ISetupDataSource src = GetGroup(jetID);
				if (src == null)
					throw new ArgumentException("Invalid jetID: " + jetID);
				else
					src.SetValue<T>(jetID, value);
			}

			#endregion ISetupDataSource

			#region IJetDataItemGroup

			#region Attributes

			/// <summary>
			/// The getter reads only the first subgroup, while the setter writes to all of them.
			/// With no subgroups, the getter and Name throw on the list index.
			/// </summary>
			public bool CyclicUpdateEnabled
			{
				get
				{
					return _groupList[0].CyclicUpdateEnabled;
				}
				set
				{
					foreach (IJetDataItemGroup group in _groupList)
						group.CyclicUpdateEnabled = value;
				}
			}

			public string Name => _groupList[0].Name;

			#endregion Attributes

			#endregion IJetDataItemGroup

			#region IDisposable

			/// <summary>
			/// Disposing the combined group disposes every subgroup it wraps.
			/// </summary>
			public void Dispose()
			{
				foreach (IJetDataItemGroup group in _groupList)
					group.Dispose();
			}

			#endregion IDisposable

			#region String Representation

			public override string ToString()
			{
				return $"JetUpdateItemGroup '{Name}'";
			}

			#endregion String Representation
		}

		#endregion Online / Offline Support
		/// <summary>
		/// Read lazily by every group made in CreateGroup, through the delegate passed there.
		/// </summary>
		public abstract bool Connected { get; }

		protected CompoundDataModelBase()
		{
			Name = "<no name>";
		}

		public string Name { get; protected set; }

		public void ResetToDefaultValues()
		{
			foreach (SetupDataModelBase model in Models)
				model.ResetToDefaultValues();
		}

		public ApiReference GetApiReference()
		{
			return Models.Select(m => m.ApiReference).FirstOrDefault();
		}

		public void SetApiReference(ApiReference apiRef)
		{
			foreach (SetupDataModelBase model in Models)
				model.ApiReference = apiRef;
		}

		/// <summary>
		/// Creates one subgroup per model in registration order, so the first subgroup, which
		/// supplies Name and CyclicUpdateEnabled, comes from the first model.
		/// </summary>
		public IJetDataItemGroup CreateGroup(string name)
		{
			var groupList = new List<IJetDataItemGroup>();
			foreach (SetupDataModelBase model in Models)
			{
				IJetDataItemGroup grp = model.CreateGroup(name);
				groupList.Add(grp);
			}			
			return new JetDataItemGroup(groupList, () => Connected);
		}

		public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
		{
			HashSet<IJetDataItemInfo> infoCollection = new HashSet<IJetDataItemInfo>();
			foreach (SetupDataModelBase model in Models)
			{
				infoCollection.UnionWith(model.GetDataItemInfos());
			}
			return infoCollection;
		}

		/// <summary>
		/// Throws ArgumentException when no registered model lists the ID.
		/// </summary>
		public IJetDataItemInfo GetDataItemInfo(string jetID)
		{
			SetupDataModelBase model = GetModel(jetID);
			if (model == null)
				throw new ArgumentException("Invalid jetID: " + jetID);
			else
				return model.GetDataItemInfo(jetID);
		}

		/// <summary>
		/// Creates or overwrites the file. All models write through the same writer in registration
		/// order.
		/// </summary>
		public void DumpDataItemInfo(FileInfo file)
		{
			using (StreamWriter writer = new StreamWriter(file.FullName))
			{
				foreach (SetupDataModelBase model in _modelList)
					model.DumpDataItemInfo(writer);
			}
		}

		/// <summary>
		/// The same callback is passed to each model in turn.
		/// </summary>
		public void RunDiagnostics(Func<string,bool> fct)
		{
			foreach (var model in _modelList)
				model.RunDiagnostics(fct);
		}
	}
}
