/*
 * Shows and edits the advanced settings of one publisher (multicast group, offset, mode and
 * repetitions) in a borderless form embedded in a larger view. The constructor takes either the
 * control-node or the bus-node publisher from the shared PubSubCommunication and loads its values
 * into the controls. It attaches the change handlers only after that, so the initial fill is not
 * counted as an edit. Each edit sets _bModified; losing focus or changing the mode calls
 * TransferData, which validates each field, writes it back to the publisher, marks the project
 * modified and clears the flag. A mode change also makes the main PublisherParametersPage
 * re-evaluate its controls, and LeaveCurrentControl forces any pending edit through.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Solnolia.Common.Hardware;
using FenvoDor.ViewClasses;
using System.Windows.Forms;
using System.Drawing;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

namespace FenvoDor.ViewClasses
{
    public class PublisherParametersAdvancedPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView = null;
        private readonly HardwareManagerMDIClient _hwmdiClient = null;
        private readonly HardwareNode _parentHwNode = null;
        private readonly string _strNodeKey = "";
        /// <summary>
        /// Cleared after each transfer and after a rejected multicast entry; while it is false,
        /// TransferData and LeaveCurrentControl do nothing.
        /// </summary>
        private bool _bModified = false;		// Data changed
        private readonly XmlHardwareData _xmlControllerData;
        /// <summary>
        /// Lower bound for the multicast group; the upper bound of 254 is written out in
        /// TransferData, ForceTransferData and CheckMulticastGroup.
        /// </summary>
        private readonly int _nMulticastGroupMinValue = 0;
        private readonly PublisherParametersPage _paramPage = null;
        private readonly PubSubCommunication _psc = null;
        private readonly Publisher _pub = null;

        private readonly bool _bIsCtrlNode;

        private IContainer components = null;
        private Panel groupBoxPublisherAdvancedProperties;
        private MyNumericTextBox textBoxMulticastGroup;
        private MyLabel labelMulticastGroup;
        private MyComboBox comboBoxMode;
        private MyLabel labelMode;
        private MyNumericTextBox textBoxRepetitions;
        private MyLabel labelRepetitions;
        private MyNumericTextBox textBoxOffset;
        private MyLabel labelOffset;
        private MyLabel MicroSec2;
        private Label lblAdvancedProperties;

        public PublisherParametersAdvancedPage(HardwareManagerMDIView mdiView,
                                  HardwareManagerMDIClient hwmdiClient,
                                  HardwareNode parentHwNode,
                                  string strNodeKey,
                                  int nMulticastGroupMinValue,
                                  PublisherParametersPage paramPage,
                                  PubSubCommunication psc,
                                  bool bIsCtrlNode)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _psc = psc;
            _bIsCtrlNode = bIsCtrlNode;
            // PublisherParametersPage makes the same choice from the same flag, so both pages edit
            // one publisher object.
            _pub = bIsCtrlNode ? psc.CtrlNodePub : psc.BusNodePub;
            _paramPage = paramPage;
            _parentHwNode = parentHwNode;
            _strNodeKey = strNodeKey;
            _bModified = false;

            _nMulticastGroupMinValue = nMulticastGroupMinValue;

            _xmlControllerData = hwmdiClient.HWMClient.GetXMLControllerDataFromID(parentHwNode.ID);

            // Items must exist before FillData sets SelectedIndex, and the index is cast straight
            // to Publisher.PublisherMode, so cyclic sits at index 0. Without ShowParameterOnDemand
            // the combo holds only that one item.
            comboBoxMode.Items.Add(FenvoDor.Properties.Resources.Cyclic);
            if (_xmlControllerData.ShowParameterOnDemand)
            {
                comboBoxMode.Items.Add(FenvoDor.Properties.Resources.OnDemand);
            }

            // Filling runs before the handlers below are attached, so setting Text and
            // SelectedIndex here does not raise DataModified.
            FillData();
            ShowHideControls();

            // Set up data change events
            textBoxMulticastGroup.TextChanged += new EventHandler(DataModified);
            textBoxOffset.TextChanged += new EventHandler(DataModified);
            comboBoxMode.SelectedValueChanged += new EventHandler(DataModified);
            textBoxRepetitions.TextChanged += new EventHandler(DataModified);

            // Set up syntax checking events
            textBoxMulticastGroup.LostFocus += new EventHandler(CheckMulticastGroup);

            // Set up redraw events
            textBoxOffset.LostFocus += new EventHandler(TransferData);
            // A mode change is transferred as soon as it is selected, while the text boxes wait
            // for focus loss.
            comboBoxMode.SelectedIndexChanged += new EventHandler(TransferData);
            textBoxRepetitions.LostFocus += new EventHandler(TransferData);

            // Setup the GotFocus events
            textBoxMulticastGroup.GotFocus += new EventHandler(FormGotFocus);
            comboBoxMode.GotFocus += new EventHandler(FormGotFocus);
            textBoxRepetitions.GotFocus += new EventHandler(FormGotFocus);
            textBoxOffset.GotFocus += new EventHandler(FormGotFocus);
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            //The form has been selected, so there should not be any popupmenu open in this tree
            if (null != _hwmdiClient && null != _hwmdiClient.HWMClient)
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
        }

        /// <summary>
        /// Does nothing when there is no publisher. If the combo holds no item for the stored mode,
        /// cyclic is shown instead.
        /// </summary>
        public void FillData()
        {
            if (null == _pub)
                return;

            textBoxMulticastGroup.Text = _pub.MulticastGroup.ToString(CultureInfo.InvariantCulture);
            // The box shows the stored offset divided by 1000 using integer division, so a stored
            // 2500 is shown as 2.
            textBoxOffset.Text = Convert.ToString(_pub.Offset / 1000);
            comboBoxMode.SelectedIndex = ((int)_pub.Mode < comboBoxMode.Items.Count) ? (int)_pub.Mode : 0;
            textBoxRepetitions.Text = _pub.Repeat.ToString(CultureInfo.InvariantCulture);
        }

        public void ShowHideControls()
        {
            // Only enables or disables the box; its value is still filled from and transferred to
            // the publisher.
            textBoxOffset.Enabled = _xmlControllerData.ShowParameterOffset;
        }

        private void DataModified(object sender, EventArgs e)
        {
            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e)
        {
            if (!_bModified)
                return;

            int nTemp;

            // Accepts _nMulticastGroupMinValue through 254 inclusive. A non-number or an
            // out-of-range value is undone in the text box instead of being stored.
            if (int.TryParse(textBoxMulticastGroup.Text, out nTemp) &&
                nTemp >= _nMulticastGroupMinValue && nTemp <= 254)
            {
                _pub.MulticastGroup = nTemp;
            }
            else
            {
                textBoxMulticastGroup.Undo();
            }

            if (int.TryParse(textBoxOffset.Text, out nTemp))
            {
                // Writes only when the shown whole number differs from the stored value divided by
                // 1000. A stored 2500 left at 2 keeps its remainder instead of becoming 2000,
                // while 3 stores 3000.
                if (nTemp != _pub.Offset / 1000)
                    _pub.Offset = nTemp * 1000;
            }
            else
            {
                textBoxOffset.Undo();
            }

            // Compared before the assignment below, because afterwards the two values would always
            // be equal.
            bool bModeChanged = (int)_pub.Mode != comboBoxMode.SelectedIndex;
            _pub.Mode = (Publisher.PublisherMode)comboBoxMode.SelectedIndex;

            // The main page's cycle-time box depends on the mode, so it is refreshed only when the
            // mode actually changed.
            if (bModeChanged)
                _paramPage.ShowHideControls(_pub);

            if (int.TryParse(textBoxRepetitions.Text, out nTemp))
            {
                _pub.Repeat = nTemp;
            }
            else
            {
                textBoxRepetitions.Undo();
            }

            // Update the hardware config
            string strFile, strPath;
            _mdiView.GetProjectConfig(out strFile, out strPath);
            // The project file name from the view tells the client which project to flag as
            // changed.
            _hwmdiClient.HWMClient.SetProjectModified(strFile, true, true);		// second param: inform observers that project is modified

            // Transferred - reset modified flag
            _bModified = false;
        }

        /// <summary>
        /// Does the same work as TransferData but ignores _bModified, does not refresh the main
        /// page on a mode change, and passes false instead of true as the last argument to
        /// SetProjectModified.
        /// </summary>
        public void ForceTransferData()
        {
            int nTemp;

            if (int.TryParse(textBoxMulticastGroup.Text, out nTemp) &&
                nTemp >= _nMulticastGroupMinValue && nTemp <= 254)
            {
                _pub.MulticastGroup = nTemp;
            }
            else
            {
                textBoxMulticastGroup.Undo();
            }

            if (int.TryParse(textBoxOffset.Text, out nTemp))
            {
                if (nTemp != _pub.Offset / 1000)
                    _pub.Offset = nTemp * 1000;
            }
            else
            {
                textBoxOffset.Undo();
            }

            _pub.Mode = (Publisher.PublisherMode)comboBoxMode.SelectedIndex;

            if (int.TryParse(textBoxRepetitions.Text, out nTemp))
            {
                _pub.Repeat = nTemp;
            }
            else
            {
                textBoxRepetitions.Undo();
            }

            // Update the hardware config
            string strFile, strPath;
            _mdiView.GetProjectConfig(out strFile, out strPath);
            _hwmdiClient.HWMClient.SetProjectModified(strFile, true, false);		// second param: inform observers that project is modified

            // Transferred - reset modified flag
            _bModified = false;
        }

        //-------------------------------------------------------------------

        public void LeaveCurrentControl()
        {
            // With nothing pending there is neither a transfer nor a wait on the client.
            if (!_bModified)
                return;

            ForceTransferData();
            // Blocks on the client's asynchronous handle after the forced transfer.
            _hwmdiClient.WaitForAsyncHandle();
        }

        private void CheckMulticastGroup(object sender, EventArgs e)
        {
            int nTemp;
            bool ok = int.TryParse(textBoxMulticastGroup.Text, out nTemp);

            if (!ok || nTemp < _nMulticastGroupMinValue || nTemp > 254)
            {
                textBoxMulticastGroup.Undo();
                // Undo raises TextChanged and with it DataModified, so the flag is cleared
                // afterwards. This keeps the rejected entry from counting as an edit and makes the
                // next TransferData return early.
                _bModified = false;
                return;
            }

            // A valid value goes through the normal transfer, which checks the range again along
            // with the other fields.
            TransferData(sender, e);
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
        /// resources. The constructor calls it first, because every later step uses these controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PublisherParametersAdvancedPage));
            this.groupBoxPublisherAdvancedProperties = new Panel();
            this.textBoxRepetitions = new MyNumericTextBox();
            this.labelMulticastGroup = new MyLabel();
            this.textBoxMulticastGroup = new MyNumericTextBox();
            this.labelRepetitions = new MyLabel();
            this.textBoxOffset = new MyNumericTextBox();
            this.labelOffset = new MyLabel();
            this.MicroSec2 = new MyLabel();
            this.comboBoxMode = new MyComboBox();
            this.labelMode = new MyLabel();
            this.lblAdvancedProperties = new Label();
            this.groupBoxPublisherAdvancedProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPublisherAdvancedProperties
            // 
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.textBoxRepetitions);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.labelMulticastGroup);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.textBoxMulticastGroup);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.labelRepetitions);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.textBoxOffset);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.labelOffset);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.MicroSec2);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.comboBoxMode);
            this.groupBoxPublisherAdvancedProperties.Controls.Add(this.labelMode);
            resources.ApplyResources(this.groupBoxPublisherAdvancedProperties, "groupBoxPublisherAdvancedProperties");
            this.groupBoxPublisherAdvancedProperties.Name = "groupBoxPublisherAdvancedProperties";
            // 
            // textBoxRepetitions
            // 
            resources.ApplyResources(this.textBoxRepetitions, "textBoxRepetitions");
            this.textBoxRepetitions.Name = "textBoxRepetitions";
            this.textBoxRepetitions.Value = 0;
            // 
            // labelMulticastGroup
            // 
            resources.ApplyResources(this.labelMulticastGroup, "labelMulticastGroup");
            this.labelMulticastGroup.Name = "labelMulticastGroup";
            // 
            // textBoxMulticastGroup
            // 
            resources.ApplyResources(this.textBoxMulticastGroup, "textBoxMulticastGroup");
            this.textBoxMulticastGroup.Name = "textBoxMulticastGroup";
            this.textBoxMulticastGroup.Value = 0;
            // 
            // labelRepetitions
            // 
            resources.ApplyResources(this.labelRepetitions, "labelRepetitions");
            this.labelRepetitions.Name = "labelRepetitions";
            // 
            // textBoxOffset
            // 
            resources.ApplyResources(this.textBoxOffset, "textBoxOffset");
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Value = 0;
            // 
            // labelOffset
            // 
            resources.ApplyResources(this.labelOffset, "labelOffset");
            this.labelOffset.Name = "labelOffset";
            // 
            // MicroSec2
            // 
            resources.ApplyResources(this.MicroSec2, "MicroSec2");
            this.MicroSec2.Name = "MicroSec2";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMode, "comboBoxMode");
            this.comboBoxMode.Name = "comboBoxMode";
            // 
            // labelMode
            // 
            resources.ApplyResources(this.labelMode, "labelMode");
            this.labelMode.Name = "labelMode";
            // 
            // lblAdvancedProperties
            // 
            this.lblAdvancedProperties.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblAdvancedProperties, "lblAdvancedProperties");
            this.lblAdvancedProperties.ForeColor = SystemColors.ControlLight;
            this.lblAdvancedProperties.Name = "lblAdvancedProperties";
            // 
            // PublisherParametersAdvancedPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblAdvancedProperties);
            this.Controls.Add(this.groupBoxPublisherAdvancedProperties);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublisherParametersAdvancedPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxPublisherAdvancedProperties.ResumeLayout(false);
            this.groupBoxPublisherAdvancedProperties.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
