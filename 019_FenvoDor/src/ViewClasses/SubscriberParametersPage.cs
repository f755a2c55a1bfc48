/*
 * Shows and edits one subscriber of a publish/subscribe link in a borderless form: its name, the
 * publisher it listens to, its cycle time, its autorun flag and a derived expectation time. The
 * constructor fills the controls from the subscriber it picks out of the PubSubCommunication
 * object, and only then wires the change handlers, so the initial filling never marks the page as
 * modified. Text edits only set a dirty flag, except that the cycle box also writes the model at
 * once. Focus loss, checkbox clicks and selection changes then commit through TransferData, which
 * writes the subscriber and notifies the hardware manager client. The combo box entries and
 * _listPub are built and extended in the same order, and the combo index is used to pick the entry
 * in _listPub.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenvoDor.Properties;
using Solnolia.Common.Hardware;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Parameter page for a single subscriber, hosted inside the hardware manager MDI view.
    /// </summary>
    public class SubscriberParametersPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly HardwareNode _parentHwNode;
        /// <summary>
        /// Tracks the subscriber name shown on the page and is updated whenever a name change is
        /// committed or refreshed.
        /// </summary>
        private string _strNodeKey;
        /// <summary>
        /// Dirty flag: set by any text, selection or checkbox change and cleared after a commit or
        /// a rejected edit; TransferData does nothing while it is false.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Publishers offered for connection, in the same order as the combo box items built from
        /// them.
        /// </summary>
        private List<PublisherSubscriber> _listPub;
        /// <summary>
        /// Index of the connected publisher in _listPub, or -1 when none is connected.
        /// </summary>
        private int _nPubIndex;
        /// <summary>
        /// While true, change handlers neither mark the page dirty nor commit, so the page can
        /// write its own controls without side effects.
        /// </summary>
        private bool _bSuspendEvents;
        private readonly HardwareConfiguration _hwConfig;
        private bool _bEnableAutomaticMode;
        /// <summary>
        /// Smallest cycle time accepted, in displayed units; after the constructor it is at least 1
        /// unless a negative value was passed.
        /// </summary>
        private readonly int _nCycleTimeMinValue;
        private readonly PubSubCommunication _psc;
        private readonly Subscriber _sub;
        private readonly bool _bIsCtrlNode;

        private IContainer components;
        private MyLabel labelName;
        private MyTextBox textBoxName;
        private MyLabel labelID;
        private MyLabel labelCycleTime;
        private MyNumericTextBox textBoxCycle;
        private MyLabel MicroSec;
        private MyCheckBox checkBoxAutorun;
        private MyLabel ExpectationTime;
        private MyNumericTextBox textBoxExpectionTime;
        private MyComboBox comboBoxID;
        private Panel groupBoxSubscriber;
        private Panel groupBoxSubscriberProperties;
        private MyTextBox textBoxPublisherName;
        private MyLabel MicroSec3;
        private MyLabel labelPublisherName;
        private Label lblSubscriber;
        private Label lblProperties;

        public SubscriberParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, PubSubCommunication psc, bool bIsCtrlNode, HardwareNode parentHwNode, string strNodeKey, HardwareConfiguration hwConfig, int nCycleTimeMinValue)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _psc = psc;
            _bIsCtrlNode = bIsCtrlNode;
            // The same page serves both sides of the link; the flag decides whether the
            // controller-node or the bus-node subscriber is edited.
            _sub = bIsCtrlNode ? psc.CtrlNodeSub : psc.BusNodeSub;
            // The client reports publishers added or removed elsewhere, so the combo box can
            // follow them while the page is open.
            _hwmdiClient.HWMClient.AddPublisherAddedCallback(OnPublisherAdded);
            _hwmdiClient.HWMClient.AddPublisherRemovedCallback(OnPublisherRemoved);

            _parentHwNode = parentHwNode;
            _strNodeKey = strNodeKey;
            _bModified = false;
            _nPubIndex = -1;
            _bSuspendEvents = false;
            _hwConfig = hwConfig;
            _bEnableAutomaticMode = false;
            // Stored cycle times are kept at 1000 times the displayed value, but the minimum is
            // compared with the displayed value, so it is kept unscaled.
            _nCycleTimeMinValue = nCycleTimeMinValue;
            // The tooltip shows the minimum only when a real lower bound was supplied.
            if (_nCycleTimeMinValue > 0)
            {
                var toolTip = new ToolTip();
                string strToolTip = string.Format(Resources.CycleTimeMinValueTooltip, nCycleTimeMinValue);
                toolTip.SetToolTip(textBoxCycle, strToolTip);
            }
            // A minimum of 0 becomes 1, so a cycle time of 0 is always rejected.
            if (_nCycleTimeMinValue == 0)
                _nCycleTimeMinValue = 1;

            // Runs before any handler is attached, so the Text and Checked writes inside it raise
            // no modified or commit logic.
            FillData();
            // SelectionChangeCommitted is raised for user selections, so the confirmation logic is
            // not re-entered when the handler resets SelectedIndex itself.
            comboBoxID.SelectionChangeCommitted +=
                    new EventHandler(ComboBoxIDSelectedIndexChanged);
            textBoxName.TextChanged +=
                    new EventHandler(OnDataModified);
            comboBoxID.SelectedValueChanged +=
                    new EventHandler(OnDataModified);
            textBoxCycle.TextChanged +=
                    new EventHandler(OnCycleTimeChanged);
            textBoxExpectionTime.TextChanged +=
                    new EventHandler(OnDataModified);
            checkBoxAutorun.CheckedChanged +=
                    new EventHandler(OnDataModified);
            textBoxName.LostFocus +=
                    new EventHandler(CheckName);
            comboBoxID.SelectedIndexChanged += TransferData;
            textBoxCycle.LostFocus +=
            new EventHandler(CheckCycleTime);
            textBoxExpectionTime.LostFocus += TransferData;
            checkBoxAutorun.Click += TransferData;

            // Without a connected publisher the focus hooks and the automatic-mode check are
            // skipped, so the ID and cycle fields stay enabled.
            var psub = GetConnectedPublisher();
            if (psub == null)
                return;
            textBoxName.GotFocus += FormGotFocus;
            textBoxCycle.GotFocus += FormGotFocus;
            checkBoxAutorun.GotFocus += FormGotFocus;
            textBoxExpectionTime.GotFocus += FormGotFocus;
            comboBoxID.GotFocus += FormGotFocus;
            textBoxPublisherName.GotFocus += FormGotFocus;

            CheckAutomaticMode();
        }

        /// <summary>
        /// Decides whether the publisher link is managed automatically and, if so, locks the ID and
        /// cycle fields. Called only once a connected publisher exists, so pub below is not null.
        /// The own controller is checked first; only if it does not enable the mode is the
        /// publisher's controller checked.
        /// </summary>
        private void CheckAutomaticMode()
        {
            var xmlData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_parentHwNode.ID);
            if (xmlData != null)
            {
                _bEnableAutomaticMode |= xmlData.PubSubAutomaticMode || PubSubHelper.IsJx3BnEth(xmlData);
                if (!_bEnableAutomaticMode)
                {
                    PublisherSubscriber pub = GetConnectedPublisher();
                    PublisherSubscriber publisher = null;
                    HardwareNode hwNodePub = null;
                    // FindPublisher returns its results through the ref parameters; hwNodePub
                    // stays null when the publisher's node is not found.
                    _hwConfig.FindPublisher(pub.ID, ref publisher, ref hwNodePub);
                    if (hwNodePub != null)
                    {
                        var xmlData2 = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(hwNodePub.ID);
                        if (xmlData2 != null)
                        {
                            _bEnableAutomaticMode |= xmlData2.PubSubAutomaticMode;
                            _bEnableAutomaticMode |= PubSubHelper.IsJx3BnEth(xmlData2);
                        }
                    }
                }
            }
            _bEnableAutomaticMode &= _sub.GeneratedPubSub; // udt publisher stays disabled

            comboBoxID.Enabled = !_bEnableAutomaticMode;
            textBoxCycle.Enabled = !_bEnableAutomaticMode;
            // The expectation time is always derived from the cycle time, so it is never editable
            // once this check has run.
            textBoxExpectionTime.Enabled = false;
        }

        /// <summary>
        /// Any field of the page receiving focus closes an open popup menu of the native client.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
        }

        
        private void RemoveChangedPubSubDelegates()
        {
        }

        /// <summary>
        /// Loads the subscriber into the controls and builds the publisher choice list. Generated
        /// subscribers may connect only to publishers of their own project and configuration; other
        /// subscribers may connect to any non-generated publisher in the workspace.
        /// </summary>
        private void FillData()
        {
            if (_sub == null) return;
            string strPubName = string.Empty;

            _listPub = _sub.GeneratedPubSub ? 
                _hwmdiClient.HWMClient.GetAllPublishers(_sub.PrjName, _sub.ConfigName, _parentHwNode).ToList() :
                _hwmdiClient.HWMClient.GetAllPublishersInWorkspace(_parentHwNode).Where(p=> !p.GeneratedPubSub).ToList();

            if (_listPub == null) return;
            string[] items = new string[_listPub.Count];
            for (int i = 0; i < _listPub.Count; i++)
            {
                PublisherSubscriber psub = _listPub[i];
                if (psub == null) continue;
                items[i] = psub.Name + " (" + psub.ID + ")";
                // A publisher matches when its ID equals the subscriber's and either the project
                // names agree or the subscriber has no project name; if several match, the last
                // one wins.
                if (_sub.ID == psub.ID && 
                    (_sub.PrjName == psub.PrjName || string.IsNullOrEmpty(_sub.PrjName)))
                {
                    strPubName = psub.Name;
                    _nPubIndex = i;
                }
            }
            comboBoxID.Items.AddRange(items.OfType<object>().ToArray());
            textBoxName.Text = _sub.Name;
            comboBoxID.SelectedItem = FindItemWithId(_sub.ID);
            textBoxPublisherName.Text = strPubName;
            // Integer division truncates: a stored value of 2500 is shown as "2". The expectation
            // time is not filled here; it is written first when the cycle text changes.
            textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
            checkBoxAutorun.Checked = _sub.Autorun;
        }

        /// <summary>
        /// Returns the combo item whose ID part equals strID, or an empty string when none does.
        /// The ID is the text between the first " (" and the last ")": for "Pump (7)" that is
        /// Substring(6, 7 - 4 - 2), which is "7".
        /// </summary>
        private string FindItemWithId(string strID)
        {
            string strValidItem = string.Empty;
            foreach (string strItem in comboBoxID.Items)
            {
                int nBeginIndex = strItem.IndexOf(" (", StringComparison.Ordinal);
                int nEndIndex = strItem.LastIndexOf(")", StringComparison.Ordinal);
                if (nBeginIndex > -1 && nEndIndex > -1)
                {
                    var sub = strItem.Substring(nBeginIndex + 2, nEndIndex - nBeginIndex - 2);
                    if(sub == strID)
                    {
                        strValidItem = strItem;
                        break;
                    }
                }
            }
            return strValidItem;
        }

        /// <summary>
        /// Runs on each change of the cycle text and writes a valid value straight into the
        /// subscriber, scaled by 1000. A value that does not parse or is below the minimum is
        /// replaced by the stored value; for example, with a minimum of 100, typing "5" restores
        /// the previous value.
        /// </summary>
        private void OnCycleTimeChanged(object sender, EventArgs e)
        {
            int nNewCycleTime;
            if (int.TryParse(textBoxCycle.Text, out nNewCycleTime))
            {
                if (nNewCycleTime >= _nCycleTimeMinValue)
                {
                    _sub.CycleTime = nNewCycleTime * 1000;
                }
                else
                {
                    textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
                }
            }
            else
            {
                textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
            }
            UpdateExpectionTime();
            OnDataModified(sender, e);
        }

        /// <summary>
        /// Expectation time is three times the displayed cycle time: a cycle of "4" gives "12".
        /// Setting it raises the expectation box's TextChanged, which marks the page dirty.
        /// </summary>
        private void UpdateExpectionTime()
        {
            int nNewCycleTime;
            if (int.TryParse(textBoxCycle.Text, out nNewCycleTime))
            {
                textBoxExpectionTime.Text = Convert.ToString(3 * nNewCycleTime);
            }
        }

        private void OnDataModified(object sender, EventArgs e)
        {
            if (_bSuspendEvents)
                return;

            _bModified = true;
        }

        /// <summary>
        /// Commits the controls to the subscriber, but only when the page is dirty and events are
        /// not suspended. It is called from the focus, click and selection handlers and after the
        /// name and cycle checks.
        /// </summary>
        private void TransferData(object sender, EventArgs e)
        {
            if (_bSuspendEvents) return;

            if (!_bModified) return;

            // The old name is captured before the overwrite because PubSubNameChanged needs both
            // the old and the new name.
            var oldName = _sub.Name;
            var namechanged = _sub.Name != textBoxName.Text;
            var autorunchanged = !(_sub.Autorun == checkBoxAutorun.Checked);
            _sub.Name = textBoxName.Text;
            // The ID comes from the combo text, so an empty or unparseable selection stores an
            // empty ID.
            _sub.ID = GetIDFromComboBoxString(comboBoxID.Text);
            int nNewCycleTime;
            if (int.TryParse(textBoxCycle.Text, out nNewCycleTime))
            {
                if (nNewCycleTime >= _nCycleTimeMinValue)
                {
                    _sub.CycleTime = nNewCycleTime * 1000;
                }
                else
                {
                    textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
                }
            }
            else
            {
                textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
            }
            UpdateExpectionTime();
            _sub.Autorun = checkBoxAutorun.Checked;

            string strProjectPath;
            string strProjectConfig;
            _mdiView.GetProjectConfig(out strProjectPath, out strProjectConfig);
            _hwmdiClient.HWMClient.SetProjectModified(strProjectPath, true, true);
            // Only real changes are reported, so a commit that just changes the cycle time sends
            // no name or autorun notification.
            if (namechanged)
            {
                _hwmdiClient.HWMClient.PubSubNameChanged(strProjectPath, strProjectConfig, oldName, textBoxName.Text, _parentHwNode, false);
                _strNodeKey = textBoxName.Text;
            }
            if (autorunchanged)
            {
                _hwmdiClient.HWMClient.PubSubAutorunChanged(strProjectPath, strProjectConfig, _sub.Name, _parentHwNode, false, _sub.Autorun);
            }
            _bModified = false;
        }

        /// <summary>
        /// Same commit as TransferData, but it ignores the dirty and suspend flags and does not
        /// refresh the expectation time. It also passes false instead of true as the last argument
        /// of SetProjectModified.
        /// </summary>
        private void ForceTransferData()
        {
            var oldName = _sub.Name;
            var namechanged = _sub.Name != textBoxName.Text;
            var autorunchanged = !(_sub.Autorun == checkBoxAutorun.Checked);
            _sub.Name = textBoxName.Text;
            _sub.ID = GetIDFromComboBoxString(comboBoxID.Text);
            int nNewCycleTime;
            if (int.TryParse(textBoxCycle.Text, out nNewCycleTime))
            {
                if (nNewCycleTime >= _nCycleTimeMinValue)
                {
                    _sub.CycleTime = nNewCycleTime * 1000;
                }
                else
                {
                    textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
                }
            }
            else
            {
                textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
            }
            _sub.Autorun = checkBoxAutorun.Checked;

            string strProjectPath;
            string strProjectConfig;
            _mdiView.GetProjectConfig(out strProjectPath, out strProjectConfig);
            _hwmdiClient.HWMClient.SetProjectModified(strProjectPath, true, false);
            if (namechanged)
            {
                _hwmdiClient.HWMClient.PubSubNameChanged(strProjectPath, strProjectConfig, oldName, textBoxName.Text, _parentHwNode, false); 
                _strNodeKey = textBoxName.Text;
            }
            if (autorunchanged)
            {
                _hwmdiClient.HWMClient.PubSubAutorunChanged(strProjectPath, strProjectConfig, _sub.Name, _parentHwNode, false, _sub.Autorun);
            }
            _bModified = false;
        }

        private string GetIDFromComboBoxString(string strCB)
        {
            string strID = string.Empty;
            int nBeginIndex = strCB.IndexOf(" (", StringComparison.Ordinal);
            int nEndIndex = strCB.LastIndexOf(")", StringComparison.Ordinal);
            if (nBeginIndex > -1 && nEndIndex > -1)
            {
                strID = strCB.Substring(nBeginIndex + 2, nEndIndex - nBeginIndex - 2);
            }
            return strID;
        }

        /// <summary>
        /// Commits pending edits before the page loses control, then blocks until the client's
        /// pending asynchronous work completes.
        /// </summary>
        internal void LeaveCurrentControl()
        {
            if (!_bModified) return;
            ForceTransferData();
            _hwmdiClient.WaitForAsyncHandle();
        }

        /// <summary>
        /// Validates the name on focus loss, both against the client for this hardware side and
        /// against the general naming rules. A valid name is committed.
        /// </summary>
        private void CheckName(object sender, EventArgs e)
        {
            string strProject;
            string strConfig;
            _mdiView.GetProjectConfig(out strProject, out strConfig);
            // Controller-side subscribers are checked under the literal "MainController"; bus-side
            // ones use their bus node ID.
            var hwid = _bIsCtrlNode ? "MainController" : _parentHwNode.BusNodeID;

            int nError;
            bool bValid = _hwmdiClient.HWMClient.IsSubscriberNameValid(strProject, strConfig, hwid, textBoxName.Text, _sub) &&
                          IDHelper.IsValidPubSubName(textBoxName.Text, out nError);

            if (!bValid)
            {
                // Reverting the text raises TextChanged and sets the dirty flag again, so the flag
                // is cleared after it; this also drops other pending edits from this commit.
                textBoxName.Text = _sub.Name;
                _bModified = false;
                return;
            }
            TransferData(sender, e);
        }

        /// <summary>
        /// Connects the subscriber to the publisher the user picked. Out-of-range picks and
        /// re-picking the current publisher are ignored. If variables exist, the user must confirm,
        /// and answering No restores the previous selection.
        /// </summary>
        private void ComboBoxIDSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxID.SelectedIndex < 0 || comboBoxID.SelectedIndex >= _listPub.Count ||
                _nPubIndex == comboBoxID.SelectedIndex)
                return;
            if (_sub.GetVariablesCount() > 0)
            {
                DialogResult result;
                result = MessageBox.Show(Resources.ChangePublisherResetVariables,
                    _hwmdiClient.HWMClient.AppName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    comboBoxID.SelectedIndex = _nPubIndex;
                    return;
                }
            }
            if (_nPubIndex != -1)
            {
                RemoveChangedPubSubDelegates();
            }
            textBoxPublisherName.Text = _listPub[comboBoxID.SelectedIndex].Name;
            _nPubIndex = comboBoxID.SelectedIndex;
            // The subscriber takes over the project and cycle time of the new publisher; writing
            // the cycle box re-runs OnCycleTimeChanged, which still enforces the minimum. The ID
            // itself is written by TransferData from the combo text.
            _sub.PrjName = _listPub[comboBoxID.SelectedIndex].PrjName;
            _sub.CycleTime = _listPub[comboBoxID.SelectedIndex].CycleTime;
            textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
            TransferVariables(_listPub[_nPubIndex]);
        }

        /// <summary>
        /// May be raised off the UI thread: the combo update is queued with BeginInvoke, which
        /// needs a window handle, while the list is appended directly, keeping both in the same
        /// order.
        /// </summary>
        private void OnPublisherAdded(HardwareNode hwNode, PublisherSubscriber addedPS)
        {
            if(!IsHandleCreated)
                return;

            BeginInvoke(new Action(() => AddID(addedPS.Name, addedPS.ID)));
            if (_listPub != null)
                _listPub.Add(addedPS);
        }

        private void OnPublisherRemoved(HardwareNode hwNode, PublisherSubscriber removedPS, string strPrj, string strConfig)
        {
            if (!IsHandleCreated)
                return;

            string strProject;
            string strConfig2;
            _mdiView.GetProjectConfig(out strProject, out strConfig2);

            // For a generated subscriber, removals of generated publishers from another project or
            // configuration are ignored, because those were never listed.
            if(_sub != null && _sub.GeneratedPubSub && removedPS.GeneratedPubSub)
            {
                if(strProject != strPrj || strConfig2 != strConfig)
                {
                    return;
                }
            }

            BeginInvoke(new Action(() => RemoveID(removedPS.ID)));
            if (_listPub != null)
                _listPub.Remove(removedPS);
        }

        
        private void AddID(string strName, string strID)
        {
            comboBoxID.Items.Add(strName + " (" + strID + ")");
        }

        /// <summary>
        /// If no item carries the ID, FindItemWithId returns an empty string and removing it has no
        /// effect. The publisher name is cleared when the removed publisher was the connected one.
        /// </summary>
        private void RemoveID(string strID)
        {
            comboBoxID.Items.Remove(FindItemWithId(strID));
            if (_sub != null && _sub.ID == strID)
                textBoxPublisherName.Text = string.Empty;
        }

        
        /// <summary>
        /// Rewrites whichever combo entry is currently selected with the given name and new ID.
        /// </summary>
        private void ChangeIDCombobox(string strOldID, string strNewID, string strName)
        {
            comboBoxID.Items[comboBoxID.SelectedIndex] = strName + " (" + strNewID + ")";
        }


        
        /// <summary>
        /// Updates both the read-only name box and the selected combo entry, keeping the "Name
        /// (ID)" format that FindItemWithId and GetIDFromComboBoxString parse.
        /// </summary>
        private void ChangeTextBoxPublisherName(string strNewText, string strID)
        {
            textBoxPublisherName.Text = strNewText;
            comboBoxID.Items[comboBoxID.SelectedIndex] = strNewText + " (" + strID + ")";
        }

        public void TransferVariables(PublisherSubscriber sourcePub)
        {
        }

        /// <summary>
        /// Returns null when nothing is connected or the stored index is outside the list. With
        /// index -1 the check stops before _listPub is read, so it also works when FillData
        /// returned early.
        /// </summary>
        internal PublisherSubscriber GetConnectedPublisher()
        {
            PublisherSubscriber pub = null;
            if (_nPubIndex > -1 && _nPubIndex < _listPub.Count)
                pub = _listPub[_nPubIndex];
            return pub;
        }

        
        /// <summary>
        /// Invoke runs the handler synchronously on the UI thread when called from another thread;
        /// without a handle it runs directly on the caller.
        /// </summary>
        private void OnConnectedPubChanged(PublisherSubscriber publisher, PublisherSubscriberEventArgs args)
        {
            if(IsHandleCreated && InvokeRequired)
                Invoke(new Action(() => HandleConnectedPubChanged(publisher, args)));
            else
                HandleConnectedPubChanged(publisher, args);
        }

        /// <summary>
        /// Hints carry a string tag in element 0 and the payload after it; entries without enough
        /// elements are ignored.
        /// </summary>
        private void HandleConnectedPubChanged(PublisherSubscriber publisher, PublisherSubscriberEventArgs args)
        {
            var hints = args.Hints;
            if (hints.Length <= 0)
                return;
            
            var hint = hints[0] as string;
            if(hint == null)
                return;

            switch (hint)
            {
                case "CycleTime":
                    // hints[1] is the stored cycle time, so 16000 is shown as "16". Writing the
                    // box re-runs OnCycleTimeChanged, which copies the value into this subscriber.
                    if (hints.Length > 1)
                    {
                        int time;
                        if(int.TryParse(hints[1].ToString(), out time))
                            BeginInvoke(new Action(() =>
                                                       {
                                                           textBoxCycle.Text = Convert.ToString(time / 1000);
                                                           UpdateExpectionTime();
                                                       }));
                    }
                    break;
                case "Name":
                    if(hints.Length > 1)
                    {
                        var strID = hints[1].ToString();
                        BeginInvoke(new Action(() =>
                                                   {
                                                       ChangeTextBoxPublisherName(publisher.Name, strID);
                                                   }));
                    }
                    break;
                case "ID":
                    // hints[1] is the old ID and hints[2] the name; the new ID is read from the
                    // publisher when the queued action runs.
                    if (IsHandleCreated && hints.Length > 2)
                    {
                        string strOldId = hints[1].ToString();
                        string strName = hints[2].ToString();
                        BeginInvoke(new Action(() =>
                                                   {
                                                       ChangeIDCombobox(strOldId, publisher.ID, strName);
                                                   }));
                    }
                    break;
                case "RemoveVariables":
                    if (hints.Length > 3)
                    {
                        int nVar = Convert.ToInt32(hints[2]);
                        int nCount = Convert.ToInt32(hints[3]);
                    }
                    break;
                case "AddVariable":
                    break;
                case "AddVariables":
                    break;
                case "InsertVariables":
                    break;
            }
        }

        private void OnOwnSubChanged(PublisherSubscriber subscriber, PublisherSubscriberEventArgs args)
        {
            if (IsHandleCreated && InvokeRequired)
                Invoke(new Action(() => HandleOwnSubChanged(subscriber, args)));
            else
                HandleOwnSubChanged(subscriber, args);
        }

        /// <summary>
        /// Mirrors changes made elsewhere to this page's own subscriber into the controls; autorun
        /// and ID updates are applied only when the object reports IsPublisher.
        /// </summary>
        private void HandleOwnSubChanged(PublisherSubscriber subscriber, PublisherSubscriberEventArgs args)
        {
            var hints = args.Hints;
            if (subscriber == null) return;
            if (hints.Length <= 0) return;
            
            string hint = hints[0] as string;
            if (hint == null)
                return;

            switch (hint)
            {
                case "Autorun":
                    if (subscriber.IsPublisher)
                        checkBoxAutorun.Checked = subscriber.Autorun;
                    break;
                case "CycleTime":
                    if (_sub != null)
                        BeginInvoke(new Action(() =>
                                                   {
                                                       // The text is read from _sub when the queued action
                                                       // runs, not when the hint arrived.
                                                       textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
                                                   }));
                    break;
                case "ID":
                    if (hints.Length > 2 && subscriber.IsPublisher)
                    {
                        var strOldId = hints[1].ToString();
                        var strName = hints[2].ToString();
                        BeginInvoke(new Action(() =>
                                                   {
                                                       ChangeIDCombobox(strOldId, subscriber.ID, strName);
                                                   }));
                    }
                    break;
                case "AddVariable":
                case "AddVariables":
                case "InsertVariables":
                case "RemoveVariables":
                    break;
            }
        }

        public void FormIsClosing()
        {
            RemoveChangedPubSubDelegates();
        }

        /// <summary>
        /// Shows a name changed elsewhere, with events suspended so the write neither marks the
        /// page dirty nor triggers a commit.
        /// </summary>
        public void RefreshName()
        {
            _bSuspendEvents = true;
            textBoxName.Text = _sub.Name;
            _strNodeKey = textBoxName.Text;
            _bSuspendEvents = false;
        }

        /// <summary>
        /// True only when CheckAutomaticMode found automatic mode for a generated subscriber.
        /// </summary>
        public bool PubSubAutomaticMode
        {
            get { return _bEnableAutomaticMode; }
        }

        /// <summary>
        /// Checks the cycle time on focus loss: an unparseable value or one below the minimum is
        /// reverted and the dirty flag cleared after the revert's own change event; otherwise the
        /// edit is committed.
        /// </summary>
        private void CheckCycleTime(object sender, EventArgs e)
        {
            int nNewCycleTime;
            bool bNewValue = int.TryParse(textBoxCycle.Text, out nNewCycleTime);
            if (!bNewValue || nNewCycleTime < _nCycleTimeMinValue)
            {
                textBoxCycle.Text = Convert.ToString(_sub.CycleTime / 1000);
                _bModified = false;
                return;
            }
            TransferData(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            RemoveChangedPubSubDelegates();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two panels and their controls; positions, sizes and texts come from the
        /// form's resources, and only the publisher name box is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubscriberParametersPage));
            this.groupBoxSubscriber = new Panel();
            this.comboBoxID = new MyComboBox();
            this.lblSubscriber = new Label();
            this.labelPublisherName = new MyLabel();
            this.labelName = new MyLabel();
            this.textBoxName = new MyTextBox();
            this.textBoxPublisherName = new MyTextBox();
            this.labelID = new MyLabel();
            this.groupBoxSubscriberProperties = new Panel();
            this.lblProperties = new Label();
            this.labelCycleTime = new MyLabel();
            this.textBoxExpectionTime = new MyNumericTextBox();
            this.textBoxCycle = new MyNumericTextBox();
            this.ExpectationTime = new MyLabel();
            this.MicroSec = new MyLabel();
            this.checkBoxAutorun = new MyCheckBox();
            this.MicroSec3 = new MyLabel();
            this.groupBoxSubscriber.SuspendLayout();
            this.groupBoxSubscriberProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSubscriber
            // 
            this.groupBoxSubscriber.Controls.Add(this.comboBoxID);
            this.groupBoxSubscriber.Controls.Add(this.lblSubscriber);
            this.groupBoxSubscriber.Controls.Add(this.labelPublisherName);
            this.groupBoxSubscriber.Controls.Add(this.labelName);
            this.groupBoxSubscriber.Controls.Add(this.textBoxName);
            this.groupBoxSubscriber.Controls.Add(this.textBoxPublisherName);
            this.groupBoxSubscriber.Controls.Add(this.labelID);
            resources.ApplyResources(this.groupBoxSubscriber, "groupBoxSubscriber");
            this.groupBoxSubscriber.Name = "groupBoxSubscriber";
            // 
            // comboBoxID
            // 
            this.comboBoxID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxID.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxID, "comboBoxID");
            this.comboBoxID.Name = "comboBoxID";
            // 
            // lblSubscriber
            // 
            this.lblSubscriber.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblSubscriber, "lblSubscriber");
            this.lblSubscriber.ForeColor = SystemColors.ControlLight;
            this.lblSubscriber.Name = "lblSubscriber";
            // 
            // labelPublisherName
            // 
            resources.ApplyResources(this.labelPublisherName, "labelPublisherName");
            this.labelPublisherName.Name = "labelPublisherName";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // textBoxPublisherName
            // 
            resources.ApplyResources(this.textBoxPublisherName, "textBoxPublisherName");
            this.textBoxPublisherName.Name = "textBoxPublisherName";
            this.textBoxPublisherName.ReadOnly = true;
            // 
            // labelID
            // 
            resources.ApplyResources(this.labelID, "labelID");
            this.labelID.Name = "labelID";
            // 
            // groupBoxSubscriberProperties
            // 
            this.groupBoxSubscriberProperties.Controls.Add(this.lblProperties);
            this.groupBoxSubscriberProperties.Controls.Add(this.labelCycleTime);
            this.groupBoxSubscriberProperties.Controls.Add(this.textBoxExpectionTime);
            this.groupBoxSubscriberProperties.Controls.Add(this.textBoxCycle);
            this.groupBoxSubscriberProperties.Controls.Add(this.ExpectationTime);
            this.groupBoxSubscriberProperties.Controls.Add(this.MicroSec);
            this.groupBoxSubscriberProperties.Controls.Add(this.checkBoxAutorun);
            this.groupBoxSubscriberProperties.Controls.Add(this.MicroSec3);
            resources.ApplyResources(this.groupBoxSubscriberProperties, "groupBoxSubscriberProperties");
            this.groupBoxSubscriberProperties.Name = "groupBoxSubscriberProperties";
            // 
            // lblProperties
            // 
            this.lblProperties.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblProperties, "lblProperties");
            this.lblProperties.ForeColor = SystemColors.ControlLight;
            this.lblProperties.Name = "lblProperties";
            // 
            // labelCycleTime
            // 
            resources.ApplyResources(this.labelCycleTime, "labelCycleTime");
            this.labelCycleTime.Name = "labelCycleTime";
            // 
            // textBoxExpectionTime
            // 
            resources.ApplyResources(this.textBoxExpectionTime, "textBoxExpectionTime");
            this.textBoxExpectionTime.Name = "textBoxExpectionTime";
            this.textBoxExpectionTime.Value = 0;
            // 
            // textBoxCycle
            // 
            resources.ApplyResources(this.textBoxCycle, "textBoxCycle");
            this.textBoxCycle.Name = "textBoxCycle";
            this.textBoxCycle.Value = 0;
            // 
            // ExpectationTime
            // 
            resources.ApplyResources(this.ExpectationTime, "ExpectationTime");
            this.ExpectationTime.Name = "ExpectationTime";
            // 
            // MicroSec
            // 
            resources.ApplyResources(this.MicroSec, "MicroSec");
            this.MicroSec.Name = "MicroSec";
            // 
            // checkBoxAutorun
            // 
            resources.ApplyResources(this.checkBoxAutorun, "checkBoxAutorun");
            this.checkBoxAutorun.Name = "checkBoxAutorun";
            this.checkBoxAutorun.UseVisualStyleBackColor = true;
            // 
            // MicroSec3
            // 
            resources.ApplyResources(this.MicroSec3, "MicroSec3");
            this.MicroSec3.Name = "MicroSec3";
            // 
            // SubscriberParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxSubscriber);
            this.Controls.Add(this.groupBoxSubscriberProperties);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubscriberParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxSubscriber.ResumeLayout(false);
            this.groupBoxSubscriber.PerformLayout();
            this.groupBoxSubscriberProperties.ResumeLayout(false);
            this.groupBoxSubscriberProperties.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
