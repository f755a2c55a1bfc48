/*
 * Shows and edits the main settings of one publisher (name, ID, cycle time and autorun) in a
 * borderless form, choosing the publisher the same way as the advanced page. After FillData loads
 * the controls, edits set _bModified. Losing focus on the name, ID or cycle time runs a check that
 * either reverts the text and clears the flag or calls TransferData; a click on the autorun box
 * transfers directly. TransferData writes every field back, marks the project modified and, when
 * the ID changed, copies it to the subscriber on the opposite node. ShowHideControls decides
 * whether the ID and cycle time are editable, and RefreshNameID reloads the name and ID without
 * counting as an edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Solnolia.Common.Hardware;
using FenvoDor.ViewClasses;
using System.Windows.Forms;
using System.Drawing;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

namespace FenvoDor.ViewClasses
{
    public class PublisherParametersPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView = null;
        private readonly HardwareManagerMDIClient _hwmdiClient = null;
        private readonly HardwareNode _parentHwNode = null;
        /// <summary>
        /// Tracks the publisher name: it is replaced when a transfer changes the name and again in
        /// RefreshNameID.
        /// </summary>
        private string _strNodeKey = "";
        private bool _bModified = false;		// Data changed
        /// <summary>
        /// While true, DataModified and TransferData return at once; RefreshNameID sets it around
        /// its own text updates.
        /// </summary>
        private bool _bSuspendEvents = false;
        private readonly HardwareConfiguration _hwConfig;
        /// <summary>
        /// Result of the last ShowHideControls call, read through PubSubAutomaticMode.
        /// </summary>
        private bool _bEnableAutomaticMode = false;
        /// <summary>
        /// Lowest accepted cycle time in the units the text box shows; a caller value of 0 is
        /// raised to 1 in the constructor.
        /// </summary>
        private readonly int _nCycleTimeMinValue = 0;
        private readonly FenvoDor.ViewClasses.WPF.PublisherSubscriber.PubSubCommunication _psc = null;
        private readonly FenvoDor.ViewClasses.WPF.PublisherSubscriber.Publisher _pub = null;

        private readonly bool _bIsCtrlNode;

        private IContainer components = null;
        private MyLabel labelName;
        private MyTextBox textBoxName;
        private MyLabel labelID;
        private MyCheckBox checkBoxAutorun;
        private MyLabel labelCycleTime;
        private MyNumericTextBox textBoxCycle;
        private MyLabel MicroSec;
        private Panel groupBoxPublisher;
        private Panel groupBoxPublisherProperties;
        private MyNumericTextBox textBoxID;
        private Label lblProperties;
        private Label lblPublisher;

        public PublisherParametersPage(HardwareManagerMDIView mdiView,
                      HardwareManagerMDIClient hwmdiClient,
                      FenvoDor.ViewClasses.WPF.PublisherSubscriber.PubSubCommunication psc,
                      bool bIsCtrlNode,
                      HardwareNode parentHwNode,
                      string strNodeKey,
                      HardwareConfiguration hwConfig,
                      int nCycleTimeMinValue)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _psc = psc;
            _bIsCtrlNode = bIsCtrlNode;
            _pub = bIsCtrlNode ? psc.CtrlNodePub : psc.BusNodePub;
            _parentHwNode = parentHwNode;
            _strNodeKey = strNodeKey;
            _bModified = false;
            _bSuspendEvents = false;
            _hwConfig = hwConfig;
            _bEnableAutomaticMode = false;
            _nCycleTimeMinValue = nCycleTimeMinValue;

            // The tooltip appears only for a positive minimum and shows the value the caller
            // passed.
            if (_nCycleTimeMinValue > 0)
            {
                var tt = new ToolTip();
                string strTip = string.Format(FenvoDor.Properties.Resources.CycleTimeMinValueTooltip, nCycleTimeMinValue);
                tt.SetToolTip(textBoxCycle, strTip);
            }

            // Raising 0 to 1 makes every cycle-time check below reject zero and negative entries.
            if (_nCycleTimeMinValue == 0)
                _nCycleTimeMinValue = 1;

            // Runs before the handlers are attached, so loading the controls does not mark the
            // page modified.
            FillData();

            // Set up Datachange events
            textBoxName.TextChanged += new EventHandler(DataModified);
            textBoxID.TextChanged += new EventHandler(DataModified);
            textBoxCycle.TextChanged += new EventHandler(DataModified);
            checkBoxAutorun.CheckedChanged += new EventHandler(DataModified);

            // Set up syntax checking events
            textBoxName.LostFocus += new EventHandler(CheckName);
            textBoxID.LostFocus += new EventHandler(CheckID);
            textBoxCycle.LostFocus += new EventHandler(CheckCycleTime);

            // Set up redraw events
            checkBoxAutorun.Click += new EventHandler(TransferData);

            // Setup the GotFocus events
            textBoxName.GotFocus += new EventHandler(FormGotFocus);
            checkBoxAutorun.GotFocus += new EventHandler(FormGotFocus);
            textBoxCycle.GotFocus += new EventHandler(FormGotFocus);
            textBoxID.GotFocus += new EventHandler(FormGotFocus);
        }

        private void HandleKeyPress(object sender, KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar == '\r')
            {
                eventArgs.Handled = true;
                if (object.Equals(sender, textBoxCycle))
                    OnCycleTimeChanged(sender, eventArgs);
                else if (object.Equals(sender, textBoxName))
                    OnNameChanged(sender, eventArgs);
            }
        }

        private void OnCycleTimeChanged(object sender, EventArgs e)
        {
            int nTemp;
            if (int.TryParse(textBoxCycle.Text, out nTemp) && nTemp >= _nCycleTimeMinValue)
            {
                _pub.CycleTime = nTemp * 1000;
            }
            else
            {
                textBoxCycle.Text = Convert.ToString(_pub.CycleTime / 1000);
            }

            DataModified(sender, e);
        }

        private void OnNameChanged(object sender, EventArgs e)
        {
            _pub.Name = textBoxName.Text;
            DataModified(sender, e);
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            //The form has been selected, so there should not be any popupmenu open in this tree
            if (null != _hwmdiClient && null != _hwmdiClient.HWMClient)
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
        }

        public void FillData()
        {
            if (null == _pub)
                return;

            textBoxName.Text = _pub.Name;
            textBoxID.Text = _pub.ID;
            // The cycle time is stored 1000 times larger than shown, so a stored 10000 displays as
            // 10.
            textBoxCycle.Text = Convert.ToString(_pub.CycleTime / 1000);
            checkBoxAutorun.Checked = _pub.Autorun;

            ShowHideControls(_pub);
        }

        /// <summary>
        /// Takes the publisher as a parameter for its mode and GeneratedPubSub flag, but looks up
        /// subscribers by this page's own _pub ID.
        /// </summary>
        public void ShowHideControls(Publisher pub)
        {
            textBoxCycle.Enabled = pub.Mode == Publisher.PublisherMode.Cyclic;
            //set generated pubsub edit read only

            XmlHardwareData ctrlData =_hwmdiClient.HWMClient.GetXMLControllerDataFromID(_parentHwNode.ID);
            if (ctrlData != null && _hwConfig != null)
            {
                // The publisher's own controller is enough to enable automatic mode when it
                // reports PubSubAutomaticMode or passes PubSubHelper.IsJx3BnEth.
                if (ctrlData.PubSubAutomaticMode || PubSubHelper.IsJx3BnEth(ctrlData))
                {
                    _bEnableAutomaticMode = true;
                }
                else
                {
                    // Otherwise the nodes that hold subscribers to this publisher's ID are
                    // checked. The first node with automatic mode ends the loop; a node passing
                    // IsJx3BnEth sets the flag and lets the loop go on, with the same result.
                    var subscribers = new List<PublisherSubscriber>();
                    var nodes = new List<HardwareNode>();
                    _hwConfig.FindSubscribers(_pub.ID, subscribers, nodes);
                    foreach (HardwareNode node in nodes)
                    {
                        XmlHardwareData xml = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(node.ID);
                        if (xml != null && xml.PubSubAutomaticMode)
                        {
                            _bEnableAutomaticMode = true;
                            break;
                        }
                        else if (xml != null && PubSubHelper.IsJx3BnEth(xml))
                        {
                            _bEnableAutomaticMode = true;
                        }   
                    }
                }
            }
            // Automatic mode applies only to generated publishers. For example, an automatic-mode
            // controller with GeneratedPubSub false leaves the ID editable, and the cycle time
            // stays editable in cyclic mode.
            _bEnableAutomaticMode = _bEnableAutomaticMode && pub.GeneratedPubSub;
            textBoxID.Enabled = !_bEnableAutomaticMode;
            // This combines with the mode-based setting above, so a generated automatic publisher
            // always has its cycle time locked.
            textBoxCycle.Enabled = pub.Mode == Publisher.PublisherMode.Cyclic && !_bEnableAutomaticMode;
        }

        public void RemoveChangedPubSubDelegates()
        {
        }

        private void DataModified(object sender, EventArgs e)
        {
            if (_bSuspendEvents)
                return;

            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e)
        {
            if (_bSuspendEvents)
                return;

            // If not modified, don't restore
            if (!_bModified)
                return;

            // Both comparisons are made before the fields are overwritten below; afterwards they
            // would always report no change.
            bool bIDChanged = _pub.ID != textBoxID.Text;

            bool bnameChanged = _pub.Name != textBoxName.Text;

            // Track potential changes to the node name/ID
            _pub.Name = textBoxName.Text;
            _pub.ID = textBoxID.Text;

            // Check that the cycle time in the text box is valid, and if so
            // updates the global time
            int nTemp;
            // With a minimum of 1, "12" stores 12000, while "0" or "abc" leaves the stored value
            // unchanged and puts it back in the box.
            if (int.TryParse(textBoxCycle.Text, out nTemp) && nTemp >= _nCycleTimeMinValue)
            {
                _pub.CycleTime = nTemp * 1000;
            }
            else
            {
                // Resetting Text raises TextChanged and sets _bModified again, which the last line
                // of the method clears.
                textBoxCycle.Text = Convert.ToString(_pub.CycleTime / 1000);
            }
            // Track potential change to Auto Run Flag
            _pub.Autorun = checkBoxAutorun.Checked;

            // Update the hardware config
            string strFile, strPath;
            _mdiView.GetProjectConfig(out strFile, out strPath);
            _hwmdiClient.HWMClient.SetProjectModified(strFile, true, true);        // second param: inform observers that project is modified

            // change publisher/subscriber ID for corresponding pubSub
            if (bIDChanged)
            {
                if (_bIsCtrlNode)
                {
                    _psc.BusNodeSub.ID = _pub.ID;
                }
                else
                {
                    _psc.CtrlNodeSub.ID = _pub.ID;
                }
            }

            if (bnameChanged)
                _strNodeKey = textBoxName.Text;

            // Transferred - reset modified flag
            _bModified = false;
        }

        /// <summary>
        /// Repeats TransferData while ignoring both _bSuspendEvents and _bModified, and passes
        /// false instead of true as the last argument to SetProjectModified.
        /// </summary>
        public void ForceTransferData()
        {
            bool bIDChanged = _pub.ID != textBoxID.Text;

            bool bnameChanged = _pub.Name != textBoxName.Text;

            // Track potential changes to the node name/ID
            _pub.Name = textBoxName.Text;
            _pub.ID = textBoxID.Text;

            // Check that the cycle time in the text box is valid, and if so
            // updates the global time
            int nTemp;
            if (int.TryParse(textBoxCycle.Text, out nTemp) && nTemp >= _nCycleTimeMinValue)
            {
                _pub.CycleTime = nTemp * 1000;
            }
            else
            {
                textBoxCycle.Text = Convert.ToString(_pub.CycleTime / 1000);
            }
            // Track potential change to Auto Run Flag
            _pub.Autorun = checkBoxAutorun.Checked;

            // Update the hardware config
            string strFile, strPath;
            _mdiView.GetProjectConfig(out strFile, out strPath);
            _hwmdiClient.HWMClient.SetProjectModified(strFile, true, false);        // second param: inform observers that project is modified

            // change publisher/subscriber ID for corresponding pubSub
            if (bIDChanged)
            {
                if (_bIsCtrlNode)
                {
                    _psc.BusNodeSub.ID = _pub.ID;
                }
                else
                {
                    _psc.CtrlNodeSub.ID = _pub.ID;
                }
            }


            if (bnameChanged)
                _strNodeKey = textBoxName.Text;

            // Transferred - reset modified flag
            _bModified = false;
        }

        //---------------------------------------------------------------------------
        // Lose keyboard focus

        public void LeaveCurrentControl()
        {
            // With nothing pending there is neither a transfer nor a wait on the client's
            // asynchronous handle.
            if (!_bModified)
                return;

            ForceTransferData();
            _hwmdiClient.WaitForAsyncHandle();
        }

        //---------------------------------------------------------------------------
        // Check syntax of object name

        private void CheckName(object sender, EventArgs e)
        {
            string strFile, strPath;
            _mdiView.GetProjectConfig(out strFile, out strPath);

            string parentBusNodeID;

            // A control-node publisher is checked under the fixed ID "MainController"; a bus-node
            // publisher is checked under its parent node's BusNodeID.
            if (_bIsCtrlNode)
            {
                parentBusNodeID = "MainController";
            }
            else
            {
                parentBusNodeID = _parentHwNode.BusNodeID;
            }

            // The name is rejected if the client reports it as not valid for this publisher, if
            // IDHelper rejects its syntax, or if it is longer than 50 characters.
            bool bNameExists = !_hwmdiClient.HWMClient.IsPublisherNameValid(strFile, strPath,parentBusNodeID , textBoxName.Text, _pub);
            int nTemp;
            bool bValid = IDHelper.IsValidPubSubName(textBoxName.Text, out nTemp);

            if (bNameExists || !bValid || textBoxName.TextLength > 50)
            {
                // Restoring the text raises TextChanged and sets the flag, so it is cleared
                // afterwards and no transfer follows.
                textBoxName.Text = _pub.Name;
                _bModified = false;
                return;
            }

            TransferData(sender, e);
        }

        //---------------------------------------------------------------------------
        // Check syntax of id

        private void CheckID(object sender, EventArgs e)
        {
            string strFile, strPath;
            _mdiView.GetProjectConfig(out strFile, out strPath);

            int nTemp;
            bool result = int.TryParse(textBoxID.Text,out nTemp);

            // The checks short-circuit in order: empty text, the client's validity check, then the
            // integer parse. Entries such as "abc", "0" or "-5" are therefore put back to the
            // stored ID.
            if (string.IsNullOrEmpty(textBoxID.Text) || !_hwmdiClient.HWMClient.IsPublisherIDValid(strFile, textBoxID.Text, _pub) || !result || nTemp <= 0)
            {
                textBoxID.Text = _pub.ID;
                _bModified = false;
                return;
            }

            TransferData(sender, e);
        }

        //---------------------------------------------------------------------------
        // Check syntax of cycle time

        private void CheckCycleTime(object sender, EventArgs e)
        {
            int nResult;
            bool result = int.TryParse(textBoxCycle.Text,out nResult);

            // Ensure cycle time is above the minimum supported
            if (!result || nResult < _nCycleTimeMinValue)
            {
                // Restoring the text raises TextChanged, so the flag is cleared afterwards to keep
                // the rejected entry from being transferred later.
                textBoxCycle.Text = Convert.ToString(_pub.CycleTime / 1000);
                _bModified = false;
                return;
            }

            TransferData(sender, e);
        }

        /// <summary>
        /// Reads the decimal digits at the end of the name as a number, building it from the right
        /// with a growing place value. For "Pub12", '2' adds 2, '1' adds 10, and 'b' stops the
        /// loop, giving 12. A name with no trailing digits, or an empty name, gives 0.
        /// </summary>
        public int GetNameIndex(string strName)
        {
            int nIndex = 0;
            int nMultiplier = 1;

            // Go to the end of the string
            int nLoc = strName.Length - 1;

            // Backup until a non-numeric character is encountered
            for (; nLoc >= 0; nLoc--)
            {
                char charTemp = strName[nLoc];
                if (charTemp < '0' || charTemp > '9')
                    break;

                int nTemp = Convert.ToInt32(charTemp - '0');
                nIndex += (nTemp * nMultiplier);
                nMultiplier *= 10;
            }

            return nIndex;
        }

        /// <summary>
        /// Replaces the trailing digits with the new index, or appends it when there are none:
        /// "Pub12" with 7 gives "Pub7", and "Pub" with 3 gives "Pub3". For an all-digit name nLoc
        /// ends at -1, so "123" with 5 gives "5".
        /// </summary>
        public string AdjustNameIndex(string strName, int nNewIndex)
        {
            // Go to the end of the string
            int nLoc = strName.Length - 1;

            // Backup until a non-numeric character is encountered
            for (; nLoc >= 0; nLoc--)
            {
                var charTemp = strName[nLoc];
                if (charTemp < '0' || charTemp > '9')
                    break;
            }

            return (strName.Substring(0, nLoc + 1) + nNewIndex.ToString(CultureInfo.InvariantCulture));
        }

        // Respond to changes to the publisher (most likely from a remote client)
        private void OnOwnPubChanged(PublisherSubscriber publisher,
            PublisherSubscriberEventArgs args)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke((Action)delegate
                {
                    HandleOwnPubChanged(publisher, args);
                });
                return;
            }
            HandleOwnPubChanged(publisher, args);
        }

        private void HandleOwnPubChanged(PublisherSubscriber publisher,
             PublisherSubscriberEventArgs args)
        {
            if ((null == publisher) || !IsHandleCreated)
                return;

            var eventNames = args.Hints;

            if (eventNames.Length <= 0)
                return;

            string eventName = eventNames[0] as string;

            if (eventName == null)
                return;

            switch (eventName)
            {
                case "Autorun":
                    checkBoxAutorun.Checked = publisher.Autorun;
                    break;
                case "CycleTime":
                    textBoxCycle.Text = Convert.ToString(publisher.CycleTime / 1000);
                    break;
                case "ID":
                    textBoxID.Text = Convert.ToString(publisher.ID);
                    break;
            }
        }

        // Clean up references to other objects
        public void FormIsClosing()
        {
            RemoveChangedPubSubDelegates();
        }

        /// <summary>
        /// Events are suspended so that the text updates below do not mark the page modified.
        /// </summary>
        public void RefreshNameID()
        {
            _bSuspendEvents = true;

            textBoxName.Text = _pub.Name;

            _strNodeKey = textBoxName.Text;

            // Display the new ID of this node
            textBoxID.Text = _pub.ID;
            _bSuspendEvents = false;
        }

        /// <summary>
        /// Reflects the last ShowHideControls evaluation, so it is current only after FillData or a
        /// later ShowHideControls call.
        /// </summary>
        public bool PubSubAutomaticMode
        {
            get { return _bEnableAutomaticMode; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their localized layout and text from the form's
        /// resources. The constructor calls it first, because the tooltip, FillData and the handler
        /// setup all use these controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PublisherParametersPage));
            this.groupBoxPublisher = new Panel();
            this.lblPublisher = new Label();
            this.textBoxID = new MyNumericTextBox();
            this.labelName = new MyLabel();
            this.labelID = new MyLabel();
            this.textBoxName = new MyTextBox();
            this.groupBoxPublisherProperties = new Panel();
            this.lblProperties = new Label();
            this.checkBoxAutorun = new MyCheckBox();
            this.labelCycleTime = new MyLabel();
            this.textBoxCycle = new MyNumericTextBox();
            this.MicroSec = new MyLabel();
            this.groupBoxPublisher.SuspendLayout();
            this.groupBoxPublisherProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPublisher
            // 
            this.groupBoxPublisher.Controls.Add(this.lblPublisher);
            this.groupBoxPublisher.Controls.Add(this.textBoxID);
            this.groupBoxPublisher.Controls.Add(this.labelName);
            this.groupBoxPublisher.Controls.Add(this.labelID);
            this.groupBoxPublisher.Controls.Add(this.textBoxName);
            resources.ApplyResources(this.groupBoxPublisher, "groupBoxPublisher");
            this.groupBoxPublisher.Name = "groupBoxPublisher";
            // 
            // lblPublisher
            // 
            this.lblPublisher.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblPublisher, "lblPublisher");
            this.lblPublisher.ForeColor = SystemColors.ControlLight;
            this.lblPublisher.Name = "lblPublisher";
            // 
            // textBoxID
            // 
            resources.ApplyResources(this.textBoxID, "textBoxID");
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Value = 0;
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // labelID
            // 
            resources.ApplyResources(this.labelID, "labelID");
            this.labelID.Name = "labelID";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // groupBoxPublisherProperties
            // 
            this.groupBoxPublisherProperties.Controls.Add(this.lblProperties);
            this.groupBoxPublisherProperties.Controls.Add(this.checkBoxAutorun);
            this.groupBoxPublisherProperties.Controls.Add(this.labelCycleTime);
            this.groupBoxPublisherProperties.Controls.Add(this.textBoxCycle);
            this.groupBoxPublisherProperties.Controls.Add(this.MicroSec);
            resources.ApplyResources(this.groupBoxPublisherProperties, "groupBoxPublisherProperties");
            this.groupBoxPublisherProperties.Name = "groupBoxPublisherProperties";
            // 
            // lblProperties
            // 
            this.lblProperties.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblProperties, "lblProperties");
            this.lblProperties.ForeColor = SystemColors.ControlLight;
            this.lblProperties.Name = "lblProperties";
            // 
            // checkBoxAutorun
            // 
            resources.ApplyResources(this.checkBoxAutorun, "checkBoxAutorun");
            this.checkBoxAutorun.Name = "checkBoxAutorun";
            this.checkBoxAutorun.UseVisualStyleBackColor = true;
            // 
            // labelCycleTime
            // 
            resources.ApplyResources(this.labelCycleTime, "labelCycleTime");
            this.labelCycleTime.Name = "labelCycleTime";
            // 
            // textBoxCycle
            // 
            resources.ApplyResources(this.textBoxCycle, "textBoxCycle");
            this.textBoxCycle.Name = "textBoxCycle";
            this.textBoxCycle.Value = 0;
            // 
            // MicroSec
            // 
            resources.ApplyResources(this.MicroSec, "MicroSec");
            this.MicroSec.Name = "MicroSec";
            // 
            // PublisherParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxPublisher);
            this.Controls.Add(this.groupBoxPublisherProperties);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublisherParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxPublisher.ResumeLayout(false);
            this.groupBoxPublisher.PerformLayout();
            this.groupBoxPublisherProperties.ResumeLayout(false);
            this.groupBoxPublisherProperties.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
