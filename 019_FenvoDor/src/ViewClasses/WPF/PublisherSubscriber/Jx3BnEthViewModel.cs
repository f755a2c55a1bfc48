/*
 * Presents one publisher/subscriber communication of a bus node as bindable properties and writes
 * cycle time and multicast group edits back to all four of its nodes. The constructor stores its
 * collaborators, turns the edit icon into a WPF image, copies the device name from the settings
 * and calls UpdateValues. UpdateValues looks up the matching communications and enters the
 * compatible state only when exactly one is found. In that state it fills the fields from the
 * entry, registers the four variable lists for cross-thread binding and keeps the register titles
 * current through their Count changes. Otherwise it shows an incompatibility message in red and
 * subscribes once to the communications collection, retrying on each change until a single match
 * appears; setters, edit actions and RefreshPubSubNameID all index the first entry, so they need
 * the compatible state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    /// <summary>
    /// Setters raise PropertyChanged only when the value really changes; CycleTime and
    /// MulticastGroup also run the project-modified command on each change.
    /// </summary>
    public class Jx3BnEthViewModel : INotifyPropertyChanged
    {
        private readonly PubSubCommunications _pubSubCommunications;
        private readonly string _strBusNodeId;
        private readonly HardwareTree _hwTree;
        private readonly IHardwareConfiguration _hwConfig;
        /// <summary>
        /// Passed to FindPubSubCommunications in UpdateValues; the view model counts as compatible
        /// only when it holds exactly one entry, and every accessor reads index 0.
        /// </summary>
        private readonly List<PubSubCommunication> _listBnEthPsc = new List<PubSubCommunication>();
        private readonly XmlHardwareData _xmlBnEthModuleData;
        private readonly Jx3ComSettings _jx3BnEthSettings;
        private readonly ActionCommand _setProjectModifiedCommand;
        /// <summary>
        /// Shown value; the nodes hold it multiplied by 1000, see UpdateValues and the CycleTime
        /// setter.
        /// </summary>
        private int _cycleTime;
        /// <summary>
        /// Holds -1 briefly in UpdateValues so that the following assignment to MulticastGroup
        /// always counts as a change.
        /// </summary>
        private int _nMulticastGroup;
        private bool _bShowNetworkIDs;
        private string _jcPubId;
        private string _bnEthSubId;
        private string _jcSubId;
        private string _bnEthPubId;
        /// <summary>
        /// The four Unique brushes are WindowTextBrush when the ID belongs to exactly one publisher
        /// in the communications, and Blue otherwise.
        /// </summary>
        private Brush _jcPubIdUnique;
        private Brush _jcSubIdUnique;
        private Brush _bnEthPubIdUnique;
        private Brush _bnEthSubIdUnique;
        private string _deviceName;
        private Brush _deviceNameForeground;
        private bool _pubSubCompatible;
        private string _jcPubApplicationRegister;
        private string _jcSubApplicationRegister;
        private string _bnEthPubRegister;
        private string _bnEthSubRegister;
        private string _strHeaderAddress;
        private string _strHeaderRegisterName;
        /// <summary>
        /// Built once in the constructor from the EditDocumentIcon resource and exposed through
        /// EditDocument.
        /// </summary>
        private readonly ImageSource _editDocumentImage;
        /// <summary>
        /// Native handle wrapped by WindowWrapper to own the edit dialogs.
        /// </summary>
        private readonly IntPtr _hwndMainFrame;
        private readonly Func<bool> _isVirtualSetup;
        /// <summary>
        /// Guards the subscription to the communications collection so PscOnCollectionChanged is
        /// attached at most once.
        /// </summary>
        private bool _bCollectionChangeEventSet;
        private readonly bool _bUseRegFloat;

        #region Constructor, destructor

        public Jx3BnEthViewModel(PubSubCommunications pubSubCommunications, HardwareTree hwTree, IHardwareConfiguration hwConfig, string strBusNodeId, XmlHardwareData xmlBnEthModuleData, Jx3ComSettings jx3BnEthSettings, Func<bool> isVirtualSetup, ActionCommand setProjectModifiedCommand, IntPtr hwndMainFrame, bool bUseRegFloat)
        {
            _pubSubCommunications = pubSubCommunications;
            _strBusNodeId = strBusNodeId;
            _hwTree = hwTree;
            _hwConfig = hwConfig;
            _xmlBnEthModuleData = xmlBnEthModuleData;
            _jx3BnEthSettings = jx3BnEthSettings;
            _setProjectModifiedCommand = setProjectModifiedCommand;
            _hwndMainFrame = hwndMainFrame;
            _isVirtualSetup = isVirtualSetup;
            _bUseRegFloat = bUseRegFloat;

            // GetHbitmap yields a GDI bitmap handle, which CreateBitmapSourceFromHBitmap turns
            // into a WPF ImageSource.
            IntPtr handle = Properties.Resources.EditDocumentIcon.ToBitmap().GetHbitmap();
            _editDocumentImage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

            // Must run before UpdateValues: in the incompatible case UpdateValues overwrites the
            // device name with the not-compatible message, and PscOnCollectionChanged reapplies
            // the settings once a match appears.
            ApplyJx3ComSettings(_jx3BnEthSettings);
            UpdateValues();
        }

        #endregion Constructor, destructor

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for one property; an empty name, as passed in
        /// PscOnCollectionChanged, tells WPF bindings that all properties changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Implementation of INotifyPropertyChanged

        #region Public methods

        /// <summary>
        /// Moves keyboard focus to the next element so the control being edited loses focus; any
        /// exception from the focus move is swallowed.
        /// </summary>
        public void LeaveCurrentControl()
        {
            try
            {
                var focusedElement = Keyboard.FocusedElement as UIElement;
                focusedElement?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on every change of the communications collection but acts only while incompatible.
        /// UpdateValues writes fields without notification, so after a successful retry the device
        /// name is reapplied, because the incompatible branch replaced it, and all bindings are
        /// refreshed at once.
        /// </summary>
        private void PscOnCollectionChanged(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (!_pubSubCompatible)
            {
                UpdateValues();
                if (_pubSubCompatible)
                {
                    ApplyJx3ComSettings(_jx3BnEthSettings);
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        /// <summary>
        /// Assigns the field directly, without PropertyChanged; callers notify afterwards where
        /// needed.
        /// </summary>
        private void ApplyJx3ComSettings(Jx3ComSettings jx3BnEthSettings)
        {
            _deviceName = jx3BnEthSettings.DeviceName;
        }

        /// <summary>
        /// Writes most fields directly rather than through setters, so bindings see the new values
        /// only through later notifications: per property for MulticastGroup and the register
        /// titles, or the empty-name refresh in PscOnCollectionChanged.
        /// </summary>
        public void UpdateValues()
        {
            // The list is passed in and its count afterwards picks the branch: exactly one entry
            // means compatible, zero or several mean incompatible.
            _pubSubCommunications.FindPubSubCommunications(_hwTree.ProjectName, _hwConfig.Name, _strBusNodeId, _listBnEthPsc);
            if (_listBnEthPsc.Count == 1)
            {
                _deviceNameForeground = Brushes.White;
                _pubSubCompatible = true;

                // Cycle time is the largest of the four node values, at least 1, divided by 1000
                // with integer division. Example: 2000, 4000, 1000 and 4000 give 4000, shown as 4;
                // values all below 1000, such as 500, give 0.
                _cycleTime = 1;
                _cycleTime = Math.Max(_cycleTime, _listBnEthPsc[0].BusNodePub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listBnEthPsc[0].CtrlNodeSub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listBnEthPsc[0].CtrlNodePub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listBnEthPsc[0].BusNodeSub.CycleTime);
                _cycleTime /= 1000;

                _nMulticastGroup = _listBnEthPsc[0].BusNodePub.MulticastGroup;
                // If any node's group differs from BusNodePub's, the field is set to -1 and then
                // assigned through MulticastGroup, so the setter sees a change and writes
                // BusNodePub's group to all four nodes. Example: groups 3, 3, 5, 3 become 3 on
                // every node, and the project is marked modified.
                if ((_nMulticastGroup != _listBnEthPsc[0].CtrlNodeSub.MulticastGroup) || (_nMulticastGroup != _listBnEthPsc[0].CtrlNodePub.MulticastGroup) || (_nMulticastGroup != _listBnEthPsc[0].BusNodeSub.MulticastGroup))
                {
                    int nMulticastGroup = _nMulticastGroup;
                    _nMulticastGroup = -1;
                    MulticastGroup = nMulticastGroup;
                }

                _jcPubId = _listBnEthPsc[0].CtrlNodePub.ID;
                _bnEthSubId = _listBnEthPsc[0].BusNodeSub.ID;
                _bnEthPubId = _listBnEthPsc[0].BusNodePub.ID;
                _jcSubId = _listBnEthPsc[0].CtrlNodeSub.ID;

                // Subscriber IDs are also checked against the publisher set, so a subscriber ID
                // that matches no publisher gives a count of 0 and gets Blue.
                _jcPubIdUnique = IsPublisherIdUniqueInWorkspace(_listBnEthPsc[0].CtrlNodePub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jcSubIdUnique = IsPublisherIdUniqueInWorkspace(_listBnEthPsc[0].CtrlNodeSub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _bnEthPubIdUnique = IsPublisherIdUniqueInWorkspace(_listBnEthPsc[0].BusNodePub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _bnEthSubIdUnique = IsPublisherIdUniqueInWorkspace(_listBnEthPsc[0].BusNodeSub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;

                _strHeaderAddress = Properties.Resources.Jx3BnEthColHeaderAddress;
                _strHeaderRegisterName = Properties.Resources.Jx3BnEthColHeaderRegisterName;

                // Allow UI edit and be notify by list changes

                BindingOperations.EnableCollectionSynchronization(_listBnEthPsc[0].CtrlNodeSub.GetVariables(), ((System.Collections.ICollection)_listBnEthPsc[0].CtrlNodeSub.GetVariables()).SyncRoot);
                BindingOperations.EnableCollectionSynchronization(_listBnEthPsc[0].BusNodeSub.GetVariables(), ((System.Collections.ICollection)_listBnEthPsc[0].BusNodeSub.GetVariables()).SyncRoot);
                BindingOperations.EnableCollectionSynchronization(_listBnEthPsc[0].CtrlNodePub.GetVariables(), ((System.Collections.ICollection)_listBnEthPsc[0].CtrlNodePub.GetVariables()).SyncRoot);
                BindingOperations.EnableCollectionSynchronization(_listBnEthPsc[0].BusNodePub.GetVariables(), ((System.Collections.ICollection)_listBnEthPsc[0].BusNodePub.GetVariables()).SyncRoot);

                // Fills the four titles before the Count handlers are attached; the variable
                // properties are non-null here because the list has exactly one entry.
                UpdateVariableCountTitle();
                // Each handler reacts only to "Count" and rebuilds its title from the new count,
                // e.g. 3 variables give "3 " followed by the register resource text.
                JcPubVariables.PropertyChanged += JcPubVariablesOnPropertyChanged;
                JcSubVariables.PropertyChanged += JcSubVariablesOnPropertyChanged;
                BnEthSubVariables.PropertyChanged += BnEthSubVariablesOnPropertyChanged;
                BnEthPubVariables.PropertyChanged += BnEthPubVariablesOnPropertyChanged;
            }
            else
            {
                // The red message replaces the device name from the settings until
                // PscOnCollectionChanged finds a single match.
                _deviceNameForeground = Brushes.Red;
                _deviceName = Properties.Resources.PubSubConfigNotCompatible;
                _pubSubCompatible = false;

                // If GetPubSubCommunications returns null, no handler is attached and the flag
                // stays false, so a later call to UpdateValues tries again.
                if (!_bCollectionChangeEventSet)
                {
                    var psc = _pubSubCommunications.GetPubSubCommunications();
                    if (psc != null)
                    {
                        psc.CollectionChanged += PscOnCollectionChanged;
                        _bCollectionChangeEventSet = true;
                    }
                }
            }
        }

        private void BnEthPubVariablesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Count")
            {
                BnEthPubRegister = BnEthPubVariables.Count + " " + Properties.Resources.PubSubRegister;
            }
        }

        private void BnEthSubVariablesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Count")
            {
                BnEthSubRegister = BnEthSubVariables.Count + " " + Properties.Resources.PubSubRegister;
            }
        }

        private void JcSubVariablesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Count")
            {
                JcSubApplicationRegister = JcSubVariables.Count + " " + Properties.Resources.PubSubApplicationRegister;
            }
        }

        private void JcPubVariablesOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Count")
            {
                JcPubApplicationRegister = JcPubVariables.Count + " " + Properties.Resources.PubSubApplicationRegister;
            }
        }

        /// <summary>
        /// Reads all four variable lists, so it is only valid in the compatible state; the getters
        /// return null otherwise.
        /// </summary>
        private void UpdateVariableCountTitle()
        {
            JcPubApplicationRegister = JcPubVariables.Count + " " + Properties.Resources.PubSubApplicationRegister;
            JcSubApplicationRegister = JcSubVariables.Count + " " + Properties.Resources.PubSubApplicationRegister;
            BnEthSubRegister = BnEthSubVariables.Count + " " + Properties.Resources.PubSubRegister;
            BnEthPubRegister = BnEthPubVariables.Count + " " + Properties.Resources.PubSubRegister;
        }

        #endregion Public methods

        #region Public properties

        /// <summary>
        /// UpdateValues sets the field in both branches, so Equals in the setter has a non-null
        /// receiver after construction.
        /// </summary>
        public Brush DeviceNameForeground
        {
            get => _deviceNameForeground;
            set
            {
                if (!_deviceNameForeground.Equals(value))
                {
                    _deviceNameForeground = value;
                    OnPropertyChanged(nameof(DeviceNameForeground));
                }
            }
        }

        public string DeviceName
        {
            get => _deviceName;
            set
            {
                if (_deviceName != value)
                {
                    _deviceName = value;
                    OnPropertyChanged(nameof(DeviceName));
                }
            }
        }

        public bool PubSubCompatible
        {
            get => _pubSubCompatible;
            set
            {
                if (_pubSubCompatible != value)
                {
                    _pubSubCompatible = value;
                    OnPropertyChanged(nameof(PubSubCompatible));
                }
            }
        }

        /// <summary>
        /// Takes the shown value. A value of 0 or more is multiplied by 1000 and written to all
        /// four nodes, e.g. 5 becomes 5000 on each; a negative value stays in the field but is not
        /// written. Either way the change is announced and the project marked modified.
        /// </summary>
        public int CycleTime
        {
            get => _cycleTime;
            set
            {
                if (_cycleTime != value)
                {
                    _cycleTime = value;
                    if (_cycleTime >= 0)
                    {
                        int thisCycleTime = _cycleTime * 1000;

                        _listBnEthPsc[0].BusNodePub.CycleTime = thisCycleTime;
                        _listBnEthPsc[0].CtrlNodeSub.CycleTime = thisCycleTime;
                        _listBnEthPsc[0].CtrlNodePub.CycleTime = thisCycleTime;
                        _listBnEthPsc[0].BusNodeSub.CycleTime = thisCycleTime;

                        // Reset value - if necessary
                        _cycleTime = thisCycleTime / 1000;
                    }

                    OnPropertyChanged(nameof(CycleTime));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Like CycleTime but unscaled: 0 or more goes to all four nodes, a negative value stays in
        /// the field only. Needs the compatible state because it indexes the first entry.
        /// </summary>
        public int MulticastGroup
        {
            get => _nMulticastGroup;
            set
            {
                if (_nMulticastGroup != value)
                {
                    _nMulticastGroup = value;
                    if (_nMulticastGroup >= 0)
                    {
                        _listBnEthPsc[0].BusNodePub.MulticastGroup = _nMulticastGroup;
                        _listBnEthPsc[0].CtrlNodeSub.MulticastGroup = _nMulticastGroup;
                        _listBnEthPsc[0].CtrlNodePub.MulticastGroup = _nMulticastGroup;
                        _listBnEthPsc[0].BusNodeSub.MulticastGroup = _nMulticastGroup;
                    }

                    OnPropertyChanged(nameof(MulticastGroup));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public bool ShowNetworkIDs
        {
            get => _bShowNetworkIDs;
            set
            {
                if (_bShowNetworkIDs != value)
                {
                    _bShowNetworkIDs = value;
                    OnPropertyChanged(nameof(ShowNetworkIDs));
                }
            }
        }

        /// <summary>
        /// The four variable lists return null unless exactly one communication matched; otherwise
        /// they return that entry's node list.
        /// </summary>
        public ObservableImmutableList<PublisherVariable> JcPubVariables
        {
            get
            {
                if (_listBnEthPsc.Count != 1)
                {
                    return null;
                }
                return _listBnEthPsc[0].CtrlNodePub.GetVariables();
            }
        }

        public ObservableImmutableList<SubscriberVariable> JcSubVariables
        {
            get
            {
                if (_listBnEthPsc.Count != 1)
                {
                    return null;
                }
                return _listBnEthPsc[0].CtrlNodeSub.GetVariables();
            }
        }

        public ObservableImmutableList<PublisherVariable> BnEthPubVariables
        {
            get
            {
                if (_listBnEthPsc.Count != 1)
                {
                    return null;
                }
                return _listBnEthPsc[0].BusNodePub.GetVariables();
            }
        }

        public ObservableImmutableList<SubscriberVariable> BnEthSubVariables
        {
            get
            {
                if (_listBnEthPsc.Count != 1)
                {
                    return null;
                }
                return _listBnEthPsc[0].BusNodeSub.GetVariables();
            }
        }

        /// <summary>
        /// Silently ignores empty, non-numeric or non-positive text without notification, e.g. "0"
        /// or "abc", while "12" is accepted. It updates only the field and does not write the ID to
        /// the node.
        /// </summary>
        public string JcPubId
        {
            get => _jcPubId;
            set
            {
                if (_jcPubId != value)
                {
                    int id;
                    bool bParseCorrect = int.TryParse(value, out id);

                    if ((String.IsNullOrEmpty(value)) || (!bParseCorrect) || (id <= 0))
                    {
                        return;
                    }
                    _jcPubId = value;
                    OnPropertyChanged(nameof(JcPubId));
                }
            }
        }

        /// <summary>
        /// Unlike the publisher IDs, any string is accepted, including null or empty; the node is
        /// not updated.
        /// </summary>
        public string JcSubId
        {
            get => _jcSubId;
            set
            {
                if (_jcSubId != value)
                {
                    _jcSubId = value;
                    OnPropertyChanged(nameof(JcSubId));
                }
            }
        }

        public string BnEthPubId
        {
            get => _bnEthPubId;
            set
            {
                if (_bnEthPubId != value)
                {
                    int id;
                    bool bParseCorrect = int.TryParse(value, out id);

                    if ((String.IsNullOrEmpty(value)) || (!bParseCorrect) || (id <= 0))
                    {
                        return;
                    }
                    _bnEthPubId = value;
                    OnPropertyChanged(nameof(BnEthPubId));
                }
            }
        }

        public string BnEthSubId
        {
            get => _bnEthSubId;
            set
            {
                if (_bnEthSubId != value)
                {
                    _bnEthSubId = value;
                    OnPropertyChanged(nameof(BnEthSubId));
                }
            }
        }

        public Brush JcPubIdUnique
        {
            get => _jcPubIdUnique;
            set
            {
                if (!Equals(_jcPubIdUnique, value))
                {
                    _jcPubIdUnique = value;
                    OnPropertyChanged(nameof(JcPubIdUnique));
                }
            }
        }

        public Brush JcSubIdUnique
        {
            get => _jcSubIdUnique;
            set
            {
                if (!Equals(_jcSubIdUnique, value))
                {
                    _jcSubIdUnique = value;
                    OnPropertyChanged(nameof(JcSubIdUnique));
                }
            }
        }

        public Brush BnEthPubIdUnique
        {
            get => _bnEthPubIdUnique;
            set
            {
                if (!Equals(_bnEthPubIdUnique, value))
                {
                    _bnEthPubIdUnique = value;
                    OnPropertyChanged(nameof(BnEthPubIdUnique));
                }
            }
        }

        public Brush BnEthSubIdUnique
        {
            get => _bnEthSubIdUnique;
            set
            {
                if (!Equals(_bnEthSubIdUnique, value))
                {
                    _bnEthSubIdUnique = value;
                    OnPropertyChanged(nameof(BnEthSubIdUnique));
                }
            }
        }

        public string JcPubApplicationRegister
        {
            get => _jcPubApplicationRegister;
            set
            {
                if (_jcPubApplicationRegister != value)
                {
                    _jcPubApplicationRegister = value;
                    OnPropertyChanged(nameof(JcPubApplicationRegister));
                }
            }
        }

        public string JcSubApplicationRegister
        {
            get => _jcSubApplicationRegister;
            set
            {
                if (_jcSubApplicationRegister != value)
                {
                    _jcSubApplicationRegister = value;
                    OnPropertyChanged(nameof(JcSubApplicationRegister));
                }
            }
        }

        public string BnEthPubRegister
        {
            get => _bnEthPubRegister;
            set
            {
                if (_bnEthPubRegister != value)
                {
                    _bnEthPubRegister = value;
                    OnPropertyChanged(nameof(BnEthPubRegister));
                }
            }
        }

        public string BnEthSubRegister
        {
            get => _bnEthSubRegister;
            set
            {
                if (_bnEthSubRegister != value)
                {
                    _bnEthSubRegister = value;
                    OnPropertyChanged(nameof(BnEthSubRegister));
                }
            }
        }

        public string HeaderAddress
        {
            get => _strHeaderAddress;
            set
            {
                if (_strHeaderAddress != value)
                {
                    _strHeaderAddress = value;
                    OnPropertyChanged(nameof(HeaderAddress));
                }
            }
        }

        public string HeaderRegisterName
        {
            get => _strHeaderRegisterName;
            set
            {
                if (_strHeaderRegisterName != value)
                {
                    _strHeaderRegisterName = value;
                    OnPropertyChanged(nameof(HeaderRegisterName));
                }
            }
        }

        public ImageSource EditDocument => _editDocumentImage;

        #endregion Public properties

        #region Private methods

        /// <summary>
        /// Collects the CtrlNodePub and BusNodePub of every communication into a set, so equal
        /// publishers count once, then returns true only when exactly one distinct publisher has
        /// the given ID. Example: two distinct publishers with ID "7" give a count of 2, so false.
        /// </summary>
        private bool IsPublisherIdUniqueInWorkspace(string pubId)
        {
            ISet<Publisher> publishers = new HashSet<Publisher>();

            foreach (var pubsubitemSet in _pubSubCommunications)
            {
                if (!publishers.Contains(pubsubitemSet.CtrlNodePub))
                {
                    publishers.Add(pubsubitemSet.CtrlNodePub);
                }

                if (!publishers.Contains(pubsubitemSet.BusNodePub))
                {
                    publishers.Add(pubsubitemSet.BusNodePub);
                }
            }

            return publishers.Count(p => Equals(p.ID, pubId)) == 1;
        }

        #endregion Private methods

        #region Actions

        /// <summary>
        /// Opens a modal dialog for the first communication, owned by the main frame window. The
        /// two edit actions differ only in the fourth view model argument and the title. The 1300 ×
        /// 520 base size is scaled by the applied DPI factor and truncated, e.g. 1.5 gives 1950 ×
        /// 780.
        /// </summary>
        public void OnEditBnEthSubscriber()
        {
            var viewModel = new Jx3PublisherSubscriberViewModel(_listBnEthPsc[0], null, false, false, _xmlBnEthModuleData, _isVirtualSetup, _setProjectModifiedCommand, _bUseRegFloat);
            var view = new Jx3SubscriberParameterView() { DataContext = viewModel, WindowTitleSetter = "JX3-BN-ETH Subscriber"};
            var wrapper = new WindowWrapper(_hwndMainFrame);
            var size = new Size(1300, 520);
            double dDpiFactor = RegistryHelper.GetAppliedDpiFactor();
            size.Width *= dDpiFactor;
            size.Height *= dDpiFactor;

            view.ShowDialog(wrapper, new System.Drawing.Size((int)size.Width, (int)size.Height));
        }

        /// <summary>
        /// Controller-side counterpart of OnEditBnEthSubscriber; it passes true as the fourth
        /// argument.
        /// </summary>
        public void OnEditCtrlSubscriber()
        {
            var viewModel = new Jx3PublisherSubscriberViewModel(_listBnEthPsc[0], null, false, true, _xmlBnEthModuleData, _isVirtualSetup, _setProjectModifiedCommand, _bUseRegFloat);
            var view = new Jx3SubscriberParameterView() { DataContext = viewModel, WindowTitleSetter = "Controller Subscriber" };
            var size = new Size(1300, 520);
            double dDpiFactor = RegistryHelper.GetAppliedDpiFactor();
            size.Width *= dDpiFactor;
            size.Height *= dDpiFactor;
            var wrapper = new WindowWrapper(_hwndMainFrame);

            view.ShowDialog(wrapper, new System.Drawing.Size((int)size.Width, (int)size.Height));
        }

        /// <summary>
        /// Reassigns the IDs from the nodes through the setters, so only changed values raise
        /// PropertyChanged; for the two publisher IDs an empty, non-numeric or non-positive node ID
        /// leaves the shown value unchanged.
        /// </summary>
        public void RefreshPubSubNameID()
        {
            JcPubId = _listBnEthPsc[0].CtrlNodePub.ID;
            BnEthSubId = _listBnEthPsc[0].BusNodeSub.ID;
            BnEthPubId = _listBnEthPsc[0].BusNodePub.ID;
            JcSubId = _listBnEthPsc[0].CtrlNodeSub.ID;
        }

        #endregion Actions
    }
}
