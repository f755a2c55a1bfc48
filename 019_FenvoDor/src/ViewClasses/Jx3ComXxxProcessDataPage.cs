/*
 * Edits the cyclic process-data exchange between the root hardware node and one module node: two
 * publisher/subscriber pairs per direction, each pair linked by a shared ID. The constructor
 * applies a settings preset, then runs CheckData to locate and validate the eight
 * PublisherSubscriber objects. If they fit, FillInitialData sets one common cycle time, registers
 * change callbacks and derives the register windows. User edits arrive through LostFocus or the
 * Enter key and are written to both sides, with registers split between the two objects of a pair
 * at TelegramSize. Outside changes return through OnPubSubChanged, which queues a recompute and a
 * control refresh; FormIsClosing detaches the callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Controls.Drawing;
using FenvoDor.Properties;
using Solnolia.Controls.Setup;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Hosts the whole page; all state lives in instance fields, and every handler reads and writes
    /// the same register window fields under _syncLock.
    /// </summary>
    public class Jx3ComXxxProcessDataPage : Form
    {
        /// <summary>
        /// Immutable preset for one module type: captions, register limit, adapter-side start
        /// indices and colour. The constructor is private, so only the two static instances below
        /// exist.
        /// </summary>
        public class Jx3ComSettings
        {
            private Jx3ComSettings(string deviceName,
                                   string moduleName,
                                   int maxRegisters, 
                                   int startIndexPub, 
                                   int startIndexSub, 
                                   string labelTitlePub,
                                   string labelTitleSub,
                                   string labelStartItem,
                                   string labelItemCount,
                                   string labelEndItem,
                                   Color bgColor)
            {
                DeviceName = deviceName;
                ModuleName = moduleName;
                MaxRegisters = maxRegisters;
                StartIndexPub = startIndexPub;
                StartIndexSub = startIndexSub;
                LabelTitlePub = labelTitlePub;
                LabelTitleSub = labelTitleSub;
                LabelStartItem = labelStartItem;
                LabelItemCount = labelItemCount;
                LabelEndItem = labelEndItem;
                BackgroundColor = bgColor;
            }

            /// <summary>
            /// Shown as the device caption; when CheckData fails, the constructor appends an
            /// incompatibility note to it in red.
            /// </summary>
            public string DeviceName { get; private set; }
            public string ModuleName { get; private set; }
            /// <summary>
            /// Upper bound for both register counts; the count handlers clamp the entered value to
            /// it after the overlap test.
            /// </summary>
            public int MaxRegisters { get; private set; }
            /// <summary>
            /// First adapter-side index of the publisher direction; UpdateControls shows the range
            /// StartIndexPub .. StartIndexPub + count - 1.
            /// </summary>
            public int StartIndexPub { get; private set; }
            /// <summary>
            /// First adapter-side index of the subscriber direction, displayed the same way as
            /// StartIndexPub.
            /// </summary>
            public int StartIndexSub { get; private set; }
            /// <summary>
            /// ApplyJx3ComSettings shows LabelTitleSub on the module's Pub group box and
            /// LabelTitlePub on its Sub group box.
            /// </summary>
            public string LabelTitlePub { get; private set; }
            public string LabelTitleSub { get; private set; }
            public string LabelStartItem { get; private set; }
            public string LabelItemCount { get; private set; }
            public string LabelEndItem { get; private set; }
            /// <summary>
            /// Applied to the module rectangles, its group boxes and the arrow ends that touch the
            /// module.
            /// </summary>
            public Color BackgroundColor { get; private set; }

            /// <summary>
            /// Preset with a limit of 126 registers and both adapter ranges starting at index 0;
            /// the two titles come from one format string filled with different arguments.
            /// </summary>
            public static Jx3ComSettings Jx3ComEipa = new Jx3ComSettings(
                "JX3-COM-EIPA",
                Resources.EthernetIPAdapter,
                126,
                0,
                0,
                 string.Format(Resources.EthernetIPAdapterSettingsTitle, 100),
                 string.Format(Resources.EthernetIPAdapterSettingsTitle, 101),
                 Resources.EthernetIPAdapterSettingsStartIndex,
                 Resources.EthernetIPAdapterSettingsIndexCount,
                 Resources.EthernetIPAdapterSettingsEndIndex,
                SetupColors.ColorJx3ComEipa);

            /// <summary>
            /// Preset with a limit of 125 registers, one title for both directions, and adapter
            /// ranges starting at 1 and 126; with 10 subscriber registers the adapter range shows
            /// 126..135.
            /// </summary>
            public static Jx3ComSettings Jx3ComPnd = new Jx3ComSettings(
                "JX3-COM-PND",
                 Resources.ProfinetDevice,
                125,
                1,
                126,
                Resources.ProfinetDeviceSettingsTitle,
                Resources.ProfinetDeviceSettingsTitle,
                Resources.ProfinetDeviceSettingsStartSlot,
                Resources.ProfinetDeviceSettingsSlotCount,
                Resources.ProfinetDeviceSettingsEndSlot,
                SetupColors.ColorJx3ComPnd);
        }

        /// <summary>
        /// Number of registers held by the first object of each pair; addresses from start to start
        /// + 63 go to the first object and higher ones to the second. Example: root start 100 with
        /// count 70 puts 100..163 in the first object and 164..169 in the second.
        /// </summary>
        private const int TelegramSize = 64;

        /// <summary>
        /// Preset chosen by the caller; it supplies captions and colours and the MaxRegisters limit
        /// used by the count handlers.
        /// </summary>
        private readonly Jx3ComSettings _jx3ComSettings;
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// Module node whose PubSub list is matched by ID against the root node, which is
        /// ArrHardwareNodes[0].
        /// </summary>
        private readonly HardwareNode _hwNodeJx3ComXxx;
        private readonly HardwareConfiguration _hwConfig;

        /// <summary>
        /// Root-side publishers; each is paired by ID with a module-side subscriber (_pubCtrl1 with
        /// _subComXxx1, _pubCtrl2 with _subComXxx2).
        /// </summary>
        private PublisherSubscriber _pubCtrl1;
        private PublisherSubscriber _pubCtrl2;
        /// <summary>
        /// Root-side subscribers; each is paired by ID with a module-side publisher (_subCtrl1 with
        /// _pubComXxx1, _subCtrl2 with _pubComXxx2).
        /// </summary>
        private PublisherSubscriber _subCtrl1;
        private PublisherSubscriber _subCtrl2;
        /// <summary>
        /// Module-side objects. CheckData fills all eight fields first and FillInitialData
        /// reassigns them; when CheckData fails, some of them may still be null.
        /// </summary>
        private PublisherSubscriber _subComXxx1;
        private PublisherSubscriber _subComXxx2;
        private PublisherSubscriber _pubComXxx1;
        private PublisherSubscriber _pubComXxx2;

        /// <summary>
        /// Root-side publisher window. OnPubSubConfigurationChanged derives it from the variables,
        /// and the start and count handlers change it on user input.
        /// </summary>
        private int _jcPublisherStartRegister;
        private int _jcPublisherRegisterCount;

        /// <summary>
        /// Root-side subscriber window, kept the same way as the publisher window; the start and
        /// count handlers check that the two windows never overlap.
        /// </summary>
        private int _jcSubscriberStartRegister;
        private int _jcSubscriberRegisterCount;

        /// <summary>
        /// True when CheckData rejected the layout. In that state no edit handler is attached, and
        /// the delegate add/remove methods return at once because the pub/sub fields may be
        /// incomplete.
        /// </summary>
        private readonly bool _isLocked;
        /// <summary>
        /// Module data read by ID; it provides the module-side start registers and the format
        /// strings used to name generated variables.
        /// </summary>
        private readonly XmlHardwareData _xmlComXxxModuleData;
        /// <summary>
        /// Taken by every edit handler, so one edit's checks and writes finish before another
        /// starts; Monitor locks are re-entrant, so a nested call on the same thread does not
        /// block.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Minimum cycle time in the text box's whole units; the constructor turns 0 into 1 so that
        /// the clamp in OnCycleTimeChanged always has a floor.
        /// </summary>
        private readonly int _nCycleTimeMinValue;

        private IContainer components = null;

        /// <summary>
        /// The order matters: controls must exist before the tooltip and the settings are applied,
        /// and the module XML must be loaded before CheckData and FillInitialData use it.
        /// </summary>
        public Jx3ComXxxProcessDataPage(Jx3ComSettings jx3ComSettings,
            HardwareManagerMDIView mdiView,
            HardwareManagerMDIClient hwmdiClient,
            HardwareNode hwNode,
            HardwareConfiguration hwConfig,
            int nCycleTimeMinValue)
        {
            _jx3ComSettings = jx3ComSettings;
            InitializeComponent();
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNodeJx3ComXxx = hwNode;
            _hwConfig = hwConfig;
            _nCycleTimeMinValue = nCycleTimeMinValue;

            // The tooltip quotes the caller's value, so it is added only for a positive minimum,
            // before 0 is replaced by 1.
            if (_nCycleTimeMinValue > 0)
            {
                ToolTip toolTipCyleTime = new ToolTip();
                string toolTipStr = string.Format(Resources.CycleTimeMinValueTooltip, nCycleTimeMinValue);
                toolTipCyleTime.SetToolTip(textBoxCycleTime, toolTipStr);
            }

            if (_nCycleTimeMinValue == 0)
            {
                _nCycleTimeMinValue = 1;
            }

            // Loaded before any refresh, because UpdateControls and the variable generators read
            // module start registers and name formats from it.
            _xmlComXxxModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_hwNodeJx3ComXxx.ID);

            ApplyJx3ComSettings(jx3ComSettings);
            // CheckData also assigns the eight pub/sub fields as a side effect, even when it
            // returns false.
            _isLocked = !CheckData();

            // A rejected layout makes the page read-only: every input box is disabled and no
            // handlers are attached, so nothing is written back to the model.
            if (_isLocked)
            {
                textBoxCycleTime.Enabled = false;
                tbJetControlPubStart.Enabled = false;
                tbJetControlPubCount.Enabled = false;
                tbJetControlSubStart.Enabled = false;
                tbJetControlSubCount.Enabled = false;
                txtJetControlPubId1.Enabled = false;
                txtJetControlPubId2.Enabled = false;
                txtComXxxPubId1.Enabled = false;
                txtComXxxPubId2.Enabled = false;

                lblDeviceName.ForeColor = Color.Red;
                lblDeviceName.Text += " " + Resources.PubSubConfigNotCompatible;
            }
            else
            {
                // Runs before any edit handler exists, so its initial writes to the model and the
                // controls cannot trigger the handlers.
                FillInitialData();

                // Enter (through HandleKeyPress) and LostFocus both reach the same handler; the
                // handlers compare against the stored value, so a second call for an unchanged
                // entry does nothing.
                tbJetControlPubStart.KeyPress += HandleKeyPress;
                tbJetControlPubCount.KeyPress += HandleKeyPress;
                tbJetControlSubStart.KeyPress += HandleKeyPress;
                tbJetControlSubCount.KeyPress += HandleKeyPress;
                
                tbJetControlPubStart.LostFocus += OnPublisherStartRegisterChanged;
                tbJetControlPubCount.LostFocus += OnPublisherRegisterCountChanged;
                tbJetControlSubStart.LostFocus += OnSubscriberStartRegisterChanged;
                tbJetControlSubCount.LostFocus += OnSubscriberRegisterCountChanged;

                txtJetControlPubId1.KeyPress += HandleKeyPress;
                txtJetControlPubId2.KeyPress += HandleKeyPress;
                txtComXxxPubId1.KeyPress += HandleKeyPress;
                txtComXxxPubId2.KeyPress += HandleKeyPress;

                txtJetControlPubId1.LostFocus += OnPublisherIdChanged;
                txtJetControlPubId2.LostFocus += OnPublisherIdChanged;
                txtComXxxPubId1.LostFocus += OnPublisherIdChanged;
                txtComXxxPubId2.LostFocus += OnPublisherIdChanged;

                textBoxCycleTime.KeyPress += HandleKeyPress;
                textBoxCycleTime.LostFocus += OnCycleTimeChanged;
            }

            // Makes the ID group boxes match the checkbox and fills every control. On the locked
            // path, UpdateIdControl tolerates pub/sub fields that are still null.
            OnShowPublisherIdsChanged(null, null);
        }

        /// <summary>
        /// Pushes the preset into captions and colours; it touches only controls, not the model.
        /// </summary>
        void ApplyJx3ComSettings(Jx3ComSettings jx3ComSettings)
        {
            lblDeviceName.Text = jx3ComSettings.DeviceName;
            lblComXxx.Text = jx3ComSettings.ModuleName;

            // pub
            gbComXxxPub.Text = jx3ComSettings.LabelTitleSub;
            lblComXxxPubStartIndex.Text = jx3ComSettings.LabelStartItem;
            lblComXxxPubIndexCount.Text = jx3ComSettings.LabelItemCount;
            lblComXxxPubEndIndex.Text = jx3ComSettings.LabelEndItem;

            // sub
            gbComXxxSub.Text = jx3ComSettings.LabelTitlePub;
            lblComXxxSubStartIndex.Text = jx3ComSettings.LabelStartItem;
            lblComXxxSubIndexCount.Text = jx3ComSettings.LabelItemCount;
            lblComXxxSubEndIndex.Text = jx3ComSettings.LabelEndItem;

            rectComXxx.FillColor = jx3ComSettings.BackgroundColor;
            lblComXxx.BackColor = jx3ComSettings.BackgroundColor;

            rectComXxxSub.FillColor = jx3ComSettings.BackgroundColor;
            gbComXxxPub.BackColor = jx3ComSettings.BackgroundColor;

            rectComXxxPub.FillColor = jx3ComSettings.BackgroundColor;
            gbComXxxSub.BackColor = jx3ComSettings.BackgroundColor;

            // Only the arrow ends next to the module take the preset colour; the other ends keep
            // their designer colours.
            arrowRightJx3Com.Color2 = jx3ComSettings.BackgroundColor;
            arrowLeftJx3Com.Color1 = jx3ComSettings.BackgroundColor;
        }

        /// <summary>
        /// Rebuilds the four pairs by matching IDs between module and root, forces one cycle time
        /// onto all eight objects, then attaches the change callbacks and derives the register
        /// windows.
        /// </summary>
        void FillInitialData()
        {
            HardwareNode rootNode = _hwConfig.ArrHardwareNodes[0];
            int nFirstCycleTime = 1;

            // Find the subscribers of the Jx3ComEipa node (only for those which have a matching publisher in the root node)
            PublisherSubscriber[] arrJx3ComSubscribers =
                _hwNodeJx3ComXxx.PubSub.Where(ps => !ps.IsPublisher).ToArray();
            IEnumerable<string> jx3ComSubscriberIds = arrJx3ComSubscribers.Select(p => p.ID).Distinct();
            PublisherSubscriber[] arrJx3Com2JetControlPubs =
                rootNode.PubSub.Where(ps => ps.IsPublisher && jx3ComSubscriberIds.Contains(ps.ID)).ToArray();
            // The cycle time starts at 1 and is raised to the first matched root publisher's
            // value, then to the first matched root subscriber's value; since CheckData required
            // equal values, this normally yields that common value.
            nFirstCycleTime = Math.Max(nFirstCycleTime, arrJx3Com2JetControlPubs.Select(p => p.CycleTime).FirstOrDefault());

            // Find the publishers of the Jx3ComEipa node (only for those which have a matching subscriber in the root node)
            PublisherSubscriber[] arrJx3ComPublishers =
                _hwNodeJx3ComXxx.PubSub.Where(ps => ps.IsPublisher).ToArray();
            IEnumerable<string> jx3ComPublisherIds = arrJx3ComPublishers.Select(p => p.ID).Distinct();
            PublisherSubscriber[] arrJx3Com2JetControlSubs =
                rootNode.PubSub.Where(ps => !ps.IsPublisher && jx3ComPublisherIds.Contains(ps.ID)).ToArray();
            nFirstCycleTime = Math.Max(nFirstCycleTime, arrJx3Com2JetControlSubs.Select(p => p.CycleTime).FirstOrDefault());
            // The model stores 1000 times the displayed unit: a stored 20000 shows as 20. If every
            // matched value is 0, the stored value becomes 1 and integer division shows 0.
            textBoxCycleTime.Text = Convert.ToString(nFirstCycleTime / 1000);

            // Indices 0 and 1 follow the root node's order, which is not necessarily the order
            // CheckData used. Single throws unless exactly one module object carries the matched
            // ID.
            _pubCtrl1 = arrJx3Com2JetControlPubs[0];
            _pubCtrl2 = arrJx3Com2JetControlPubs[1];
            _subComXxx1 = arrJx3ComSubscribers.Single(s => s.ID.Equals(_pubCtrl1.ID));
            _subComXxx2 = arrJx3ComSubscribers.Single(s => s.ID.Equals(_pubCtrl2.ID));

            _subCtrl1 = arrJx3Com2JetControlSubs[0];
            _subCtrl2 = arrJx3Com2JetControlSubs[1];
            _pubComXxx1 = arrJx3ComPublishers.Single(p => p.ID.Equals(_subCtrl1.ID));
            _pubComXxx2 = arrJx3ComPublishers.Single(p => p.ID.Equals(_subCtrl2.ID));

            // Set cycle time.
            _pubCtrl1.CycleTime = nFirstCycleTime;
            _pubCtrl2.CycleTime = nFirstCycleTime;
            _subCtrl1.CycleTime = nFirstCycleTime;
            _subCtrl2.CycleTime = nFirstCycleTime;

            _subComXxx1.CycleTime = nFirstCycleTime;
            _subComXxx2.CycleTime = nFirstCycleTime;
            _pubComXxx1.CycleTime = nFirstCycleTime;
            _pubComXxx2.CycleTime = nFirstCycleTime;

            // Callbacks are attached before the first recompute, so later outside changes are
            // seen; the recompute then fills every control.
            AddChangedPubSubDelegates();
            OnPubSubConfigurationChanged();
        }

        /// <summary>
        /// Owners must call this when the page closes, because otherwise the eight pub/sub objects
        /// keep references to OnPubSubChanged.
        /// </summary>
        public void FormIsClosing()
        {
            RemoveChangedPubSubDelegates();
        }

        /// <summary>
        /// Registers one handler on all eight objects. This must be paired with
        /// RemoveChangedPubSubDelegates, and it is skipped when locked because the fields may be
        /// null.
        /// </summary>
        public void AddChangedPubSubDelegates()
        {
            if (_isLocked)
                return;

            _pubComXxx1.AddChangedPubSubDelegate(OnPubSubChanged);
            _pubComXxx2.AddChangedPubSubDelegate(OnPubSubChanged);
            _subCtrl1.AddChangedPubSubDelegate(OnPubSubChanged);
            _subCtrl2.AddChangedPubSubDelegate(OnPubSubChanged);

            _pubCtrl1.AddChangedPubSubDelegate(OnPubSubChanged);
            _pubCtrl2.AddChangedPubSubDelegate(OnPubSubChanged);
            _subComXxx1.AddChangedPubSubDelegate(OnPubSubChanged);
            _subComXxx2.AddChangedPubSubDelegate(OnPubSubChanged);
        }

        /// <summary>
        /// Mirror of AddChangedPubSubDelegates; it removes the same handler from the same eight
        /// objects.
        /// </summary>
        public void RemoveChangedPubSubDelegates()
        {
            if (_isLocked)
                return;

            _pubComXxx1.RemoveChangedPubSubDelegate(OnPubSubChanged);
            _pubComXxx2.RemoveChangedPubSubDelegate(OnPubSubChanged);
            _subCtrl1.RemoveChangedPubSubDelegate(OnPubSubChanged);
            _subCtrl2.RemoveChangedPubSubDelegate(OnPubSubChanged);

            _pubCtrl1.RemoveChangedPubSubDelegate(OnPubSubChanged);
            _pubCtrl2.RemoveChangedPubSubDelegate(OnPubSubChanged);
            _subComXxx1.RemoveChangedPubSubDelegate(OnPubSubChanged);
            _subComXxx2.RemoveChangedPubSubDelegate(OnPubSubChanged);
        }

        /// <summary>
        /// Notifications can come from any thread. When the form handle exists and the caller is
        /// off the UI thread, the handling is marshalled and the caller blocks until it is done;
        /// otherwise it runs inline.
        /// </summary>
        private void OnPubSubChanged(PublisherSubscriber pubSub, PublisherSubscriberEventArgs args)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action(() => HandlePubSubChanged(pubSub, args)));
            }
            else
            {
                HandlePubSubChanged(pubSub, args);
            }
        }

        /// <summary>
        /// Only the first hint is examined, and it must be a string naming the kind of change; any
        /// other kind, such as a cycle time change, is ignored.
        /// </summary>
        private void HandlePubSubChanged(PublisherSubscriber pubSub, PublisherSubscriberEventArgs args)
        {
            var hints = args.Hints;
            if (hints.Length < 1)
            {
                return;
            }

            string strTypeOfChange = hints[0] as string;
            if (strTypeOfChange == null)
                return;

            // Without a handle, BeginInvoke would throw, so early or late notifications are
            // dropped.
            if (!IsHandleCreated)
                return;

            switch (strTypeOfChange)
            {
                case "ID":
                case "RemoveVariables":
                case "AddVariable":
                case "AddVariables":
                case "InsertVariables":
                case "StartAddressChanged":
                    // Queued rather than run at once, so the recompute happens after the current
                    // call stack, including this page's own AddVariables or SetStartAddress calls,
                    // has returned. Several notifications queue several recomputes, and each one
                    // gives the same result.
                    BeginInvoke(new Action(OnPubSubConfigurationChanged));
                    break;
            }
        }

        /// <summary>
        /// Derives each window from the live variables: the count is the number of distinct
        /// variables across both objects, and the start is the lowest address. Example: addresses
        /// 100..163 plus 164..169 give a start of 100 and a count of 70.
        /// </summary>
        public void OnPubSubConfigurationChanged()
        {
            var jcPublishers = new List<PSVariable>(_pubCtrl1.Variables).Union(_pubCtrl2.Variables).ToList();
            var jcSubscribers = new List<PSVariable>(_subCtrl1.Variables).Union(_subCtrl2.Variables).ToList();

            _jcPublisherRegisterCount = jcPublishers.Count;
            // With no variables the previous start is kept, so clearing a direction does not move
            // its start field.
            _jcPublisherStartRegister = jcPublishers.Any() ? jcPublishers.Min(v => v.Address) : _jcPublisherStartRegister;

            _jcSubscriberRegisterCount = jcSubscribers.Count;
            _jcSubscriberStartRegister = jcSubscribers.Any()
                ? jcSubscribers.Min(v => v.Address)
                : _jcSubscriberStartRegister;

            UpdateControls();
        }

        /// <summary>
        /// Converts the entry to the model unit and writes it to all eight objects. Example: with a
        /// minimum of 2, an entry of 1 is stored as 2000 and shown again as 2.
        /// </summary>
        void OnCycleTimeChanged(object sender, EventArgs e)
        {
            try
            {
                int nCycleTimeInMs = Math.Max(_nCycleTimeMinValue, textBoxCycleTime.Value) * 1000;
                // A negative product only happens on integer overflow in the default unchecked
                // context, for example an entry of 3000000, and is treated as invalid.
                if (nCycleTimeInMs >= 0)
                {
                    _pubCtrl1.CycleTime = nCycleTimeInMs;
                    _pubCtrl2.CycleTime = nCycleTimeInMs;
                    _subCtrl1.CycleTime = nCycleTimeInMs;
                    _subCtrl2.CycleTime = nCycleTimeInMs;
                    _subComXxx1.CycleTime = nCycleTimeInMs;
                    _subComXxx2.CycleTime = nCycleTimeInMs;
                    _pubComXxx1.CycleTime = nCycleTimeInMs;
                    _pubComXxx2.CycleTime = nCycleTimeInMs;
                    // Writes the clamped value back, so the box shows what was actually stored.
                    textBoxCycleTime.Value = nCycleTimeInMs/1000;
                }
                else
                {
                    // Undo restores the box's previous text for a rejected entry; an exception
                    // from any step also reverts the entry instead of propagating.
                    textBoxCycleTime.Undo();
                }
            }
            catch (Exception)
            {
                textBoxCycleTime.Undo();
            }
        }

        /// <summary>
        /// Wired by the designer to the checkbox and also called once by the constructor; it shows
        /// or hides all four ID group boxes together.
        /// </summary>
        void OnShowPublisherIdsChanged(object sender, EventArgs e)
        {
            bool showPublisherIDs = cbShowPublisherIDs.Checked;

            gbUID1.Visible = showPublisherIDs;
            gbUID2.Visible = showPublisherIDs;
            gbUID3.Visible = showPublisherIDs;
            gbUID4.Visible = showPublisherIDs;

            UpdateControls();
        }

        /// <summary>
        /// Only the Enter key is acted on. Marking it handled keeps the control from processing the
        /// character, and the sender decides which commit handler runs, the same one its LostFocus
        /// event calls; other keys pass through unchanged.
        /// </summary>
        private void HandleKeyPress(object sender, KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar == '\r')
            {
                eventArgs.Handled = true;

                if (Equals(sender, tbJetControlPubStart))
                {
                    OnPublisherStartRegisterChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, tbJetControlPubCount))
                {
                    OnPublisherRegisterCountChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, tbJetControlSubStart))
                {
                    OnSubscriberStartRegisterChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, tbJetControlSubCount))
                {
                    OnSubscriberRegisterCountChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, txtJetControlPubId1))
                {
                    OnPublisherIdChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, txtJetControlPubId2))
                {
                    OnPublisherIdChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, txtComXxxPubId1))
                {
                    OnPublisherIdChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, txtComXxxPubId2))
                {
                    OnPublisherIdChanged(sender, eventArgs);
                    return;
                }
                if (Equals(sender, textBoxCycleTime))
                {
                    OnCycleTimeChanged(sender, eventArgs);
                    return;
                }
            }
        }

        /// <summary>
        /// Commits a new root publisher start. The entry is accepted if it is not negative and its
        /// window does not overlap the subscriber window; otherwise the box is reset to the stored
        /// start.
        /// </summary>
        void OnPublisherStartRegisterChanged(object sender, EventArgs eventArgs)
        {
            lock (_syncLock)
            {
                int startRegister = tbJetControlPubStart.Value;

                // Example: with a publisher count of 10 and a subscriber window of 105..114, an
                // entry of 100 covers 100..109, overlaps, and is reverted.
                if (startRegister >= 0 && 
                    !ValuesAreOverlapping(startRegister, _jcPublisherRegisterCount,
                                          _jcSubscriberStartRegister, _jcSubscriberRegisterCount))
                {
                    if (_jcPublisherStartRegister != startRegister)
                    {
                        _jcPublisherStartRegister = startRegister;

                        // Moves the root publishers and keeps the 64-register split: the second
                        // object starts right after the first object's capacity.
                        _pubCtrl1.SetStartAddress(_jcPublisherStartRegister);
                        _pubCtrl2.SetStartAddress(_jcPublisherStartRegister + TelegramSize);

                        // The module subscribers are re-placed from the read-only module start
                        // box, which UpdateControls fills from the module XML, so only the root
                        // side actually moves.
                        _subComXxx1.SetStartAddress(tbJx3ComXxxSubStart.Value);
                        _subComXxx2.SetStartAddress(tbJx3ComXxxSubStart.Value + TelegramSize);
                        SetProjectModified();
                    }
                }
                else
                {
                    tbJetControlPubStart.Value = (_jcPublisherStartRegister);
                }
            }
        }

        /// <summary>
        /// Commits a new publisher count. Overlap is tested with the entered count, then the count
        /// is clamped to the preset's MaxRegisters. Example: an entry of 200 under the 126-register
        /// preset is stored as 126.
        /// </summary>
        void OnPublisherRegisterCountChanged(object sender, EventArgs eventArgs)
        {
            lock (_syncLock)
            {
                int startRegisterCount = tbJetControlPubCount.Value;
                if (startRegisterCount >= 0 && 
                    !ValuesAreOverlapping(_jcPublisherStartRegister, startRegisterCount,
                                          _jcSubscriberStartRegister, _jcSubscriberRegisterCount))
                {
                    startRegisterCount = Math.Min(startRegisterCount, _jx3ComSettings.MaxRegisters);

                    if (_jcPublisherRegisterCount != startRegisterCount)
                    {
                        int nOldRegisterCount = _jcPublisherRegisterCount;
                        _jcPublisherRegisterCount = startRegisterCount;

                        // The old and new counts are passed so that only the difference is added
                        // or trimmed on both sides.
                        UpdatePublisherVariables(nOldRegisterCount, _jcPublisherRegisterCount);
                    }
                }
                // Written in every case, so a rejected or clamped entry shows the effective count.
                tbJetControlPubCount.Value = (_jcPublisherRegisterCount);
            }
        }

        /// <summary>
        /// Same rules as the publisher start, applied to the root subscribers; the module
        /// publishers are re-placed from the module start box.
        /// </summary>
        void OnSubscriberStartRegisterChanged(object sender, EventArgs eventArgs)
        {
            lock (_syncLock)
            {
                int startRegister = tbJetControlSubStart.Value;

                if (startRegister >= 0 &&
                    !ValuesAreOverlapping(_jcPublisherStartRegister, _jcPublisherRegisterCount, 
                                          startRegister, _jcSubscriberRegisterCount))
                {
                    if (_jcSubscriberStartRegister != startRegister)
                    {
                        _jcSubscriberStartRegister = startRegister;

                        _subCtrl1.SetStartAddress(_jcSubscriberStartRegister);
                        _subCtrl2.SetStartAddress(_jcSubscriberStartRegister + TelegramSize);

                        _pubComXxx1.SetStartAddress(tbJx3ComXxxPubStart.Value);
                        _pubComXxx2.SetStartAddress(tbJx3ComXxxPubStart.Value + TelegramSize);
                        SetProjectModified();
                    }
                }
                else
                {
                    tbJetControlSubStart.Value = (_jcSubscriberStartRegister);
                }
            }
        }

        /// <summary>
        /// Same rules as the publisher count, applied to the subscriber direction.
        /// </summary>
        void OnSubscriberRegisterCountChanged(object sender, EventArgs eventArgs)
        {
            lock (_syncLock)
            {
                int startRegisterCount = tbJetControlSubCount.Value;
                if (startRegisterCount >= 0 && 
                    !ValuesAreOverlapping(_jcPublisherStartRegister, _jcPublisherRegisterCount,
                                          _jcSubscriberStartRegister, startRegisterCount))
                {
                    startRegisterCount = Math.Min(startRegisterCount, _jx3ComSettings.MaxRegisters);

                    if (_jcSubscriberRegisterCount != startRegisterCount)
                    {
                        int nOldRegisterCount = _jcSubscriberRegisterCount;
                        _jcSubscriberRegisterCount = startRegisterCount;

                        UpdateSubscriberVariables(nOldRegisterCount, _jcSubscriberRegisterCount);
                    }
                }
                tbJetControlSubCount.Value = (_jcSubscriberRegisterCount);
            }
        }

        /// <summary>
        /// Inclusive interval test: each range runs from start to start + count - 1, and they
        /// overlap when each one's end reaches the other's start. Example: 0..9 and 10..14 do not
        /// overlap because 9 is below 10.
        /// </summary>
        private static bool ValuesAreOverlapping(int nPublisherStartReg, int nPublisherRegCount,
                                                 int nSubscriberStartReg, int nSubscriberRegCount)
        {
            return nPublisherStartReg + nPublisherRegCount - 1 >= nSubscriberStartReg &&
                   nSubscriberStartReg + nSubscriberRegCount - 1 >= nPublisherStartReg;
        }

        /// <summary>
        /// Commits an edited publisher ID from one of the four editable boxes. A duplicate warns
        /// the user, any other invalid entry is silently reverted, and a valid ID renames the
        /// publisher and its subscribers.
        /// </summary>
        void OnPublisherIdChanged(object sender, EventArgs eventArgs)
        {
            lock (_syncLock)
            {
                var txtPublisherId = sender as MyNumericTextBox;
                if (txtPublisherId == null)
                    return;

                PublisherSubscriber ps = GetAssociatedPublisher(txtPublisherId);

                string configName, prjName;
                _mdiView.GetProjectConfig(out configName, out prjName);

                int nId;
                // Non-numeric text leaves nId at 0, so the comparison below uses "0", and the
                // later check nId <= 0 rejects the entry.
                bool isNumeric = int.TryParse(txtPublisherId.Text, out nId);

                // The duplicate check runs only when the number differs from the current ID, so
                // re-entering the same ID never triggers a warning.
                if (ps != null &&
                    !Equals(ps.ID, Convert.ToString(nId)) &&
                    IsPublisherIdUsedInProject(txtPublisherId))
                {
                    // The entered text is saved first because UpdateControls overwrites the box
                    // with the stored ID before the message is shown.
                    string strEnteredID = txtPublisherId.Text;
                    UpdateControls();
                    MessageBox.Show(this,
                                    string.Format(Resources.ErrorDuplicatePublisherId, strEnteredID),
                                    Resources.ErrorInvalidValue,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                // The entry is rejected if there is no publisher, the ID is unchanged, the text is
                // empty, the server rejects the ID for this configuration, or the value is not a
                // positive integer; the refresh restores the old ID.
                if (ps == null ||
                    Equals(ps.ID, txtPublisherId.Text) ||
                    string.IsNullOrEmpty(txtPublisherId.Text) ||
                    !_hwmdiClient.HWMClient.IsPubSubIDValid(configName, txtPublisherId.Text, ps) ||
                    !isNumeric || nId <= 0)
                {
                    UpdateControls();
                    return;
                }
                ChangePublisherId(ps, txtPublisherId.Text);
            }
        }

        /// <summary>
        /// Maps only the four editable publisher ID boxes to their objects; any other box gives
        /// null, which the caller treats as "nothing to change".
        /// </summary>
        PublisherSubscriber GetAssociatedPublisher(MyNumericTextBox numTextBox)
        {
            PublisherSubscriber ps = null;
            if (ReferenceEquals(numTextBox, txtJetControlPubId1))
                ps = _pubCtrl1;
            else if (ReferenceEquals(numTextBox, txtJetControlPubId2))
                ps = _pubCtrl2;
            else if (ReferenceEquals(numTextBox, txtComXxxPubId1))
                ps = _pubComXxx1;
            else if (ReferenceEquals(numTextBox, txtComXxxPubId2))
                ps = _pubComXxx2;
            return ps;
        }

        /// <summary>
        /// Renames a publisher together with every subscriber that carried its old ID, so the pairs
        /// stay linked.
        /// </summary>
        private void ChangePublisherId(PublisherSubscriber publisher, string newId)
        {
            string pubId = publisher.ID;
            // Generated publishers search only their own project and configuration for
            // subscribers; others search the whole workspace.
            var csb = publisher.GeneratedPubSub
                ? _hwmdiClient.HWMClient.GetAllSubscribers(publisher.PrjName, publisher.ConfigName)
                : _hwmdiClient.HWMClient.GetAllSubscribersInWorkspace();

            // Get all subscribers with the id pubId
            IEnumerable<PublisherSubscriber> subscribers = csb.Where(s => Equals(s.ID, pubId));

            publisher.ID = newId;
            // Change the Id of all subscribers with the pubId
            foreach (PublisherSubscriber subscriber in subscribers)
            {
                subscriber.ID = newId;
            }
        }

        /// <summary>
        /// Looks only at publishers in _pubCtrl1's project and configuration; a null box counts as
        /// unused.
        /// </summary>
        bool IsPublisherIdUsedInProject(MyNumericTextBox txtPublisherId)
        {
            bool isUsed = false;
            if (txtPublisherId != null)
            {
                string pubId = txtPublisherId.Text;
                var csb = _hwmdiClient.HWMClient.GetAllPublishers(_pubCtrl1.PrjName, _pubCtrl1.ConfigName);
                isUsed = csb.Any(p => p.IsPublisher && Equals(p.ID, pubId));
            }
            return isUsed;
        }

        /// <summary>
        /// True only when exactly one publisher in the workspace has this ID. Zero matches, as with
        /// an empty ID, or several matches give false.
        /// </summary>
        bool IsPublisherIdUniqueInWorkspace(string pubId)
        {
            var csb = _hwmdiClient.HWMClient.GetAllPublishersInWorkspace();
            bool isUnique = csb.Count(p => p.IsPublisher && Equals(p.ID, pubId)) == 1;
            return isUnique;
        }

        /// <summary>
        /// Grows or shrinks the publisher direction on both sides: root publishers at the root
        /// window, module subscribers at the module's subscriber start. A rise from 60 to 70 with a
        /// root start of 100 adds indices 60..69 at addresses 160..169, putting 160..163 in the
        /// first object and 164..169 in the second.
        /// </summary>
        void UpdatePublisherVariables(int oldCount, int newCount)
        {
            {
                string strPublisherName = _xmlComXxxModuleData.PubRegisterNameController;
                if (newCount > oldCount)
                {
                    int nStartRegisterJx3Com = _xmlComXxxModuleData.SubStartRegisterModule;

                    List<int> l_indices = Enumerable.Range(oldCount, newCount - oldCount).ToList();

                    // Names use the module's format string with the bus node ID and a 1-based
                    // index; addresses run from the root publisher start.
                    Dictionary<int, PSVariable> pubVars = l_indices.ToDictionary(i => i,
                        i => new PSVariable
                        {
                            Name = string.Format(strPublisherName, _hwNodeJx3ComXxx.BusNodeID, i + 1),
                            Address = _jcPublisherStartRegister + i,
                            DataType = "regINT"
                        });

                    _pubCtrl1.AddVariables(pubVars.Values.Where(p => p.Address < _jcPublisherStartRegister + TelegramSize).OrderBy(p => p.Address).ToList(), false);
                    _pubCtrl2.AddVariables(pubVars.Values.Where(p => p.Address >= _jcPublisherStartRegister + TelegramSize).OrderBy(p => p.Address).ToList(), false);

                    // Each module subscriber mirrors the publisher at the same index: it has the
                    // same ObjID and data type, a name prefixed with "Sub_", and its address
                    // offset from the module's subscriber start register.
                    List<PSVariable> vars = l_indices.Select(i => new PSVariable
                    {
                        ObjID = pubVars[i].ObjID,
                        Name = "Sub_" + pubVars[i].Name,
                        Active = true,
                        DataType = pubVars[i].DataType,
                        GenerateVariable = false,
                        Address = nStartRegisterJx3Com + i,
                        ValueOnError = 0.0,
                        ValueOnErrorMask = SubscriberVariable.ValueOnErrorMaskDefault,
                        SetValueOnError = true
                    }).ToList();

                    // Split at the module start plus 64, independent of the root split, because
                    // the two sides have different start registers.
                    _subComXxx1.AddVariables(vars.Where(s => s.Address < nStartRegisterJx3Com + TelegramSize).OrderBy(s => s.Address).ToList(), false);
                    _subComXxx2.AddVariables(vars.Where(s => s.Address >= nStartRegisterJx3Com + TelegramSize).OrderBy(s => s.Address).ToList(), false);
                }
                else if (newCount < oldCount)
                {
                    // Each object's argument is its share of newCount: the second object gets
                    // max(newCount - 64, 0) and the first gets min(newCount, 64). Example: 70
                    // gives 6 and 64, while 30 gives 0 and 30.
                    _pubCtrl2.RemoveVariablesAfter(Math.Max(newCount - TelegramSize, 0), false);
                    _subComXxx2.RemoveVariablesAfter(Math.Max(newCount - TelegramSize, 0), false);
                    _pubCtrl1.RemoveVariablesAfter(Math.Min(newCount, TelegramSize), false);
                    _subComXxx1.RemoveVariablesAfter(Math.Min(newCount, TelegramSize), false);
                }
            }

            SetProjectModified();
        }

        /// <summary>
        /// Mirror of UpdatePublisherVariables for the other direction: module publishers at the
        /// module's publisher start register, root subscribers at the root subscriber window.
        /// </summary>
        void UpdateSubscriberVariables(int oldCount, int newCount)
        {
            {
                string strSubscriberName = _xmlComXxxModuleData.PubRegisterNameModule;
                if (newCount > oldCount)
                {
                    int nStartRegisterJx3Com = _xmlComXxxModuleData.PubStartRegisterModule;
                    
                    List<int> l_indices = Enumerable.Range(oldCount, newCount - oldCount).ToList();
                    Dictionary<int, PSVariable> pubVars = l_indices.ToDictionary(i => i,
                        i => new PSVariable
                        {
                            Name = string.Format(strSubscriberName, _hwNodeJx3ComXxx.BusNodeID, i + 1),
                            Address = nStartRegisterJx3Com + i,
                            DataType = "regINT"
                        });

                    // Module publishers are split at the module start plus 64.
                    _pubComXxx1.AddVariables(pubVars.Values.Where(p => p.Address < nStartRegisterJx3Com + TelegramSize).OrderBy(p => p.Address).ToList(), false);
                    _pubComXxx2.AddVariables(pubVars.Values.Where(p => p.Address >= nStartRegisterJx3Com + TelegramSize).OrderBy(p => p.Address).ToList(), false);

                    List<PSVariable> vars = l_indices.Select(i => new PSVariable
                    {
                        ObjID = pubVars[i].ObjID,
                        Name = "Sub_" + pubVars[i].Name,
                        Active = true,
                        DataType = pubVars[i].DataType,
                        GenerateVariable = false,
                        Address = _jcSubscriberStartRegister + i,
                        ValueOnError = 0.0,
                        ValueOnErrorMask = SubscriberVariable.ValueOnErrorMaskDefault,
                        SetValueOnError = true
                    }).ToList();

                    // Root subscribers are split at the root subscriber start plus 64.
                    _subCtrl1.AddVariables(vars.Where(s => s.Address < _jcSubscriberStartRegister + TelegramSize).OrderBy(s => s.Address).ToList(), false);
                    _subCtrl2.AddVariables(vars.Where(s => s.Address >= _jcSubscriberStartRegister + TelegramSize).OrderBy(s => s.Address).ToList(), false);
                }
                else if (newCount < oldCount)
                {
                    // The same kept counts as the publisher shrink: the second objects get
                    // max(newCount - 64, 0) and the first get min(newCount, 64).
                    _pubComXxx2.RemoveVariablesAfter(Math.Max(newCount - TelegramSize, 0), false);
                    _subCtrl2.RemoveVariablesAfter(Math.Max(newCount - TelegramSize, 0), false);
                    _pubComXxx1.RemoveVariablesAfter(Math.Min(newCount, TelegramSize), false);
                    _subCtrl1.RemoveVariablesAfter(Math.Min(newCount, TelegramSize), false);
                }
            }

            SetProjectModified();
        }

        /// <summary>
        /// Flags the active configuration as modified, so the changes to the pub/sub model are
        /// registered as unsaved.
        /// </summary>
        private void SetProjectModified()
        {
            string configName, prjName;
            _mdiView.GetProjectConfig(out configName, out prjName);
            _hwmdiClient.HWMClient.SetProjectModified(configName, true, true);
        }

        /// <summary>
        /// Rewrites every field from the stored windows. End boxes show start + count - 1, or stay
        /// empty when the count is 0; for example, start 100 with count 70 shows 169.
        /// </summary>
        void UpdateControls()
        {
            tbJetControlPubStart.Value = (_jcPublisherStartRegister);
            tbJetControlPubCount.Value = (_jcPublisherRegisterCount);
            tbJetControlPubEnd.Text = _jcPublisherRegisterCount == 0
                                          ? string.Empty
                                          : Convert.ToString(_jcPublisherStartRegister + _jcPublisherRegisterCount - 1);
            // The module and adapter boxes show the root count with their own fixed starts: the
            // module start comes from the XML and the adapter start from the preset.
            tbJx3ComXxxSubStart.Value = (_xmlComXxxModuleData.SubStartRegisterModule);
            tbJx3ComXxxSubCount.Value = (_jcPublisherRegisterCount);
            tbJx3ComXxxSubEnd.Text = _jcPublisherRegisterCount == 0
                                         ? string.Empty
                                         : Convert.ToString(_xmlComXxxModuleData.SubStartRegisterModule +
                                                            _jcPublisherRegisterCount - 1);

            tbAdapterPubStart.Value = (_jx3ComSettings.StartIndexPub);
            tbAdapterPubCount.Value = (_jcPublisherRegisterCount);
            tbAdapterPubEnd.Text = _jcPublisherRegisterCount == 0
                                       ? string.Empty
                                       : Convert.ToString(_jx3ComSettings.StartIndexPub + _jcPublisherRegisterCount - 1);

            tbJetControlSubStart.Value = (_jcSubscriberStartRegister);
            tbJetControlSubCount.Value = (_jcSubscriberRegisterCount);
            tbJetControlSubEnd.Text = _jcSubscriberRegisterCount == 0
                                          ? string.Empty
                                          : Convert.ToString(_jcSubscriberStartRegister + _jcSubscriberRegisterCount - 1);
            tbJx3ComXxxPubStart.Value = (_xmlComXxxModuleData.PubStartRegisterModule);
            tbJx3ComXxxPubCount.Value = (_jcSubscriberRegisterCount);
            tbJx3ComXxxPubEnd.Text = _jcSubscriberRegisterCount == 0
                                         ? string.Empty
                                         : Convert.ToString(_xmlComXxxModuleData.PubStartRegisterModule +
                                                            _jcSubscriberRegisterCount - 1);

            tbAdapterSubStart.Value = (_jx3ComSettings.StartIndexSub);
            tbAdapterSubCount.Value = (_jcSubscriberRegisterCount);
            tbAdapterSubEnd.Text = _jcSubscriberRegisterCount == 0
                                       ? string.Empty
                                       : Convert.ToString(_jx3ComSettings.StartIndexSub + _jcSubscriberRegisterCount - 1);

            // IDs are refreshed for all eight objects, including the read-only subscriber boxes,
            // so mismatches show up in colour.
            UpdateIdControl(_pubCtrl1, txtJetControlPubId1);
            UpdateIdControl(_subComXxx1, txtComXxxSubId1);

            UpdateIdControl(_pubCtrl2, txtJetControlPubId2);
            UpdateIdControl(_subComXxx2, txtComXxxSubId2);

            UpdateIdControl(_pubComXxx1, txtComXxxPubId1);
            UpdateIdControl(_subCtrl1, txtJetControlSubId1);

            UpdateIdControl(_pubComXxx2, txtComXxxPubId2);
            UpdateIdControl(_subCtrl2, txtJetControlSubId2);
        }

        /// <summary>
        /// A null object shows an empty ID. Blue marks an ID that does not belong to exactly one
        /// publisher in the workspace.
        /// </summary>
        void UpdateIdControl(PublisherSubscriber ps, MyNumericTextBox txtBox)
        {
            string strId = ps == null ? string.Empty : ps.ID;
            txtBox.Text = strId;
            txtBox.ForeColor = IsPublisherIdUniqueInWorkspace(strId) ? SystemColors.WindowText : Color.Blue;
        }

        /// <summary>
        /// Decides whether the page can edit this layout, and assigns the eight pub/sub fields
        /// while it checks, even when it fails.
        /// </summary>
        bool CheckData()
        {
            // The root node and the module node must both exist.
            if (_hwConfig.ArrHardwareNodes.Count < 2)
            {
                return false;
            }

            // The module must have 2 to 4 pub/sub entries; the later checks narrow this to exactly
            // two per direction.
            if (_hwNodeJx3ComXxx.PubSub.Count < 2 ||
                _hwNodeJx3ComXxx.PubSub.Count > 4)
            {
                return false;
            }

            HardwareNode rootNode = _hwConfig.ArrHardwareNodes[0];
            if (rootNode.PubSub.Count == 0)
            {
                return false;
            }

            var l_dataSource = new List<int>();

            int nController = 0;
            int nJx3Module = 0;
            foreach (PublisherSubscriber p in _hwNodeJx3ComXxx.PubSub)
            {
                if (p.IsPublisher)
                {
                    l_dataSource.Add(p.CycleTime);

                    if (nController == 0)
                        _pubComXxx1 = p;
                    else
                        _pubComXxx2 = p;

                    bool found = false;

                    // Only the first root subscriber with a matching ID is taken; any further
                    // match is ignored.
                    foreach (PublisherSubscriber subCtrl in rootNode.PubSub.Where(subCtrl => !subCtrl.IsPublisher && subCtrl.ID == p.ID))
                    {
                        found = true;
                        l_dataSource.Add(subCtrl.CycleTime);

                        if (nController == 0)
                            _subCtrl1 = subCtrl;
                        else
                            _subCtrl2 = subCtrl;
                        break;
                    }
                    // Counted even when no match is found, but the method then returns false right
                    // away.
                    ++nController;

                    if (!found)
                    {
                        return false;
                    }
                }
                else
                {
                    l_dataSource.Add(p.CycleTime);

                    if (nJx3Module == 0)
                        _subComXxx1 = p;
                    else
                        _subComXxx2 = p;

                    bool found = false;
                    foreach (PublisherSubscriber pubCtrl in rootNode.PubSub.Where(pubCtrl => pubCtrl.IsPublisher && pubCtrl.ID == p.ID))
                    {
                        found = true;
                        l_dataSource.Add(pubCtrl.CycleTime);

                        if (nJx3Module == 0)
                            _pubCtrl1 = pubCtrl;
                        else
                            _pubCtrl2 = pubCtrl;
                        break;
                    }
                    ++nJx3Module;
                    if (!found)
                    {
                        return false;
                    }
                }
            }

            // All cycle time values must be equal.
            if (l_dataSource.Count > 0)
            {
                int nFirstCycleTime = l_dataSource[0];
                if (l_dataSource.Any(nCycleTime => nFirstCycleTime != nCycleTime))
                {
                    return false;
                }
            }

            // Example: three module publishers with one subscriber give nController = 3 and fail;
            // by then the third publisher has already overwritten _pubComXxx2.
            if (nController > 2 || nJx3Module > 2)
                return false;

            // All eight must be set; for example, one publisher and one subscriber pass every
            // earlier check but leave _pubComXxx2 and the other second objects null.
            return _pubComXxx1 != null && _pubComXxx2 != null &&
                   _subCtrl1 != null && _subCtrl2 != null &&
                   _pubCtrl1 != null && _pubCtrl2 != null &&
                   _subComXxx1 != null && _subComXxx2 != null;
        }

        /// <summary>
        /// Disposes designer components; it does not detach the pub/sub callbacks, which
        /// FormIsClosing does.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout, sizes and texts come from the form's resources through ApplyResources; the only
        /// event wired here is the checkbox's CheckedChanged, because the edit handlers are
        /// attached in the constructor and only when the page is unlocked.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Jx3ComXxxProcessDataPage));
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbJetControlPubEnd = new MyNumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbJetControlPubCount = new MyNumericTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbJetControlPubStart = new MyNumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gbUID1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtJetControlPubId2 = new MyNumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtJetControlPubId1 = new MyNumericTextBox();
            this.roundRectangle3 = new Solnolia.Controls.Setup.RoundRectangle();
            this.labelMs = new System.Windows.Forms.Label();
            this.labelCycleTime = new System.Windows.Forms.Label();
            this.textBoxCycleTime = new MyNumericTextBox();
            this.labelJetControl = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gbComXxxSub = new System.Windows.Forms.GroupBox();
            this.tbAdapterSubEnd = new MyNumericTextBox();
            this.lblComXxxSubEndIndex = new System.Windows.Forms.Label();
            this.tbAdapterSubCount = new MyNumericTextBox();
            this.lblComXxxSubIndexCount = new System.Windows.Forms.Label();
            this.tbAdapterSubStart = new MyNumericTextBox();
            this.lblComXxxSubStartIndex = new System.Windows.Forms.Label();
            this.rectComXxxPub = new Solnolia.Controls.Setup.RoundRectangle();
            this.panel6 = new System.Windows.Forms.Panel();
            this.gbUID2 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtJetControlSubId2 = new MyNumericTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtJetControlSubId1 = new MyNumericTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbJetControlSubEnd = new MyNumericTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbJetControlSubCount = new MyNumericTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbJetControlSubStart = new MyNumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.roundRectangle4 = new Solnolia.Controls.Setup.RoundRectangle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbJx3ComXxxPubEnd = new MyNumericTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbJx3ComXxxPubCount = new MyNumericTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbJx3ComXxxPubStart = new MyNumericTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.gbUID4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtComXxxPubId2 = new MyNumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtComXxxPubId1 = new MyNumericTextBox();
            this.roundRectangle7 = new Solnolia.Controls.Setup.RoundRectangle();
            this.panelRegister = new System.Windows.Forms.Panel();
            this.gbUID3 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtComXxxSubId2 = new MyNumericTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtComXxxSubId1 = new MyNumericTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbJx3ComXxxSubEnd = new MyNumericTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbJx3ComXxxSubCount = new MyNumericTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbJx3ComXxxSubStart = new MyNumericTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.roundRectangle6 = new Solnolia.Controls.Setup.RoundRectangle();
            this.lblComXxx = new MyLabel();
            this.panelEthernetIPAdapter = new System.Windows.Forms.Panel();
            this.rectComXxx = new Solnolia.Controls.Setup.RoundRectangle();
            this.labelBusNode = new MyLabel();
            this.panelBusNode = new System.Windows.Forms.Panel();
            this.roundRectangle5 = new Solnolia.Controls.Setup.RoundRectangle();
            this.panelJX3ComEipa = new System.Windows.Forms.Panel();
            this.lblDeviceName = new MyLabel();
            this.roundRectangle8 = new Solnolia.Controls.Setup.RoundRectangle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbComXxxPub = new System.Windows.Forms.GroupBox();
            this.tbAdapterPubEnd = new MyNumericTextBox();
            this.lblComXxxPubEndIndex = new System.Windows.Forms.Label();
            this.tbAdapterPubCount = new MyNumericTextBox();
            this.lblComXxxPubIndexCount = new System.Windows.Forms.Label();
            this.tbAdapterPubStart = new MyNumericTextBox();
            this.lblComXxxPubStartIndex = new System.Windows.Forms.Label();
            this.rectComXxxSub = new Solnolia.Controls.Setup.RoundRectangle();
            this.cbShowPublisherIDs = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label14 = new MyLabel();
            this.roundRectangle2 = new Solnolia.Controls.Setup.RoundRectangle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rectJetControl = new Solnolia.Controls.Setup.RoundRectangle();
            this.arrowLeftJx3Com = new Solnolia.Controls.Drawing.Arrow();
            this.arrowLeftJetControl = new Solnolia.Controls.Drawing.Arrow();
            this.arrowRightJx3Com = new Solnolia.Controls.Drawing.Arrow();
            this.arrowRightJetControl = new Solnolia.Controls.Drawing.Arrow();
            this.panel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbUID1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbComXxxSub.SuspendLayout();
            this.panel6.SuspendLayout();
            this.gbUID2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gbUID4.SuspendLayout();
            this.panelRegister.SuspendLayout();
            this.gbUID3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panelEthernetIPAdapter.SuspendLayout();
            this.panelBusNode.SuspendLayout();
            this.panelJX3ComEipa.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbComXxxPub.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Controls.Add(this.gbUID1);
            this.panel5.Controls.Add(this.roundRectangle3);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.groupBox3.Controls.Add(this.tbJetControlPubEnd);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.tbJetControlPubCount);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.tbJetControlPubStart);
            this.groupBox3.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tbJetControlPubEnd
            // 
            this.tbJetControlPubEnd.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbJetControlPubEnd, "tbJetControlPubEnd");
            this.tbJetControlPubEnd.Name = "tbJetControlPubEnd";
            this.tbJetControlPubEnd.ReadOnly = true;
            this.tbJetControlPubEnd.Value = 0;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbJetControlPubCount
            // 
            resources.ApplyResources(this.tbJetControlPubCount, "tbJetControlPubCount");
            this.tbJetControlPubCount.Name = "tbJetControlPubCount";
            this.tbJetControlPubCount.Value = 0;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbJetControlPubStart
            // 
            resources.ApplyResources(this.tbJetControlPubStart, "tbJetControlPubStart");
            this.tbJetControlPubStart.Name = "tbJetControlPubStart";
            this.tbJetControlPubStart.Value = 0;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // gbUID1
            // 
            this.gbUID1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.gbUID1.Controls.Add(this.label1);
            this.gbUID1.Controls.Add(this.txtJetControlPubId2);
            this.gbUID1.Controls.Add(this.label2);
            this.gbUID1.Controls.Add(this.txtJetControlPubId1);
            resources.ApplyResources(this.gbUID1, "gbUID1");
            this.gbUID1.Name = "gbUID1";
            this.gbUID1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtJetControlPubId2
            // 
            resources.ApplyResources(this.txtJetControlPubId2, "txtJetControlPubId2");
            this.txtJetControlPubId2.Name = "txtJetControlPubId2";
            this.txtJetControlPubId2.Value = 0;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtJetControlPubId1
            // 
            resources.ApplyResources(this.txtJetControlPubId1, "txtJetControlPubId1");
            this.txtJetControlPubId1.Name = "txtJetControlPubId1";
            this.txtJetControlPubId1.Value = 0;
            // 
            // roundRectangle3
            // 
            this.roundRectangle3.BackColor = System.Drawing.Color.Transparent;
            this.roundRectangle3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.roundRectangle3, "roundRectangle3");
            this.roundRectangle3.Name = "roundRectangle3";
            this.roundRectangle3.Radius = 12;
            // 
            // labelMs
            // 
            resources.ApplyResources(this.labelMs, "labelMs");
            this.labelMs.Name = "labelMs";
            // 
            // labelCycleTime
            // 
            resources.ApplyResources(this.labelCycleTime, "labelCycleTime");
            this.labelCycleTime.Name = "labelCycleTime";
            // 
            // textBoxCycleTime
            // 
            resources.ApplyResources(this.textBoxCycleTime, "textBoxCycleTime");
            this.textBoxCycleTime.Name = "textBoxCycleTime";
            this.textBoxCycleTime.Value = 0;
            // 
            // labelJetControl
            // 
            this.labelJetControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(151)))), ((int)(((byte)(195)))));
            resources.ApplyResources(this.labelJetControl, "labelJetControl");
            this.labelJetControl.ForeColor = System.Drawing.Color.Transparent;
            this.labelJetControl.Name = "labelJetControl";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.gbComXxxSub);
            this.panel3.Controls.Add(this.rectComXxxPub);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // gbComXxxSub
            // 
            this.gbComXxxSub.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gbComXxxSub.Controls.Add(this.tbAdapterSubEnd);
            this.gbComXxxSub.Controls.Add(this.lblComXxxSubEndIndex);
            this.gbComXxxSub.Controls.Add(this.tbAdapterSubCount);
            this.gbComXxxSub.Controls.Add(this.lblComXxxSubIndexCount);
            this.gbComXxxSub.Controls.Add(this.tbAdapterSubStart);
            this.gbComXxxSub.Controls.Add(this.lblComXxxSubStartIndex);
            resources.ApplyResources(this.gbComXxxSub, "gbComXxxSub");
            this.gbComXxxSub.Name = "gbComXxxSub";
            this.gbComXxxSub.TabStop = false;
            // 
            // tbAdapterSubEnd
            // 
            resources.ApplyResources(this.tbAdapterSubEnd, "tbAdapterSubEnd");
            this.tbAdapterSubEnd.Name = "tbAdapterSubEnd";
            this.tbAdapterSubEnd.ReadOnly = true;
            this.tbAdapterSubEnd.Value = 0;
            // 
            // lblComXxxSubEndIndex
            // 
            resources.ApplyResources(this.lblComXxxSubEndIndex, "lblComXxxSubEndIndex");
            this.lblComXxxSubEndIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblComXxxSubEndIndex.Name = "lblComXxxSubEndIndex";
            // 
            // tbAdapterSubCount
            // 
            resources.ApplyResources(this.tbAdapterSubCount, "tbAdapterSubCount");
            this.tbAdapterSubCount.Name = "tbAdapterSubCount";
            this.tbAdapterSubCount.ReadOnly = true;
            this.tbAdapterSubCount.Value = 0;
            // 
            // lblComXxxSubIndexCount
            // 
            resources.ApplyResources(this.lblComXxxSubIndexCount, "lblComXxxSubIndexCount");
            this.lblComXxxSubIndexCount.BackColor = System.Drawing.Color.Transparent;
            this.lblComXxxSubIndexCount.Name = "lblComXxxSubIndexCount";
            // 
            // tbAdapterSubStart
            // 
            resources.ApplyResources(this.tbAdapterSubStart, "tbAdapterSubStart");
            this.tbAdapterSubStart.Name = "tbAdapterSubStart";
            this.tbAdapterSubStart.ReadOnly = true;
            this.tbAdapterSubStart.Value = 0;
            // 
            // lblComXxxSubStartIndex
            // 
            resources.ApplyResources(this.lblComXxxSubStartIndex, "lblComXxxSubStartIndex");
            this.lblComXxxSubStartIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblComXxxSubStartIndex.Name = "lblComXxxSubStartIndex";
            // 
            // rectComXxxPub
            // 
            this.rectComXxxPub.BackColor = System.Drawing.Color.Transparent;
            this.rectComXxxPub.FillColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.rectComXxxPub, "rectComXxxPub");
            this.rectComXxxPub.Name = "rectComXxxPub";
            this.rectComXxxPub.Radius = 12;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.gbUID2);
            this.panel6.Controls.Add(this.groupBox4);
            this.panel6.Controls.Add(this.roundRectangle4);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // gbUID2
            // 
            this.gbUID2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.gbUID2.Controls.Add(this.label26);
            this.gbUID2.Controls.Add(this.txtJetControlSubId2);
            this.gbUID2.Controls.Add(this.label27);
            this.gbUID2.Controls.Add(this.txtJetControlSubId1);
            resources.ApplyResources(this.gbUID2, "gbUID2");
            this.gbUID2.Name = "gbUID2";
            this.gbUID2.TabStop = false;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // txtJetControlSubId2
            // 
            resources.ApplyResources(this.txtJetControlSubId2, "txtJetControlSubId2");
            this.txtJetControlSubId2.Name = "txtJetControlSubId2";
            this.txtJetControlSubId2.ReadOnly = true;
            this.txtJetControlSubId2.Value = 0;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // txtJetControlSubId1
            // 
            resources.ApplyResources(this.txtJetControlSubId1, "txtJetControlSubId1");
            this.txtJetControlSubId1.Name = "txtJetControlSubId1";
            this.txtJetControlSubId1.ReadOnly = true;
            this.txtJetControlSubId1.Value = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.groupBox4.Controls.Add(this.tbJetControlSubEnd);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.tbJetControlSubCount);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.tbJetControlSubStart);
            this.groupBox4.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tbJetControlSubEnd
            // 
            resources.ApplyResources(this.tbJetControlSubEnd, "tbJetControlSubEnd");
            this.tbJetControlSubEnd.Name = "tbJetControlSubEnd";
            this.tbJetControlSubEnd.ReadOnly = true;
            this.tbJetControlSubEnd.Value = 0;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbJetControlSubCount
            // 
            resources.ApplyResources(this.tbJetControlSubCount, "tbJetControlSubCount");
            this.tbJetControlSubCount.Name = "tbJetControlSubCount";
            this.tbJetControlSubCount.Value = 0;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tbJetControlSubStart
            // 
            resources.ApplyResources(this.tbJetControlSubStart, "tbJetControlSubStart");
            this.tbJetControlSubStart.Name = "tbJetControlSubStart";
            this.tbJetControlSubStart.Value = 0;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // roundRectangle4
            // 
            this.roundRectangle4.BackColor = System.Drawing.Color.Transparent;
            this.roundRectangle4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.roundRectangle4, "roundRectangle4");
            this.roundRectangle4.Name = "roundRectangle4";
            this.roundRectangle4.Radius = 12;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.gbUID4);
            this.panel1.Controls.Add(this.roundRectangle7);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.groupBox5.Controls.Add(this.tbJx3ComXxxPubEnd);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.tbJx3ComXxxPubCount);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.tbJx3ComXxxPubStart);
            this.groupBox5.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // tbJx3ComXxxPubEnd
            // 
            resources.ApplyResources(this.tbJx3ComXxxPubEnd, "tbJx3ComXxxPubEnd");
            this.tbJx3ComXxxPubEnd.Name = "tbJx3ComXxxPubEnd";
            this.tbJx3ComXxxPubEnd.ReadOnly = true;
            this.tbJx3ComXxxPubEnd.Value = 0;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            // 
            // tbJx3ComXxxPubCount
            // 
            resources.ApplyResources(this.tbJx3ComXxxPubCount, "tbJx3ComXxxPubCount");
            this.tbJx3ComXxxPubCount.Name = "tbJx3ComXxxPubCount";
            this.tbJx3ComXxxPubCount.ReadOnly = true;
            this.tbJx3ComXxxPubCount.Value = 0;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            // 
            // tbJx3ComXxxPubStart
            // 
            resources.ApplyResources(this.tbJx3ComXxxPubStart, "tbJx3ComXxxPubStart");
            this.tbJx3ComXxxPubStart.Name = "tbJx3ComXxxPubStart";
            this.tbJx3ComXxxPubStart.ReadOnly = true;
            this.tbJx3ComXxxPubStart.Value = 0;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // gbUID4
            // 
            this.gbUID4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.gbUID4.Controls.Add(this.label4);
            this.gbUID4.Controls.Add(this.txtComXxxPubId2);
            this.gbUID4.Controls.Add(this.label5);
            this.gbUID4.Controls.Add(this.txtComXxxPubId1);
            resources.ApplyResources(this.gbUID4, "gbUID4");
            this.gbUID4.Name = "gbUID4";
            this.gbUID4.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtComXxxPubId2
            // 
            resources.ApplyResources(this.txtComXxxPubId2, "txtComXxxPubId2");
            this.txtComXxxPubId2.Name = "txtComXxxPubId2";
            this.txtComXxxPubId2.Value = 0;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtComXxxPubId1
            // 
            resources.ApplyResources(this.txtComXxxPubId1, "txtComXxxPubId1");
            this.txtComXxxPubId1.Name = "txtComXxxPubId1";
            this.txtComXxxPubId1.Value = 0;
            // 
            // roundRectangle7
            // 
            this.roundRectangle7.BackColor = System.Drawing.Color.Transparent;
            this.roundRectangle7.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.roundRectangle7, "roundRectangle7");
            this.roundRectangle7.Name = "roundRectangle7";
            this.roundRectangle7.Radius = 12;
            // 
            // panelRegister
            // 
            this.panelRegister.BackColor = System.Drawing.Color.Transparent;
            this.panelRegister.Controls.Add(this.gbUID3);
            this.panelRegister.Controls.Add(this.groupBox6);
            this.panelRegister.Controls.Add(this.roundRectangle6);
            resources.ApplyResources(this.panelRegister, "panelRegister");
            this.panelRegister.Name = "panelRegister";
            // 
            // gbUID3
            // 
            this.gbUID3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.gbUID3.Controls.Add(this.label24);
            this.gbUID3.Controls.Add(this.txtComXxxSubId2);
            this.gbUID3.Controls.Add(this.label25);
            this.gbUID3.Controls.Add(this.txtComXxxSubId1);
            resources.ApplyResources(this.gbUID3, "gbUID3");
            this.gbUID3.Name = "gbUID3";
            this.gbUID3.TabStop = false;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txtComXxxSubId2
            // 
            resources.ApplyResources(this.txtComXxxSubId2, "txtComXxxSubId2");
            this.txtComXxxSubId2.Name = "txtComXxxSubId2";
            this.txtComXxxSubId2.ReadOnly = true;
            this.txtComXxxSubId2.Value = 0;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // txtComXxxSubId1
            // 
            resources.ApplyResources(this.txtComXxxSubId1, "txtComXxxSubId1");
            this.txtComXxxSubId1.Name = "txtComXxxSubId1";
            this.txtComXxxSubId1.ReadOnly = true;
            this.txtComXxxSubId1.Value = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.groupBox6.Controls.Add(this.tbJx3ComXxxSubEnd);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.tbJx3ComXxxSubCount);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.tbJx3ComXxxSubStart);
            this.groupBox6.Controls.Add(this.label17);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tbJx3ComXxxSubEnd
            // 
            resources.ApplyResources(this.tbJx3ComXxxSubEnd, "tbJx3ComXxxSubEnd");
            this.tbJx3ComXxxSubEnd.Name = "tbJx3ComXxxSubEnd";
            this.tbJx3ComXxxSubEnd.ReadOnly = true;
            this.tbJx3ComXxxSubEnd.Value = 0;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tbJx3ComXxxSubCount
            // 
            resources.ApplyResources(this.tbJx3ComXxxSubCount, "tbJx3ComXxxSubCount");
            this.tbJx3ComXxxSubCount.Name = "tbJx3ComXxxSubCount";
            this.tbJx3ComXxxSubCount.ReadOnly = true;
            this.tbJx3ComXxxSubCount.Value = 0;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tbJx3ComXxxSubStart
            // 
            resources.ApplyResources(this.tbJx3ComXxxSubStart, "tbJx3ComXxxSubStart");
            this.tbJx3ComXxxSubStart.Name = "tbJx3ComXxxSubStart";
            this.tbJx3ComXxxSubStart.ReadOnly = true;
            this.tbJx3ComXxxSubStart.Value = 0;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // roundRectangle6
            // 
            this.roundRectangle6.BackColor = System.Drawing.Color.Transparent;
            this.roundRectangle6.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.roundRectangle6, "roundRectangle6");
            this.roundRectangle6.Name = "roundRectangle6";
            this.roundRectangle6.Radius = 12;
            // 
            // lblComXxx
            // 
            this.lblComXxx.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.lblComXxx, "lblComXxx");
            this.lblComXxx.ForeColor = System.Drawing.Color.Black;
            this.lblComXxx.Name = "lblComXxx";
            // 
            // panelEthernetIPAdapter
            // 
            this.panelEthernetIPAdapter.BackColor = System.Drawing.Color.Transparent;
            this.panelEthernetIPAdapter.Controls.Add(this.lblComXxx);
            this.panelEthernetIPAdapter.Controls.Add(this.rectComXxx);
            resources.ApplyResources(this.panelEthernetIPAdapter, "panelEthernetIPAdapter");
            this.panelEthernetIPAdapter.Name = "panelEthernetIPAdapter";
            // 
            // rectComXxx
            // 
            this.rectComXxx.BackColor = System.Drawing.Color.Transparent;
            this.rectComXxx.FillColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.rectComXxx, "rectComXxx");
            this.rectComXxx.Name = "rectComXxx";
            this.rectComXxx.Radius = 12;
            // 
            // labelBusNode
            // 
            this.labelBusNode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.labelBusNode, "labelBusNode");
            this.labelBusNode.ForeColor = System.Drawing.Color.Black;
            this.labelBusNode.Name = "labelBusNode";
            // 
            // panelBusNode
            // 
            this.panelBusNode.BackColor = System.Drawing.Color.Transparent;
            this.panelBusNode.Controls.Add(this.labelBusNode);
            this.panelBusNode.Controls.Add(this.roundRectangle5);
            resources.ApplyResources(this.panelBusNode, "panelBusNode");
            this.panelBusNode.Name = "panelBusNode";
            // 
            // roundRectangle5
            // 
            this.roundRectangle5.BackColor = System.Drawing.Color.Transparent;
            this.roundRectangle5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.roundRectangle5, "roundRectangle5");
            this.roundRectangle5.Name = "roundRectangle5";
            this.roundRectangle5.Radius = 12;
            // 
            // panelJX3ComEipa
            // 
            this.panelJX3ComEipa.BackColor = System.Drawing.Color.Transparent;
            this.panelJX3ComEipa.Controls.Add(this.lblDeviceName);
            this.panelJX3ComEipa.Controls.Add(this.roundRectangle8);
            resources.ApplyResources(this.panelJX3ComEipa, "panelJX3ComEipa");
            this.panelJX3ComEipa.Name = "panelJX3ComEipa";
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(151)))), ((int)(((byte)(195)))));
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.ForeColor = System.Drawing.Color.Transparent;
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // roundRectangle8
            // 
            this.roundRectangle8.BackColor = System.Drawing.Color.Transparent;
            this.roundRectangle8.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(151)))), ((int)(((byte)(195)))));
            resources.ApplyResources(this.roundRectangle8, "roundRectangle8");
            this.roundRectangle8.Name = "roundRectangle8";
            this.roundRectangle8.Radius = 12;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.gbComXxxPub);
            this.panel2.Controls.Add(this.rectComXxxSub);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // gbComXxxPub
            // 
            this.gbComXxxPub.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gbComXxxPub.Controls.Add(this.tbAdapterPubEnd);
            this.gbComXxxPub.Controls.Add(this.lblComXxxPubEndIndex);
            this.gbComXxxPub.Controls.Add(this.tbAdapterPubCount);
            this.gbComXxxPub.Controls.Add(this.lblComXxxPubIndexCount);
            this.gbComXxxPub.Controls.Add(this.tbAdapterPubStart);
            this.gbComXxxPub.Controls.Add(this.lblComXxxPubStartIndex);
            resources.ApplyResources(this.gbComXxxPub, "gbComXxxPub");
            this.gbComXxxPub.Name = "gbComXxxPub";
            this.gbComXxxPub.TabStop = false;
            // 
            // tbAdapterPubEnd
            // 
            resources.ApplyResources(this.tbAdapterPubEnd, "tbAdapterPubEnd");
            this.tbAdapterPubEnd.Name = "tbAdapterPubEnd";
            this.tbAdapterPubEnd.ReadOnly = true;
            this.tbAdapterPubEnd.Value = 0;
            // 
            // lblComXxxPubEndIndex
            // 
            resources.ApplyResources(this.lblComXxxPubEndIndex, "lblComXxxPubEndIndex");
            this.lblComXxxPubEndIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblComXxxPubEndIndex.Name = "lblComXxxPubEndIndex";
            // 
            // tbAdapterPubCount
            // 
            resources.ApplyResources(this.tbAdapterPubCount, "tbAdapterPubCount");
            this.tbAdapterPubCount.Name = "tbAdapterPubCount";
            this.tbAdapterPubCount.ReadOnly = true;
            this.tbAdapterPubCount.Value = 0;
            // 
            // lblComXxxPubIndexCount
            // 
            resources.ApplyResources(this.lblComXxxPubIndexCount, "lblComXxxPubIndexCount");
            this.lblComXxxPubIndexCount.BackColor = System.Drawing.Color.Transparent;
            this.lblComXxxPubIndexCount.Name = "lblComXxxPubIndexCount";
            // 
            // tbAdapterPubStart
            // 
            resources.ApplyResources(this.tbAdapterPubStart, "tbAdapterPubStart");
            this.tbAdapterPubStart.Name = "tbAdapterPubStart";
            this.tbAdapterPubStart.ReadOnly = true;
            this.tbAdapterPubStart.Value = 0;
            // 
            // lblComXxxPubStartIndex
            // 
            resources.ApplyResources(this.lblComXxxPubStartIndex, "lblComXxxPubStartIndex");
            this.lblComXxxPubStartIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblComXxxPubStartIndex.Name = "lblComXxxPubStartIndex";
            // 
            // rectComXxxSub
            // 
            this.rectComXxxSub.BackColor = System.Drawing.Color.Transparent;
            this.rectComXxxSub.FillColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.rectComXxxSub, "rectComXxxSub");
            this.rectComXxxSub.Name = "rectComXxxSub";
            this.rectComXxxSub.Radius = 12;
            // 
            // cbShowPublisherIDs
            // 
            resources.ApplyResources(this.cbShowPublisherIDs, "cbShowPublisherIDs");
            this.cbShowPublisherIDs.Name = "cbShowPublisherIDs";
            this.cbShowPublisherIDs.UseVisualStyleBackColor = true;
            this.cbShowPublisherIDs.CheckedChanged += new System.EventHandler(this.OnShowPublisherIdsChanged);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.label14);
            this.panel7.Controls.Add(this.roundRectangle2);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // roundRectangle2
            // 
            this.roundRectangle2.BackColor = System.Drawing.Color.Transparent;
            this.roundRectangle2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.roundRectangle2, "roundRectangle2");
            this.roundRectangle2.Name = "roundRectangle2";
            this.roundRectangle2.Radius = 12;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.labelJetControl);
            this.panel4.Controls.Add(this.rectJetControl);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // rectJetControl
            // 
            this.rectJetControl.BackColor = System.Drawing.Color.Transparent;
            this.rectJetControl.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(151)))), ((int)(((byte)(195)))));
            resources.ApplyResources(this.rectJetControl, "rectJetControl");
            this.rectJetControl.Name = "rectJetControl";
            this.rectJetControl.Radius = 12;
            // 
            // arrowLeftJx3Com
            // 
            this.arrowLeftJx3Com.Color1 = System.Drawing.SystemColors.ControlLight;
            this.arrowLeftJx3Com.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.arrowLeftJx3Com.FromRightToLeft = true;
            resources.ApplyResources(this.arrowLeftJx3Com, "arrowLeftJx3Com");
            this.arrowLeftJx3Com.Name = "arrowLeftJx3Com";
            this.arrowLeftJx3Com.Thickness = 2F;
            // 
            // arrowLeftJetControl
            // 
            this.arrowLeftJetControl.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.arrowLeftJetControl.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.arrowLeftJetControl.FromRightToLeft = true;
            resources.ApplyResources(this.arrowLeftJetControl, "arrowLeftJetControl");
            this.arrowLeftJetControl.Name = "arrowLeftJetControl";
            this.arrowLeftJetControl.Thickness = 2F;
            // 
            // arrowRightJx3Com
            // 
            this.arrowRightJx3Com.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.arrowRightJx3Com.Color2 = System.Drawing.SystemColors.ControlLight;
            this.arrowRightJx3Com.FromRightToLeft = false;
            resources.ApplyResources(this.arrowRightJx3Com, "arrowRightJx3Com");
            this.arrowRightJx3Com.Name = "arrowRightJx3Com";
            this.arrowRightJx3Com.Thickness = 2F;
            // 
            // arrowRightJetControl
            // 
            this.arrowRightJetControl.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.arrowRightJetControl.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.arrowRightJetControl.FromRightToLeft = false;
            resources.ApplyResources(this.arrowRightJetControl, "arrowRightJetControl");
            this.arrowRightJetControl.Name = "arrowRightJetControl";
            this.arrowRightJetControl.Thickness = 2F;
            // 
            // Jx3ComXxxProcessDataPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ControlBox = false;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.arrowLeftJx3Com);
            this.Controls.Add(this.arrowLeftJetControl);
            this.Controls.Add(this.arrowRightJx3Com);
            this.Controls.Add(this.arrowRightJetControl);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.cbShowPublisherIDs);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.labelMs);
            this.Controls.Add(this.labelCycleTime);
            this.Controls.Add(this.textBoxCycleTime);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelRegister);
            this.Controls.Add(this.panelEthernetIPAdapter);
            this.Controls.Add(this.panelBusNode);
            this.Controls.Add(this.panelJX3ComEipa);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Jx3ComXxxProcessDataPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbUID1.ResumeLayout(false);
            this.gbUID1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gbComXxxSub.ResumeLayout(false);
            this.gbComXxxSub.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.gbUID2.ResumeLayout(false);
            this.gbUID2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gbUID4.ResumeLayout(false);
            this.gbUID4.PerformLayout();
            this.panelRegister.ResumeLayout(false);
            this.gbUID3.ResumeLayout(false);
            this.gbUID3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panelEthernetIPAdapter.ResumeLayout(false);
            this.panelBusNode.ResumeLayout(false);
            this.panelJX3ComEipa.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbComXxxPub.ResumeLayout(false);
            this.gbComXxxPub.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The End boxes and all module and adapter boxes are read-only and written only by
        /// UpdateControls; input comes from the root start and count boxes, the cycle time box and
        /// the four publisher ID boxes.
        /// </summary>
        private Panel panel5;
        private GroupBox groupBox3;
        private MyNumericTextBox tbJetControlPubEnd;
        private Label label3;
        private MyNumericTextBox tbJetControlPubCount;
        private Label label6;
        private MyNumericTextBox tbJetControlPubStart;
        private Label label7;
        private GroupBox gbUID1;
        private Label label1;
        private MyNumericTextBox txtJetControlPubId2;
        private Label label2;
        private MyNumericTextBox txtJetControlPubId1;
        private RoundRectangle roundRectangle3;
        private Label labelMs;
        private Label labelCycleTime;
        /// <summary>
        /// Holds whole units; OnCycleTimeChanged multiplies the value by 1000 before storing it in
        /// the model.
        /// </summary>
        private MyNumericTextBox textBoxCycleTime;
        private Label labelJetControl;
        private Panel panel3;
        private GroupBox gbComXxxSub;
        private MyNumericTextBox tbAdapterSubEnd;
        private Label lblComXxxSubEndIndex;
        private MyNumericTextBox tbAdapterSubCount;
        private Label lblComXxxSubIndexCount;
        private MyNumericTextBox tbAdapterSubStart;
        private Label lblComXxxSubStartIndex;
        private RoundRectangle rectComXxxPub;
        private Panel panel6;
        private GroupBox gbUID2;
        private Label label26;
        /// <summary>
        /// Root subscriber IDs are read-only because they change only when their paired module
        /// publisher is renamed.
        /// </summary>
        private MyNumericTextBox txtJetControlSubId2;
        private Label label27;
        private MyNumericTextBox txtJetControlSubId1;
        private GroupBox groupBox4;
        private MyNumericTextBox tbJetControlSubEnd;
        private Label label8;
        private MyNumericTextBox tbJetControlSubCount;
        private Label label9;
        private MyNumericTextBox tbJetControlSubStart;
        private Label label10;
        private RoundRectangle roundRectangle4;
        private Panel panel1;
        private GroupBox groupBox5;
        private MyNumericTextBox tbJx3ComXxxPubEnd;
        private Label label11;
        private MyNumericTextBox tbJx3ComXxxPubCount;
        private Label label12;
        private MyNumericTextBox tbJx3ComXxxPubStart;
        private Label label13;
        private GroupBox gbUID4;
        private Label label4;
        private MyNumericTextBox txtComXxxPubId2;
        private Label label5;
        private MyNumericTextBox txtComXxxPubId1;
        private RoundRectangle roundRectangle7;
        private Panel panelRegister;
        private GroupBox gbUID3;
        private Label label24;
        private MyNumericTextBox txtComXxxSubId2;
        private Label label25;
        private MyNumericTextBox txtComXxxSubId1;
        private GroupBox groupBox6;
        private MyNumericTextBox tbJx3ComXxxSubEnd;
        private Label label15;
        private MyNumericTextBox tbJx3ComXxxSubCount;
        private Label label16;
        /// <summary>
        /// Its value comes from the module XML and is reused as the base address when the root
        /// publisher start changes.
        /// </summary>
        private MyNumericTextBox tbJx3ComXxxSubStart;
        private Label label17;
        private RoundRectangle roundRectangle6;
        private MyLabel lblComXxx;
        private Panel panelEthernetIPAdapter;
        private RoundRectangle rectComXxx;
        private MyLabel labelBusNode;
        private Panel panelBusNode;
        private RoundRectangle roundRectangle5;
        private Panel panelJX3ComEipa;
        private MyLabel lblDeviceName;
        private RoundRectangle roundRectangle8;
        private Panel panel2;
        private GroupBox gbComXxxPub;
        private MyNumericTextBox tbAdapterPubEnd;
        private Label lblComXxxPubEndIndex;
        private MyNumericTextBox tbAdapterPubCount;
        private Label lblComXxxPubIndexCount;
        private MyNumericTextBox tbAdapterPubStart;
        private Label lblComXxxPubStartIndex;
        private RoundRectangle rectComXxxSub;
        private CheckBox cbShowPublisherIDs;
        private Panel panel7;
        private MyLabel label14;
        private RoundRectangle roundRectangle2;
        private Panel panel4;
        private RoundRectangle rectJetControl;
        private Solnolia.Controls.Drawing.Arrow arrowRightJetControl;
        private Solnolia.Controls.Drawing.Arrow arrowRightJx3Com;
        private Solnolia.Controls.Drawing.Arrow arrowLeftJetControl;
        private Solnolia.Controls.Drawing.Arrow arrowLeftJx3Com;
    }
}
