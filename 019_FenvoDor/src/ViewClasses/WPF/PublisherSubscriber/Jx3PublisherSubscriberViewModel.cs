/*
 * View model behind the WPF publisher and subscriber views for one PubSubCommunication, with an
 * optional second one. The constructor stores its inputs, builds localized column headers and then
 * calls UpdateValues. In subscriber mode, UpdateValues pairs each subscriber variable with the
 * opposite node's publisher variable into SubscriberPublisherVariable rows, and it adds status
 * rows when that publisher carries status data. Each row's DataHasChanged event runs CheckAllData
 * and then CheckDisabledStatusVariables. These recompute the bulk "all" flags and write inactive
 * status rows back to the subscriber and the connected publisher, where UpdateValues later reads
 * them. The single-value setters write straight into the model objects, raise PropertyChanged and
 * execute the project-modified command, but only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware;
using Solnolia.Controls.WPF;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    /// <summary>
    /// This is the ViewModel for the Publisher and Subscriber interfaces. 
    /// </summary>
    public class Jx3PublisherSubscriberViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// constructor
        /// </summary>
        public Jx3PublisherSubscriberViewModel(PubSubCommunication psc, PubSubCommunication psc2, bool bIsPublisher, bool bIsCtrlNode, XmlHardwareData xmlControllerData, Func<bool> isVirtualSetup, ActionCommand setProjectModifiedCommand, bool bUseRegFloat)
        {
            _psc = psc;
            _psc2 = psc2;
            _bIsPublisher = bIsPublisher;
            _bIsCtrlNode = bIsCtrlNode;
            _xmlControllerData = xmlControllerData;
            _isVirtualSetup = isVirtualSetup;
            _setProjectModifiedCommand = setProjectModifiedCommand;
            _bUseRegFloat = bUseRegFloat;

            // The local headers name "Controller" when this view is for the control node and the
            // hardware data's Name otherwise. The remote headers at 52 and 54 invert the condition
            // so they name the other side. Because one of each pair always reads
            // xmlControllerData.Name, xmlControllerData must be non-null in both cases.
            _strHeaderLocalName = string.Format(Resources.PublisherLocalName, bIsCtrlNode ? "Controller" : xmlControllerData.Name);
            _strHeaderType = Resources.PublisherType;
            _strHeaderRegister = string.Format(Resources.PublisherRegister, bIsCtrlNode ? "Controller" : xmlControllerData.Name);
            _strHeaderActive = Resources.SubscriberActive;
            _strHeaderRemoteName = string.Format(Resources.SubscriberRemoteName, !bIsCtrlNode ? "Controller" : xmlControllerData.Name);
            _strHeaderRemoteType = Resources.SubscriberRemoteType;
            _strHeaderRemoteRegister = string.Format(Resources.SubscriberRemoteRegister, !bIsCtrlNode ? "Controller" : xmlControllerData.Name);
            _strHeaderMask = Resources.SubscriberMask;
            _strHeaderGenerate = Resources.SubscriberGenerate;
            _strHeaderValueOnError = Resources.SubscriberValueOnError;
            _strHeaderValueOnErrorMask = Resources.SubscriberValueOnErrorMask;
            _strHeaderSetValueOnError = Resources.SubscriberSetValueOnError;

            // Runs last because UpdateValues reads every field assigned above.
            UpdateValues();
        }

        /// <summary>
        /// update publisher and subscriber data
        /// </summary>
        public void UpdateValues()
        {
            // With a null _psc nothing is built: _publisher, _subscriber, both row lists and
            // _modes all stay null.
            if (_psc != null)
            {
                if (_bIsPublisher)
                {
                    // A publisher view only fills _publisher; the subscriber fields and both
                    // variable lists stay null, so CheckAllData below returns at once.
                    _publisher = _bIsCtrlNode ? _psc.CtrlNodePub : _psc.BusNodePub;
                }
                else
                {
                    // The connected publisher is always the opposite node's publisher: a
                    // control-node subscriber pairs with the bus node's publisher, and a bus-node
                    // subscriber pairs with the control node's publisher.
                    _subscriber = _bIsCtrlNode ? _psc.CtrlNodeSub : _psc.BusNodeSub;
                    _connectedPublisher = _bIsCtrlNode ? _psc.BusNodePub : _psc.CtrlNodePub;

                    // A fresh list is created on every call, so calling UpdateValues again
                    // replaces the rows instead of appending to them.
                    _subscriberPublisherVariables = new ObservableImmutableList<SubscriberPublisherVariable>();
                    foreach (SubscriberVariable subVar in _subscriber.GetVariables())
                    {
                        // Rows are matched by ObjID and follow the subscriber's variable order,
                        // not the publisher's.
                        var associatedPubVar = _connectedPublisher.GetVariableWithObjID(subVar.ObjID);
                        var subPubVar = new SubscriberPublisherVariable(subVar, associatedPubVar, _setProjectModifiedCommand, _bUseRegFloat);
                        // The handler is attached before the row is added, so any later change to
                        // the row re-runs the aggregate checks.
                        subPubVar.DataHasChanged += SubPubVarOnDataHasChanged;
                        _subscriberPublisherVariables.DoAdd(currentItem => subPubVar);
                    }
                }

                // for a special case with one Ctrl Node and two Bus Nodes we need a second communication to another bus node
                if (_psc2 != null)
                {
                    // The branch taken here always matches the one above, so in subscriber mode
                    // the list created at 82 already exists and the rows of the second
                    // communication are appended to the same list.
                    if (_bIsPublisher)
                    {
                        _publisher2 = _bIsCtrlNode ? _psc2.CtrlNodePub : _psc2.BusNodePub;
                    }
                    else
                    {
                        _subscriber2 = _bIsCtrlNode ? _psc2.CtrlNodeSub : _psc2.BusNodeSub;
                        _connectedPublisher2 = _bIsCtrlNode ? _psc2.BusNodePub : _psc2.CtrlNodePub;

                        foreach (var subVar in _subscriber2.GetVariables())
                        {
                            var associatedPubVar = _connectedPublisher2.GetVariableWithObjID(subVar.ObjID);
                            var subPubVar = new SubscriberPublisherVariable(subVar, associatedPubVar, _setProjectModifiedCommand, _bUseRegFloat);
                            subPubVar.DataHasChanged += SubPubVarOnDataHasChanged;
                            _subscriberPublisherVariables.DoAdd(currentItem => subPubVar);
                        }
                    }
                }

                // add status data if available
                _statusVariables = new ObservableImmutableList<SubscriberPublisherVariable>();

                // check if all entries are active
                CheckAllData();

                // _connectedPublisher is only set in subscriber mode, so status rows are never
                // built for a publisher view.
                if ((_connectedPublisher != null) && _connectedPublisher.ContainsStatusData)
                {
                    // The same flag goes to both generators below so they produce matching lists.
                    bool bIsRemoteNodeSPI = (_xmlControllerData.ID == "C59") || (_xmlControllerData.ID == "C53");

                    // generate Subscribers
                    List<SubscriberVariable> liSubscriberVariables = new List<SubscriberVariable>();
                    // The subscriber status variables are generated from the HostID of the first
                    // communication's bus-node publisher, whichever node this view is for.
                    HardwareNode.GenerateSubStatusAndCommandData(_psc.BusNodePub.HostID, liSubscriberVariables, bIsRemoteNodeSPI);

                    // generate publishers
                    List<PublisherVariable> liPublisherVariables = new List<PublisherVariable>();
                    HardwareNode.GeneratePubStatusAndCommandData(liPublisherVariables, bIsRemoteNodeSPI);

                    // The two generated lists are paired by position. liPublisherVariables must
                    // therefore have at least as many entries as liSubscriberVariables, or the
                    // indexer throws ArgumentOutOfRangeException.
                    for (int i = 0; i < liSubscriberVariables.Count; i++)
                    {
                        var subVar = liSubscriberVariables[i];
                        var subPubVarStatus = new SubscriberPublisherVariable(subVar, liPublisherVariables[i], _setProjectModifiedCommand, _bUseRegFloat);
                        subPubVarStatus.DataHasChanged += SubPubVarOnDataHasChanged;
                        _statusVariables.DoAdd(currentItem => subPubVarStatus);
                    }

                    // uncheck disabled status data
                    foreach (SubscriberVariable subVar in _subscriber.GetDisabledStatusVariables())
                    {
                        // This restores the disabled state that CheckDisabledStatusVariables
                        // stored earlier. A row is unchecked only when both Name and Address match
                        // a stored entry, and every matching row is unchecked, duplicates
                        // included. ActiveNoModify is used here rather than the Active setter.
                        foreach (var subPubVar in _statusVariables)
                        {
                            if ((subPubVar.Name == subVar.Name) && (subPubVar.Address == subVar.Address))
                                subPubVar.ActiveNoModify = false;
                        }
                    }

                    // check if all entries are active
                    _bAllStatusActive = _statusVariables.Aggregate(true, (current, subVar) => current & subVar.Active);
                    // The field is set and notified directly; the AllStatusActive setter would
                    // instead push the value into every status row.
                    OnPropertyChanged("AllStatusActive");
                }

                // modes (Cyclic / OnDemand)
                _modes = new List<string>();
                // Cyclic is always the first entry. OnDemand is added as the second only when the
                // hardware data enables it.
                _modes.Add(Resources.Cyclic);
                if (_xmlControllerData.ShowParameterOnDemand)
                {
                    _modes.Add(Resources.OnDemand);
                }
            }
        }

        /// <summary>
        /// check whether all variables are active
        /// </summary>
        private void CheckAllData()
        {
            // In publisher mode the list is null, so the flags keep their defaults and
            // _strAllDataTypes stays null.
            if (_subscriberPublisherVariables == null)
                return;

            // Aggregate starts at true and ANDs each row's flag, so an empty list gives true. The
            // fields are set directly because the bulk setters would overwrite every row.
            _bAllActive = _subscriberPublisherVariables.Aggregate(true, (current, subVar) => current & subVar.Active);
            _bAllSetValueOnError = _subscriberPublisherVariables.Aggregate(true, (current, subVar) => current & subVar.SetValueOnError);
            OnPropertyChanged("AllActive");
            OnPropertyChanged("AllSetValueOnError");

            // check if we have a certain remote type for all parameters (e.g. regINT for SPI message)
            int numINT = 0;
            int numFloat = 0;
            foreach (var subPubVar in _subscriberPublisherVariables)
            {
                // Only the two exact type strings are counted; any other RemoteType counts toward
                // neither.
                if (subPubVar.RemoteType == "regINT") numINT++;
                else if (subPubVar.RemoteType == "regFLOAT") numFloat++;
            }
            // A type is reported only when every row has it. For example, 3 rows all "regINT" give
            // "regINT"; 2 "regINT" plus 1 "regFLOAT" give an empty string; 0 rows also give an
            // empty string because the count must be above zero.
            if ((numINT > 0) && (numINT == _subscriberPublisherVariables.Count))
            {
                _strAllDataTypes = "regINT";
            }
            else if ((numFloat > 0) && (numFloat == _subscriberPublisherVariables.Count))
            {
                _strAllDataTypes = "regFLOAT";
            }
            else
            {
                // An empty string matches the blank first entry of
                // AvailableRegisterTypesWithEmptySlot.
                _strAllDataTypes = string.Empty;
            }
            OnPropertyChanged("AllDataTypes");
        }

        /// <summary>
        /// check subscriber's status data against publisher objects
        /// </summary>
        private void CheckDisabledStatusVariables()
        {
            // check if all entries are active
            _bAllStatusActive = _statusVariables.Aggregate(true, (current, subVar) => current & subVar.Active);
            // This runs on every row change, not only on status rows. With no status rows the list
            // is empty, so AllStatusActive becomes true and both disabled lists are simply
            // cleared.
            OnPropertyChanged("AllStatusActive");

            // get all disabled status objects
            var liDisabledObj = _statusVariables.Where(statusVar => !statusVar.Active).ToList();

            // add to list of subscriber and publisher
            _subscriber.ClearDisabledStatusVariables();
            // Both disabled lists are rebuilt from scratch and then filled with one entry per
            // inactive status row. The subscriber side is keyed by the row's local Name and
            // Address, and the publisher side by its RemoteName and RemoteRegister. UpdateValues
            // reads the subscriber entries back through GetDisabledStatusVariables.
            _connectedPublisher.ClearDisabledStatusVariables();
            foreach (SubscriberPublisherVariable subPubVar in liDisabledObj)
            {
                var subVar = new SubscriberVariable() { Name = subPubVar.Name, Address = subPubVar.Address };
                _subscriber.AddDisabledStatusVariable(subVar);

                var pubVar = new PublisherVariable() { Name = subPubVar.RemoteName, Address = subPubVar.RemoteRegister };
                _connectedPublisher.AddDisabledStatusVariable( pubVar );
            }
        }

        /// <summary>
        /// register for an underlying change in data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubPubVarOnDataHasChanged(object sender, EventArgs e)
        {
            // check if all entries are active
            CheckAllData();
            // CheckAllData runs first, so the parameter flags are current before the status lists
            // are rewritten.
            CheckDisabledStatusVariables();
        }

        /// <summary>
        /// Publisher's name
        /// </summary>
        public string PublisherName
        {
            // The Publisher* properties read _publisher, which is only assigned in publisher mode.
            get { return _publisher.Name; }
            set
            {
                // The comparison makes writing an unchanged value a no-op, so it raises no
                // notification and does not mark the project modified; the other single-value
                // setters follow the same pattern.
                if (_publisher.Name != value)
                {
                    _publisher.Name = value;
                    OnPropertyChanged("PublisherName");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Publisher's ID
        /// </summary>
        public string PublisherID
        {
            get { return _publisher.ID; }
        }

        /// <summary>
        /// Publisher's cycle time
        /// </summary>
        public int PublisherCycleTime
        {
            // Integer division truncates the stored value; for example, 2500 is shown as 2.
            get { return _publisher.CycleTime / 1000; }
        }

        /// <summary>
        /// Publisher active
        /// </summary>
        public bool PublisherActive
        {
            get { return _publisher.Autorun; }
            set
            {
                if (_publisher.Autorun != value)
                {
                    _publisher.Autorun = value;
                    OnPropertyChanged("PublisherActive");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Publisher's modes (CYCLIC / ON DEMAND)
        /// </summary>
        public List<string> PublisherModes
        {
            // PublisherModes and SubscriberModes return the same list instance.
            get { return _modes; }
        }

        /// <summary>
        /// Publisher's current mode
        /// </summary>
        public int PublisherCurrentMode
        {
            get { return _publisher.Mode; }
            set
            {
                if (_publisher.Mode != value)
                {
                    _publisher.Mode = value;
                    OnPropertyChanged("PublisherCurrentMode");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Publisher's multicast group ID
        /// </summary>
        public int PublisherMulticastGroup
        {
            get { return _publisher.MulticastGroup; }
            set
            {
                if (_publisher.MulticastGroup != value)
                {
                    _publisher.MulticastGroup = value;
                    OnPropertyChanged("PublisherMulticastGroup");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Publisher's cyclic offset
        /// </summary>
        public int PublisherOffset
        {
            get { return _publisher.Offset; }
            set
            {
                if (_publisher.Offset != value)
                {
                    _publisher.Offset = value;
                    OnPropertyChanged("PublisherOffset");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Publisher's repetitions
        /// </summary>
        public int PublisherRepetitions
        {
            get { return _publisher.Repeat; }
            set
            {
                if (_publisher.Repeat != value)
                {
                    _publisher.Repeat = value;
                    OnPropertyChanged("PublisherRepetitions");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Publisher headers
        /// </summary>
        public string HeaderLocalName { get { return _strHeaderLocalName; } }
        public string HeaderType { get { return _strHeaderType; } }
        public string HeaderRegister { get { return _strHeaderRegister; } }

        /// <summary>
        /// Subscriber headers
        /// </summary>
        public string HeaderActive { get { return _strHeaderActive; } }
        public string HeaderRemoteName { get { return _strHeaderRemoteName; } }
        public string HeaderRemoteType { get { return _strHeaderRemoteType; } }
        public string HeaderRemoteRegister { get { return _strHeaderRemoteRegister; } }
        public string HeaderMask { get { return _strHeaderMask; } }
        public string HeaderGenerate { get { return _strHeaderGenerate; } }
        public string HeaderValueOnError { get { return _strHeaderValueOnError; } }
        public string HeaderValueOnErrorMask { get { return _strHeaderValueOnErrorMask; } }
        public string HeaderSetValueOnError { get { return _strHeaderSetValueOnError; } }

        /// <summary>
        /// List of publisher variables
        /// </summary>
        public ObservableImmutableList<PublisherVariable> PublisherVariables
        {
            // Returns null in subscriber mode, where _publisher is never assigned.
            get { return _publisher?.GetVariables(); } // only if publisher is initialized
        }

        /// <summary>
        /// List of subscriber variables
        /// </summary>
        public ObservableImmutableList<SubscriberPublisherVariable> SubscriberVariables
        {
            // Null in publisher mode and whenever _psc was null.
            get { return _subscriberPublisherVariables; }
        }

        /// <summary>
        /// List of status variables
        /// </summary>
        public ObservableImmutableList<SubscriberPublisherVariable> StatusVariables
        {
            // An empty list in publisher mode, because it is created for any non-null _psc; null
            // only when _psc was null.
            get { return _statusVariables; }
        }

        /// <summary>
        /// Subscriber's name
        /// </summary>
        public string SubscriberName
        {
            // The Subscriber* properties and AssociatedPublisherName read fields that are only
            // assigned in subscriber mode.
            get { return _subscriber.Name; }
            set
            {
                if (_subscriber.Name != value)
                {
                    _subscriber.Name = value;
                    OnPropertyChanged("SubscriberName");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Subscriber's ID
        /// </summary>
        public string SubscriberID
        {
            get { return _subscriber.ID; }
        }

        /// <summary>
        /// Subscriber's associated Publisher name
        /// </summary>
        public string AssociatedPublisherName
        {
            get { return _connectedPublisher.Name; }
        }

        /// <summary>
        /// Subscriber's cycle time
        /// </summary>
        public int SubscriberCycleTime
        {
            // Truncated by integer division in the same way as PublisherCycleTime.
            get { return _subscriber.CycleTime / 1000; }
        }

        /// <summary>
        /// Subscriber's maximum response time
        /// </summary>
        public int SubscriberMaxResponseTime
        {
            // Built from the already truncated cycle time, so a stored 2500 gives 2 * 3 = 6, not
            // 7.5.
            get { return SubscriberCycleTime * 3; }
        }

        /// <summary>
        /// Subscriber active
        /// </summary>
        public bool SubscriberActive
        {
            get { return _subscriber.Autorun; }
            set
            {
                if (_subscriber.Autorun != value)
                {
                    _subscriber.Autorun = value;
                    OnPropertyChanged("SubscriberActive");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// virtual setup
        /// </summary>
        public bool VirtualSetup { get { return _isVirtualSetup(); } }

        /// <summary>
        /// Subscriber's modes (CYCLIC / ON DEMAND)
        /// </summary>
        public List<string> SubscriberModes
        {
            get { return _modes; }
        }

        /// <summary>
        /// Subscriber's current mode
        /// </summary>
        public int SubscriberCurrentMode
        {
            get { return _subscriber.Mode; }
            set
            {
                if (_subscriber.Mode != value)
                {
                    _subscriber.Mode = value;
                    OnPropertyChanged("SubscriberCurrentMode");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Subscriber's multicast group ID
        /// </summary>
        public int SubscriberMulticastGroup
        {
            get { return _subscriber.MulticastGroup; }
            set
            {
                if (_subscriber.MulticastGroup != value)
                {
                    _subscriber.MulticastGroup = value;
                    OnPropertyChanged("SubscriberMulticastGroup");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Subscriber's cyclic offset
        /// </summary>
        public int SubscriberOffset
        {
            get { return _subscriber.Offset; }
            set
            {
                if (_subscriber.Offset != value)
                {
                    _subscriber.Offset = value;
                    OnPropertyChanged("SubscriberOffset");
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// All active status for parameters
        /// </summary>
        public bool AllActive
        {
            get { return _bAllActive; }
            set
            {
                // Unlike the single-value setters, this setter has no equality check and no direct
                // project-modified call; the value is assigned to every row.
                _bAllActive = value;
                OnPropertyChanged("AllActive");
                // Needs subscriber mode, because a null _subscriberPublisherVariables would make
                // the foreach throw.
                foreach (var subPubVar in _subscriberPublisherVariables)
                {
                    subPubVar.Active = value;
                }
            }
        }

        /// <summary>
        /// All active status for status data
        /// </summary>
        public bool AllStatusActive
        {
            get { return _bAllStatusActive; }
            set
            {
                _bAllStatusActive = value;
                OnPropertyChanged("AllStatusActive");
                // Applies the value to every status row; CheckDisabledStatusVariables later
                // derives the disabled lists from those rows.
                foreach (var subPubVar in _statusVariables)
                {
                    subPubVar.Active = value;
                }
            }
        }

        /// <summary>
        /// All SetValueOnError status
        /// </summary>
        public bool AllSetValueOnError
        {
            get { return _bAllSetValueOnError; }
            set
            {
                _bAllSetValueOnError = value;
                OnPropertyChanged("AllSetValueOnError");
                foreach (var subPubVar in _subscriberPublisherVariables)
                {
                    subPubVar.SetValueOnError = value;
                }
            }
        }

        /// <summary>
        /// Allow to set all data types like regINT and regFLOAT (e.g. SPI message)
        /// </summary>
        public string AllDataTypes
        {
            get { return _strAllDataTypes; }
            set
            {
                _strAllDataTypes = value;
                OnPropertyChanged("AllDataTypes");
                // A null or empty value, such as the blank dropdown slot, only updates the field
                // and the notification; every row keeps its current RemoteType.
                if (!string.IsNullOrEmpty(_strAllDataTypes))
                {
                    foreach (var subPubVar in _subscriberPublisherVariables)
                    {
                        subPubVar.RemoteType = value;
                    }
                }
            }
        }

        /// <summary>
        /// allow to show a empty slot on the Dropdownlist
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> AvailableRegisterTypesWithEmptySlot
        {
            // Starts as the three entries blank, "regINT" and "regFLOAT"; the setter replaces the
            // whole collection.
            get { return _listTypesWithEmptySlot; }
            set
            {
                _listTypesWithEmptySlot = value; 
                OnPropertyChanged("AvailableRegisterTypesWithEmptySlot");
            }
        }

        /// <summary>
        /// Raise the notifier.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional invoke makes raising the event a no-op while nothing is
            // subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        #region private fields
        private readonly ActionCommand _setProjectModifiedCommand;
        
        private readonly PubSubCommunication _psc;
        /// <summary>
        /// Optional second communication; when it is null, only the first communication's variables
        /// are shown.
        /// </summary>
        private readonly PubSubCommunication _psc2;

        private readonly bool _bIsPublisher;
        private readonly bool _bIsCtrlNode;

        private Publisher _publisher;
        private Subscriber _subscriber;
        /// <summary>
        /// The opposite node's publisher in subscriber mode; it stays null in publisher mode.
        /// </summary>
        private Publisher _connectedPublisher;

        private Publisher _publisher2;
        private Subscriber _subscriber2;
        private Publisher _connectedPublisher2;

        private readonly XmlHardwareData _xmlControllerData;

        private readonly Func<bool> _isVirtualSetup;
        private readonly bool _bUseRegFloat;

        private System.Collections.ObjectModel.ObservableCollection<string> _listTypesWithEmptySlot = new System.Collections.ObjectModel.ObservableCollection<string>() { string.Empty, "regINT", "regFLOAT" };
        #endregion

        #region private data

        /// <summary>
        /// Null until UpdateValues runs with a non-null _psc.
        /// </summary>
        private List<string> _modes;

        private readonly string _strHeaderLocalName;
        private readonly string _strHeaderType;
        private readonly string _strHeaderRegister;
        private readonly string _strHeaderActive;
        private readonly string _strHeaderRemoteName;
        private readonly string _strHeaderRemoteType;
        private readonly string _strHeaderRemoteRegister;
        private readonly string _strHeaderMask;
        private readonly string _strHeaderGenerate;
        private readonly string _strHeaderValueOnError;
        private readonly string _strHeaderValueOnErrorMask;
        private readonly string _strHeaderSetValueOnError;

        /// <summary>
        /// Holds the rows from both communications in subscriber mode; it stays null in publisher
        /// mode.
        /// </summary>
        private ObservableImmutableList<SubscriberPublisherVariable> _subscriberPublisherVariables;

        private bool _bAllActive;
        private bool _bAllStatusActive;
        private bool _bAllSetValueOnError;
        /// <summary>
        /// Null until CheckAllData runs in subscriber mode; after that, "regINT", "regFLOAT" or an
        /// empty string.
        /// </summary>
        private string _strAllDataTypes;

        private ObservableImmutableList<SubscriberPublisherVariable> _statusVariables;

        #endregion
    }
}
