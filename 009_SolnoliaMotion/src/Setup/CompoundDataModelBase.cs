using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Setup;
using Solnolia.Motion.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Combines several setup data models, added by derived classes through AddModel, into one
    /// view: calls such as reset, API reference, diagnostics and group creation fan out to every
    /// model, while lookups by item ID go to the first model that owns the ID.
    /// </summary>
    internal abstract class CompoundDataModelBase
    {
        /// <summary>
        /// Raised by OnConnectionStateChanged, which derived classes can hook to their own
        /// connection events.
        /// </summary>
        public event EventHandler ConnectionStateChanged;

        protected CompoundDataModelBase()
        {
            Name = "<no name>";
        }

        public string Name
        {
            get;
            protected set;
        }

        public abstract bool Connected
        {
            get;
        }

        /// <summary>
        /// Ignores the incoming sender and arguments and always raises the event with this object
        /// as sender and a fresh EventArgs.
        /// </summary>
        protected void OnConnectionStateChanged(object sender, EventArgs eventArgs)
        {
            if (ConnectionStateChanged != null)
            {
                ConnectionStateChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// Keeps models in the order they were added; lookups by ID depend on that order.
        /// </summary>
        private readonly List<SetupDataModelBase> _modelList = new List<SetupDataModelBase>();

        protected T AddModel<T>(T model)
            where T : SetupDataModelBase
        {
            _modelList.Add(model);
            return model;
        }

        protected IEnumerable<SetupDataModelBase> Models
        {
            get { return _modelList.AsReadOnly(); }
        }

        /// <summary>
        /// Returns the first model, in add order, that lists an info whose ID equals itemID, or
        /// null if none does; if two models share an ID, the earlier one wins.
        /// </summary>
        protected SetupDataModelBase GetModel(string itemID)
        {
            var model = Models.FirstOrDefault(m => m.GetDataItemInfos().Count(info => info.ID.Equals(itemID)) > 0);
            return model;
        }


        public void ResetToDefaultValues()
        {
            foreach (var model in Models)
            {
                model.ResetToDefaultValues();
            }
        }


        /// <summary>
        /// Reads only the first model's reference, on the assumption that SetApiReference keeps all
        /// models in step; with no models this returns the default value.
        /// </summary>
        public ApiReference GetApiReference()
        {
            var apiRef = Models
                .Select(m => m.ApiReference)
                .FirstOrDefault();
            return apiRef;
        }
        public void SetApiReference(ApiReference apiRef)
        {
            foreach (var model in Models)
            {
                model.ApiReference = apiRef;
            }
        }

        /// <summary>
        /// Builds one sub-group per model, in model order, and wraps them so callers see a single
        /// group; the Connected check is passed as a lambda, so it is evaluated at each query, not
        /// once here.
        /// </summary>
        public IJetDataItemGroup CreateGroup(string name)
        {
            var groupList = new List<IJetDataItemGroup>();
            foreach (var model in Models)
            {
                var group = model.CreateGroup(name);
                groupList.Add(group);
            }

            IJetDataItemGroup compoundGroup = new JetDataItemGroup(groupList, () => Connected);
            return compoundGroup;
        }


        /// <summary>
        /// The HashSet drops infos that compare equal across models, so the result can be shorter
        /// than the sum of the models' lists and has no defined order.
        /// </summary>
        public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            var set = new HashSet<IJetDataItemInfo>();
            foreach (var model in Models)
            {
                set.UnionWith(model.GetDataItemInfos());
            }

            return set;
        }

        /// <summary>
        /// Throws ArgumentException when no model owns jetID rather than returning null.
        /// </summary>
        public IJetDataItemInfo GetDataItemInfo(string jetID)
        {
            var model = GetModel(jetID);
            if (model == null)
            {
                throw new ArgumentException("Invalid jetID: " + jetID);
            }

            return model.GetDataItemInfo(jetID);
        }

        /// <summary>
        /// Overwrites the target file; each model writes its part in add order to the same writer,
        /// which is closed when the using block ends.
        /// </summary>
        public void DumpDataItemInfo(FileInfo file)
        {
            using (var writer = new StreamWriter(file.FullName))
            {
                foreach (var dataModelBase in _modelList)
                {
                    dataModelBase.DumpDataItemInfo(writer);
                }
            }
        }


        /// <summary>
        /// Passes the same callback to each model in add order.
        /// </summary>
        public void RunDiagnostics(Func<string, bool> fct)
        {
            foreach (var model in _modelList)
            {
                model.RunDiagnostics(fct);
            }
        }


        /// <summary>
        /// Serializes connect and disconnect requests for controller pairs onto one background
        /// worker thread; the _queue list is both the pending work and the lock object guarding the
        /// queue and the thread field.
        /// </summary>
        protected class OnlineOfflineManager
        {
            private readonly List<OnlineOfflineAction> _queue = new List<OnlineOfflineAction>();
            /// <summary>
            /// Non-null only while a worker is running; it is set and cleared under the _queue
            /// lock.
            /// </summary>
            private Thread _executionThread;

            /// <summary>
            /// Queues an online or offline request for a main/device pair, starts the worker if
            /// needed, and, off a message-loop thread, waits for the request to finish or for the
            /// device's timeout.
            /// </summary>
            public void SetOnline(IJet32Adapter main, IJet32Adapter device, bool online)
            {
                var action = new OnlineOfflineAction(main, device, online);
                lock (_queue)
                {
                    // Merges requests per pair: if (A,B,online) is still pending, another
                    // (A,B,online) returns at once without waiting, while (A,B,offline) removes
                    // the pending one and is appended instead.
                    var lastActionWithSameController = _queue.LastOrDefault(a =>
                        a.MainController == action.MainController && a.DeviceController == action.DeviceController);
                    if (lastActionWithSameController != null)
                    {
                        if (lastActionWithSameController.Online == action.Online)
                        {
                            return;
                        }
                        _queue.Remove(lastActionWithSameController);
                    }
                    _queue.Add(action);
                }
                // Called outside the lock; ExecuteAction takes the lock itself before starting a
                // thread.
                ExecuteAction();
                
                // On a thread running a Windows Forms message loop the call returns without
                // waiting; elsewhere it blocks until the worker marks the action completed.
                if (!Application.MessageLoop)
                {
                    try
                    {
                        SyncUtilities.WaitUntilTrue(() => action.Completed, device.ConnectionParameter.Timeout);
                    }
                    catch (Exception e)
                    {
                        // A failed wait, such as a timeout, is only traced; the queued action
                        // stays in place and still runs later.
                        Trace.WriteLine(e);
                    }
                }
            }

            /// <summary>
            /// The outer null check avoids taking the lock when a worker already runs; the check is
            /// repeated under the lock so two callers cannot both start a thread.
            /// </summary>
            private void ExecuteAction()
            {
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
            /// Drains the queue in FIFO order until it is empty, then lets ExecuteAction decide
            /// whether a new worker is needed.
            /// </summary>
            private void PerformAction()
            {
                try
                {
                    while (_queue.Any())
                    {
                        OnlineOfflineAction action;
                        // Only the removal happens under the lock; Execute runs outside it, so
                        // SetOnline can queue or merge requests while a connect is in progress.
                        lock (_queue)
                        {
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
                }
                finally
                {
                    // Clearing the field and then calling ExecuteAction restarts a worker if a
                    // request arrived after the loop saw an empty queue.
                    lock (_queue)
                    {
                        _executionThread = null;
                    }
                    ExecuteAction();
                }
            }


            /// <summary>
            /// One queued request; Completed is what SetOnline polls while waiting.
            /// </summary>
            private class OnlineOfflineAction
            {
                private readonly IJet32Adapter _main;
                private readonly IJet32Adapter _device;
                private readonly bool _online;

                public OnlineOfflineAction(IJet32Adapter main, IJet32Adapter device, bool online)
                {
                    _main = main;
                    _device = device;
                    _online = online;

                    Completed = false;
                }

                public IJet32Adapter MainController
                {
                    get { return _main; }
                }

                public IJet32Adapter DeviceController
                {
                    get { return _device; }
                }

                public bool Online
                {
                    get { return _online; }
                }

                public bool Completed { get; private set; }


                /// <summary>
                /// Handles the main controller before the device; when both references are the same
                /// adapter it is contacted only once.
                /// </summary>
                public void Execute()
                {
                    if (Online)
                    {
                        TryConnect(MainController);
                        if (DeviceController != MainController)
                        {
                            TryConnect(DeviceController);
                        }
                    }
                    else
                    {
                        TryDisconnect(MainController);
                        if (DeviceController != MainController)
                        {
                            TryDisconnect(DeviceController);
                        }
                    }

                    // Set even when connecting or disconnecting failed, because the Try methods
                    // swallow errors; it signals that the action ran, not that it succeeded.
                    Completed = true;
                }

                /// <summary>
                /// Any exception from Connect is discarded, so one failing adapter does not stop
                /// the other or the worker loop.
                /// </summary>
                private void TryConnect(IJet32Adapter jet32)
                {
                    try
                    {
                        jet32.Connect();
                    }
                    catch
                    {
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
                    }
                }
            }
        }



        #region Classes


        /// <summary>
        /// Presents the per-model groups as one group: each ID-based call is routed to the first
        /// sub-group listing that ID, and settings and disposal apply to all sub-groups.
        /// </summary>
        protected class JetDataItemGroup : IJetDataItemGroup
        {
            private readonly List<IJetDataItemGroup> _groupList;
            private readonly Func<bool> _isConnected;

            internal JetDataItemGroup(List<IJetDataItemGroup> groupList, Func<bool> isConnected)
            {
                _groupList = groupList;
                _isConnected = isConnected;
            }

            /// <summary>
            /// Same first-match rule as GetModel, applied to sub-groups in model order.
            /// </summary>
            private IJetDataItemGroup GetGroup(string jetID)
            {
                return _groupList.FirstOrDefault(group => group.GetDataItemInfos().Count(info => info.ID.Equals(jetID)) > 0);
            }

            /// <summary>
            /// True only when cycling is enabled and the owning compound model reports a connection
            /// at the moment of the call.
            /// </summary>
            public bool IsCyclicUpdateActive
            {
                get { return CyclicUpdateEnabled && _isConnected(); }
            }

            public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                var set = new HashSet<IJetDataItemInfo>();
                foreach (var group in _groupList)
                {
                    set.UnionWith(group.GetDataItemInfos());
                }

                return set;
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                var group = GetGroup(jetID);
                if (group == null)
                {
                    throw new ArgumentException("Invalid jetID: " + jetID);
                }

                var info = group.GetDataItemInfo(jetID);
                return info;
            }

            public IJetDataItemBase GetDataItem(string jetID)
            {
                var group = GetGroup(jetID);
                if (group == null)
                {
                    throw new ArgumentException("Invalid jetID: " + jetID);
                }

                var info = group.GetDataItem(jetID);
                return info;
            }

            /// <summary>
            /// Both IDs must resolve to the same sub-group, because one sub-group has to read the
            /// index and data items together; an unknown index ID resolves to null and so also
            /// fails the check.
            /// </summary>
            public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
            {
                var group = GetGroup(dataJetID);
                if (group == null)
                {
                    throw new ArgumentException("Invalid jetID: " + dataJetID);
                }

                var group2 = GetGroup(indexJetID);
                if (group2 != group)
                {
                    throw new ArgumentException("Invalid jet ID or jet ID combination: " + indexJetID + ", " + dataJetID);
                }

                var values = group.GetIndexedValue<T>(indexJetID, dataJetID, idxFrom, idxTo);
                return values;
            }

            public T GetValue<T>(string jetID)
            {
                var group = GetGroup(jetID);
                if (group == null)
                {
                    throw new ArgumentException("Invalid jetID: " + jetID);
                }

                var value = group.GetValue<T>(jetID);
                return value;
            }

            public void SetValue<T>(string jetID, T value)
            {
                var group = GetGroup(jetID);
                if (group == null)
                {
                    throw new ArgumentException("Invalid jetID: " + jetID);
                }

                group.SetValue(jetID, value);
            }

            /// <summary>
            /// The getter reads only the first sub-group, relying on the setter having applied the
            /// same value to all of them.
            /// </summary>
            public bool CyclicUpdateEnabled
            {
                get { return _groupList[0].CyclicUpdateEnabled; }
                set
                {
                    foreach (var jetDataItemGroup in _groupList)
                    {
                        jetDataItemGroup.CyclicUpdateEnabled = value;
                    }
                }
            }

            /// <summary>
            /// All sub-groups were created with the same name in CreateGroup, so the first one
            /// stands for the whole group.
            /// </summary>
            public string Name
            {
                get { return _groupList[0].Name; }
            }

            /// <summary>
            /// Disposes every sub-group, which ends each model's share of this group.
            /// </summary>
            public void Dispose()
            {
                foreach (var group in _groupList)
                {
                    group.Dispose();
                }
            }

            public override string ToString()
            {
                return string.Format("JetUpdateItemGroup '{0}'", Name);
            }
        }

        #endregion
    }


}
