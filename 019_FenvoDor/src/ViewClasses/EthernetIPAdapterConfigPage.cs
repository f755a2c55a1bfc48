/*
 * Shows one hardware node's network adapter settings and writes the user's edits back to that
 * node: addressing mode (fixed, DHCP or BOOTP), fixed IP address and mask, auto-negotiation, speed
 * and duplex. The constructor fills the controls with SetValues and sets their visibility with
 * ShowHideControls, and only then wires events. Change events just raise the _bModified flag.
 * Click and LostFocus events call TransferData, which copies every control into the node's
 * configuration, marks the project modified, clears the flag and reruns ShowHideControls.
 * LeaveCurrentControl lets the caller flush edits that are still pending.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Summary description for EthernetIPAdapterConfigPage.
    /// </summary>
    public class EthernetIPAdapterConfigPage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only in TransferData, to look up the project name that is passed to
        /// SetProjectModified.
        /// </summary>
        private readonly HardwareManagerMDIView _mdiView;
        /// <summary>
        /// May be null; both its uses check it and its HWMClient first.
        /// </summary>
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly HardwareNode _hwNode;
        /// <summary>
        /// Pending-edit flag: set by any change event, cleared only in TransferData, and checked by
        /// TransferData and LeaveCurrentControl so that unchanged data is not written back.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Captured once in the constructor; SetValues and ShowHideControls read this reference,
        /// while TransferData writes through _hwNode.EthernetIPAdapterConfig.
        /// </summary>
        private readonly EthernetIPAdapterConfiguration _ethernetIPAdapterConfig;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel groupBoxNetworkConfiguration;
        private System.Windows.Forms.RadioButton radioButtonBOOTP;
        private System.Windows.Forms.RadioButton radioButtonDHCP;
        private System.Windows.Forms.RadioButton radioButtonFixedValues;
        private System.Windows.Forms.Panel groupBoxFixedNetworkParameter;
        private System.Windows.Forms.Label labelNetworkMask;
        private System.Windows.Forms.Label labelIPAddress;
        private IPAddressControlLib.IPAddressControl NetworkMask;
        private IPAddressControlLib.IPAddressControl IPAddressControl;
        private System.Windows.Forms.Panel groupBoxNetworkTransmissionParameter;
        private System.Windows.Forms.RadioButton radioButtonFullDuplex;
        private System.Windows.Forms.RadioButton radioButtonHalfDuplex;
        private System.Windows.Forms.Label labelDuplexOperation;
        private System.Windows.Forms.RadioButton radioButton100MBit;
        private System.Windows.Forms.RadioButton radioButton10MBit;
        private System.Windows.Forms.Label labelSpeedSelection;
        private System.Windows.Forms.CheckBox checkBoxAutoNegotiation;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private Label lblOutputs;
        private Label label2;

        public EthernetIPAdapterConfigPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNode = hwNode;

            _bModified = false;

            // Cached before SetValues and ShowHideControls run, because both read this field and
            // return early while it is null.
            _ethernetIPAdapterConfig = _hwNode.EthernetIPAdapterConfig;

            // Runs before any handler is attached, so filling the controls here neither sets
            // _bModified nor triggers TransferData.
            this.SetValues();
            this.ShowHideControls();

            //  Events
            //  Modification events
            this.radioButtonFixedValues.CheckedChanged += new EventHandler(this.DataModified);
            // Change events, like the one above, only mark the page dirty; nothing reaches the
            // node until a commit event below fires.
            this.radioButtonDHCP.CheckedChanged += new EventHandler(this.DataModified);
            this.radioButtonBOOTP.CheckedChanged += new EventHandler(this.DataModified);
            this.IPAddressControl.TextChanged += new EventHandler(this.DataModified);
            this.NetworkMask.TextChanged += new EventHandler(this.DataModified);
            checkBoxAutoNegotiation.CheckedChanged += new EventHandler(this.DataModified);
            radioButton10MBit.CheckedChanged += new EventHandler(this.DataModified);
            radioButton100MBit.CheckedChanged += new EventHandler(this.DataModified);
            radioButtonHalfDuplex.CheckedChanged += new EventHandler(this.DataModified);
            radioButtonFullDuplex.CheckedChanged += new EventHandler(this.DataModified);

            //  Transfer data events
            this.radioButtonFixedValues.Click += new EventHandler(this.TransferData);
            // Commit events. A radio button or check box raises CheckedChanged before Click, so
            // the flag is already set when TransferData runs; clicking a radio button that is
            // already checked raises no CheckedChanged, so nothing is written.
            this.radioButtonDHCP.Click += new EventHandler(this.TransferData);
            this.radioButtonBOOTP.Click += new EventHandler(this.TransferData);
            // The address fields commit on LostFocus instead of on each TextChanged, so a
            // half-typed address is only marked dirty and is not copied until focus leaves the
            // field.
            this.IPAddressControl.LostFocus += new EventHandler(this.TransferData);
            this.NetworkMask.LostFocus += new EventHandler(this.TransferData);
            checkBoxAutoNegotiation.Click += new EventHandler(this.TransferData);
            radioButton10MBit.Click += new EventHandler(this.TransferData);
            radioButton100MBit.Click += new EventHandler(this.TransferData);
            radioButtonHalfDuplex.Click += new EventHandler(this.TransferData);
            radioButtonFullDuplex.Click += new EventHandler(this.TransferData);

            //  Close the MenuLib MFCPopupMenu
            this.radioButtonFixedValues.GotFocus += new EventHandler(this.FormGotFocus);
            // Any control gaining focus closes the popup menu through FormGotFocus.
            this.radioButtonDHCP.GotFocus += new EventHandler(this.FormGotFocus);
            this.radioButtonBOOTP.GotFocus += new EventHandler(this.FormGotFocus);
            this.IPAddressControl.GotFocus += new EventHandler(this.FormGotFocus);
            this.NetworkMask.GotFocus += new EventHandler(this.FormGotFocus);
            this.checkBoxAutoNegotiation.GotFocus += new EventHandler(this.FormGotFocus);
            this.radioButton10MBit.GotFocus += new EventHandler(this.FormGotFocus);
            this.radioButton100MBit.GotFocus += new EventHandler(this.FormGotFocus);
            this.radioButtonHalfDuplex.GotFocus += new EventHandler(this.FormGotFocus);
            this.radioButtonFullDuplex.GotFocus += new EventHandler(this.FormGotFocus);
        }

        /// <summary>
        /// Copies the configuration into the controls; does nothing when the node or the
        /// configuration is null.
        /// </summary>
        public void SetValues()
        {
            if (_hwNode == null || _ethernetIPAdapterConfig == null)
                return;

            //  Network transport protocol
            this.radioButtonFixedValues.Checked = false;
            this.radioButtonDHCP.Checked = false;
            this.radioButtonBOOTP.Checked = false;
            // All three boxes were cleared first, so a value matching no case leaves none of them
            // selected.
            switch (_ethernetIPAdapterConfig.NetworkConfig)
            {
                case (EthernetIPAdapterConfiguration.NetworkConfigurationEnum.FixedValues):
                    this.radioButtonFixedValues.Checked = true;
                    break;
                case (EthernetIPAdapterConfiguration.NetworkConfigurationEnum.DHCP):
                    this.radioButtonDHCP.Checked = true;
                    break;
                case (EthernetIPAdapterConfiguration.NetworkConfigurationEnum.BOOTP):
                    this.radioButtonBOOTP.Checked = true;
                    break;
            }

            //  IP address
            this.IPAddressControl.Text = _ethernetIPAdapterConfig.FixedIPAddress;

            //  Network mask
            this.NetworkMask.Text = _ethernetIPAdapterConfig.NetworkMask;

            //  Auto negotiation
            this.checkBoxAutoNegotiation.Checked = _ethernetIPAdapterConfig.AutoNegotiation;

            //  Speed settings
            this.radioButton10MBit.Checked = false;
            this.radioButton100MBit.Checked = false;
            // A speed matching neither case leaves both boxes unchecked. TransferData then assigns
            // no speed, and the configuration keeps its value.
            switch (_ethernetIPAdapterConfig.SpeedSelection)
            {
                case (EthernetIPAdapterConfiguration.SpeedSelectionEnum.MBit10):
                    this.radioButton10MBit.Checked = true;
                    break;
                case (EthernetIPAdapterConfiguration.SpeedSelectionEnum.MBit100):
                    this.radioButton100MBit.Checked = true;
                    break;
            }

            //  Duplex operation
            this.radioButtonHalfDuplex.Checked = false;
            // Unlike speed, duplex starts with Full checked, so a value matching neither case
            // still shows Full. TransferData would then write Full back on the next commit.
            this.radioButtonFullDuplex.Checked = true;
            switch (_ethernetIPAdapterConfig.DuplexOperation)
            {
                case (EthernetIPAdapterConfiguration.DuplexOperationEnum.Half):
                    this.radioButtonHalfDuplex.Checked = true;
                    break;
                case (EthernetIPAdapterConfiguration.DuplexOperationEnum.Full):
                    this.radioButtonFullDuplex.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Fixed-address controls are shown and enabled only in FixedValues mode. Speed and duplex
        /// controls are hidden while auto-negotiation is on, and the transmission panel's height
        /// shrinks or grows to match.
        /// </summary>
        public void ShowHideControls()
        {
            if (_hwNode == null || _ethernetIPAdapterConfig == null)
                return;

            //  Attention: OS Windows (decription based on message inheritance)
            // -	If a window is enabled, it means it can receive input.
            //  This is the normal case. If a window is disabled, the user will get no response whatsoever 
            //  if they click the mouse or type on the keyboard.A window is typically disabled while a long 
            //  operation is processing(such as saving to disk).
            // -	If a window is visible, it means the window is drawn onscreen.Otherwise, it is invisible.

            //  Network configuration

            //  Fixed network parameter
            if (_ethernetIPAdapterConfig.NetworkConfig == EthernetIPAdapterConfiguration.NetworkConfigurationEnum.FixedValues)
            {
                this.labelIPAddress.Visible = true;
                this.labelIPAddress.Enabled = true;
                this.IPAddressControl.Visible = true;
                this.IPAddressControl.Enabled = true;
                this.labelNetworkMask.Visible = true;
                this.labelNetworkMask.Enabled = true;
                this.NetworkMask.Visible = true;
                this.NetworkMask.Enabled = true;
                this.groupBoxFixedNetworkParameter.Visible = true;
                this.groupBoxFixedNetworkParameter.Enabled = true;
            }
            else
            {
                this.labelIPAddress.Enabled = false;
                this.labelIPAddress.Visible = false;
                this.IPAddressControl.Enabled = false;
                this.IPAddressControl.Visible = false;
                this.labelNetworkMask.Enabled = false;
                this.labelNetworkMask.Visible = false;
                this.NetworkMask.Enabled = false;
                this.NetworkMask.Visible = false;
                this.groupBoxFixedNetworkParameter.Visible = false;
                this.groupBoxFixedNetworkParameter.Enabled = false;
            }

            //  Network transmission parameter
            if (_ethernetIPAdapterConfig.AutoNegotiation)
            {
                this.labelSpeedSelection.Enabled = false;
                this.labelSpeedSelection.Visible = false;
                this.radioButton10MBit.Enabled = false;
                this.radioButton10MBit.Visible = false;
                this.radioButton100MBit.Enabled = false;
                this.radioButton100MBit.Visible = false;
                this.labelDuplexOperation.Enabled = false;
                this.labelDuplexOperation.Visible = false;
                this.radioButtonHalfDuplex.Enabled = false;
                this.radioButtonHalfDuplex.Visible = false;
                this.radioButtonFullDuplex.Enabled = false;
                this.radioButtonFullDuplex.Visible = false;
                // Cuts the panel off 10 px below the check box. For example, a check box at Y=20
                // that is 17 high gives a height of 47, hiding the area where the speed and duplex
                // controls sit.
                this.groupBoxNetworkTransmissionParameter.Height = this.checkBoxAutoNegotiation.Location.Y + this.checkBoxAutoNegotiation.Height + 10;
            }
            else
            {
                this.labelSpeedSelection.Enabled = true;
                this.labelSpeedSelection.Visible = true;
                this.radioButton10MBit.Enabled = true;
                this.radioButton10MBit.Visible = true;
                this.radioButton100MBit.Enabled = true;
                this.radioButton100MBit.Visible = true;
                this.labelDuplexOperation.Enabled = true;
                this.labelDuplexOperation.Visible = true;
                this.radioButtonHalfDuplex.Enabled = true;
                this.radioButtonHalfDuplex.Visible = true;
                this.radioButtonFullDuplex.Enabled = true;
                this.radioButtonFullDuplex.Visible = true;
                // Extends the panel to 2 px below panel2, which holds the duplex buttons and is
                // the lowest block in the panel.
                this.groupBoxNetworkTransmissionParameter.Height = this.panel2.Location.Y + this.panel2.Height + 2;
            }
        }

        /// <summary>
        /// Shared by every change event. It only sets the flag and never clears it.
        /// </summary>
        private void DataModified(Object sender, System.EventArgs e)
        {
            _bModified = true;
        }

        /// <summary>
        /// Shared commit handler. It returns at once when no change is pending. A radio group with
        /// nothing checked leaves that setting untouched.
        /// </summary>
        private void TransferData(Object sender, System.EventArgs e)
        {
            if (!_bModified)
                return;

            // With no node or configuration, nothing is written, but the pending flag is still cleared below.
            if (_hwNode != null && _hwNode.EthernetIPAdapterConfig != null)
            {
                //  Network configuration
                if (this.radioButtonFixedValues.Checked)
                    _hwNode.EthernetIPAdapterConfig.NetworkConfig = EthernetIPAdapterConfiguration.NetworkConfigurationEnum.FixedValues;
                else if (this.radioButtonDHCP.Checked)
                    _hwNode.EthernetIPAdapterConfig.NetworkConfig = EthernetIPAdapterConfiguration.NetworkConfigurationEnum.DHCP;
                else if (this.radioButtonBOOTP.Checked)
                    _hwNode.EthernetIPAdapterConfig.NetworkConfig = EthernetIPAdapterConfiguration.NetworkConfigurationEnum.BOOTP;

                //  Fixed network parameter
                _hwNode.EthernetIPAdapterConfig.FixedIPAddress = this.IPAddressControl.Text;
                // The address and mask are written even when DHCP or BOOTP is selected and these
                // fields are hidden, so the values typed earlier are kept.
                _hwNode.EthernetIPAdapterConfig.NetworkMask = this.NetworkMask.Text;

                //  Network transmission parameter
                _hwNode.EthernetIPAdapterConfig.AutoNegotiation = this.checkBoxAutoNegotiation.Checked;

                // Written after AutoNegotiation, whatever its value, so the hidden speed and
                // duplex choices are saved as well.
                if (radioButton10MBit.Checked)
                    _hwNode.EthernetIPAdapterConfig.SpeedSelection = EthernetIPAdapterConfiguration.SpeedSelectionEnum.MBit10;
                else if (radioButton100MBit.Checked)
                    _hwNode.EthernetIPAdapterConfig.SpeedSelection = EthernetIPAdapterConfiguration.SpeedSelectionEnum.MBit100;

                if (radioButtonHalfDuplex.Checked)
                    _hwNode.EthernetIPAdapterConfig.DuplexOperation = EthernetIPAdapterConfiguration.DuplexOperationEnum.Half;
                else if (radioButtonFullDuplex.Checked)
                    _hwNode.EthernetIPAdapterConfig.DuplexOperation = EthernetIPAdapterConfiguration.DuplexOperationEnum.Full;

                //	Set flag that the Project is modificated
                _mdiView.GetProjectConfig(out string projectName, out _);
                // Without a client, the configuration is still updated, but the project is not
                // flagged as modified.
                if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
                    _hwmdiClient.HWMClient.SetProjectModified(projectName, true, true);
            }

            // Cleared only after the write, so a change event raised during the write is also
            // reset here.
            _bModified = false;

            // Refreshes visibility from the new settings, so choosing DHCP hides the address
            // fields and ticking auto-negotiation collapses the transmission panel.
            ShowHideControls();
        }

        /// <summary>
        /// Sets the flag first so that TransferData does not take its early return.
        /// </summary>
        private void ForceTransferData()
        {
            _bModified = true;
            TransferData(this, new System.EventArgs());
        }

        /// <summary>
        /// Public flush for edits that have no commit event yet, such as text typed into an address
        /// field that still has focus. It does nothing when no change is pending.
        /// </summary>
        public void LeaveCurrentControl()
        {
            if (!_bModified)
                return;
            ForceTransferData();
        }

        /// <summary>
        /// Handles GotFocus for every input control; it does nothing when the client or its
        /// HWMClient is null.
        /// </summary>
        private void FormGotFocus(Object sender, System.EventArgs e)
        {
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and texts come from the form's resources through ApplyResources. The
        /// panel heights computed in ShowHideControls build on these positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetIPAdapterConfigPage));
            this.groupBoxNetworkConfiguration = new System.Windows.Forms.Panel();
            this.radioButtonBOOTP = new System.Windows.Forms.RadioButton();
            this.radioButtonDHCP = new System.Windows.Forms.RadioButton();
            this.radioButtonFixedValues = new System.Windows.Forms.RadioButton();
            this.groupBoxFixedNetworkParameter = new System.Windows.Forms.Panel();
            this.NetworkMask = new IPAddressControlLib.IPAddressControl();
            this.IPAddressControl = new IPAddressControlLib.IPAddressControl();
            this.labelNetworkMask = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.groupBoxNetworkTransmissionParameter = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonHalfDuplex = new System.Windows.Forms.RadioButton();
            this.radioButtonFullDuplex = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton10MBit = new System.Windows.Forms.RadioButton();
            this.radioButton100MBit = new System.Windows.Forms.RadioButton();
            this.labelDuplexOperation = new System.Windows.Forms.Label();
            this.labelSpeedSelection = new System.Windows.Forms.Label();
            this.checkBoxAutoNegotiation = new System.Windows.Forms.CheckBox();
            this.lblOutputs = new System.Windows.Forms.Label();
            this.groupBoxNetworkConfiguration.SuspendLayout();
            this.groupBoxFixedNetworkParameter.SuspendLayout();
            this.groupBoxNetworkTransmissionParameter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNetworkConfiguration
            // 
            this.groupBoxNetworkConfiguration.Controls.Add(this.radioButtonBOOTP);
            this.groupBoxNetworkConfiguration.Controls.Add(this.radioButtonDHCP);
            this.groupBoxNetworkConfiguration.Controls.Add(this.radioButtonFixedValues);
            resources.ApplyResources(this.groupBoxNetworkConfiguration, "groupBoxNetworkConfiguration");
            this.groupBoxNetworkConfiguration.Name = "groupBoxNetworkConfiguration";
            // 
            // radioButtonBOOTP
            // 
            resources.ApplyResources(this.radioButtonBOOTP, "radioButtonBOOTP");
            this.radioButtonBOOTP.Name = "radioButtonBOOTP";
            this.radioButtonBOOTP.TabStop = true;
            this.radioButtonBOOTP.UseVisualStyleBackColor = true;
            // 
            // radioButtonDHCP
            // 
            resources.ApplyResources(this.radioButtonDHCP, "radioButtonDHCP");
            this.radioButtonDHCP.Name = "radioButtonDHCP";
            this.radioButtonDHCP.TabStop = true;
            this.radioButtonDHCP.UseVisualStyleBackColor = true;
            // 
            // radioButtonFixedValues
            // 
            resources.ApplyResources(this.radioButtonFixedValues, "radioButtonFixedValues");
            this.radioButtonFixedValues.Name = "radioButtonFixedValues";
            this.radioButtonFixedValues.TabStop = true;
            this.radioButtonFixedValues.UseVisualStyleBackColor = true;
            // 
            // groupBoxFixedNetworkParameter
            // 
            this.groupBoxFixedNetworkParameter.Controls.Add(this.NetworkMask);
            this.groupBoxFixedNetworkParameter.Controls.Add(this.IPAddressControl);
            this.groupBoxFixedNetworkParameter.Controls.Add(this.labelNetworkMask);
            this.groupBoxFixedNetworkParameter.Controls.Add(this.labelIPAddress);
            resources.ApplyResources(this.groupBoxFixedNetworkParameter, "groupBoxFixedNetworkParameter");
            this.groupBoxFixedNetworkParameter.Name = "groupBoxFixedNetworkParameter";
            // 
            // NetworkMask
            // 
            this.NetworkMask.AllowInternalTab = false;
            this.NetworkMask.AutoHeight = true;
            this.NetworkMask.BackColor = System.Drawing.SystemColors.Window;
            this.NetworkMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NetworkMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.NetworkMask, "NetworkMask");
            this.NetworkMask.Name = "NetworkMask";
            this.NetworkMask.ReadOnly = false;
            // 
            // IPAddressControl
            // 
            this.IPAddressControl.AllowInternalTab = false;
            this.IPAddressControl.AutoHeight = true;
            this.IPAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.IPAddressControl, "IPAddressControl");
            this.IPAddressControl.Name = "IPAddressControl";
            this.IPAddressControl.ReadOnly = false;
            // 
            // labelNetworkMask
            // 
            resources.ApplyResources(this.labelNetworkMask, "labelNetworkMask");
            this.labelNetworkMask.Name = "labelNetworkMask";
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            // 
            // groupBoxNetworkTransmissionParameter
            // 
            this.groupBoxNetworkTransmissionParameter.Controls.Add(this.label2);
            this.groupBoxNetworkTransmissionParameter.Controls.Add(this.panel2);
            this.groupBoxNetworkTransmissionParameter.Controls.Add(this.panel1);
            this.groupBoxNetworkTransmissionParameter.Controls.Add(this.labelDuplexOperation);
            this.groupBoxNetworkTransmissionParameter.Controls.Add(this.labelSpeedSelection);
            this.groupBoxNetworkTransmissionParameter.Controls.Add(this.checkBoxAutoNegotiation);
            resources.ApplyResources(this.groupBoxNetworkTransmissionParameter, "groupBoxNetworkTransmissionParameter");
            this.groupBoxNetworkTransmissionParameter.Name = "groupBoxNetworkTransmissionParameter";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonHalfDuplex);
            this.panel2.Controls.Add(this.radioButtonFullDuplex);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // radioButtonHalfDuplex
            // 
            resources.ApplyResources(this.radioButtonHalfDuplex, "radioButtonHalfDuplex");
            this.radioButtonHalfDuplex.Name = "radioButtonHalfDuplex";
            this.radioButtonHalfDuplex.TabStop = true;
            this.radioButtonHalfDuplex.UseVisualStyleBackColor = true;
            // 
            // radioButtonFullDuplex
            // 
            resources.ApplyResources(this.radioButtonFullDuplex, "radioButtonFullDuplex");
            this.radioButtonFullDuplex.Name = "radioButtonFullDuplex";
            this.radioButtonFullDuplex.TabStop = true;
            this.radioButtonFullDuplex.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton10MBit);
            this.panel1.Controls.Add(this.radioButton100MBit);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radioButton10MBit
            // 
            resources.ApplyResources(this.radioButton10MBit, "radioButton10MBit");
            this.radioButton10MBit.Name = "radioButton10MBit";
            this.radioButton10MBit.TabStop = true;
            this.radioButton10MBit.UseVisualStyleBackColor = true;
            // 
            // radioButton100MBit
            // 
            resources.ApplyResources(this.radioButton100MBit, "radioButton100MBit");
            this.radioButton100MBit.Name = "radioButton100MBit";
            this.radioButton100MBit.TabStop = true;
            this.radioButton100MBit.UseVisualStyleBackColor = true;
            // 
            // labelDuplexOperation
            // 
            resources.ApplyResources(this.labelDuplexOperation, "labelDuplexOperation");
            this.labelDuplexOperation.Name = "labelDuplexOperation";
            // 
            // labelSpeedSelection
            // 
            resources.ApplyResources(this.labelSpeedSelection, "labelSpeedSelection");
            this.labelSpeedSelection.Name = "labelSpeedSelection";
            // 
            // checkBoxAutoNegotiation
            // 
            resources.ApplyResources(this.checkBoxAutoNegotiation, "checkBoxAutoNegotiation");
            this.checkBoxAutoNegotiation.Name = "checkBoxAutoNegotiation";
            this.checkBoxAutoNegotiation.UseVisualStyleBackColor = true;
            // 
            // lblOutputs
            // 
            this.lblOutputs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblOutputs, "lblOutputs");
            this.lblOutputs.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblOutputs.Name = "lblOutputs";
            // 
            // EthernetIPAdapterConfigPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxNetworkTransmissionParameter);
            this.Controls.Add(this.groupBoxFixedNetworkParameter);
            this.Controls.Add(this.lblOutputs);
            this.Controls.Add(this.groupBoxNetworkConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EthernetIPAdapterConfigPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxNetworkConfiguration.ResumeLayout(false);
            this.groupBoxNetworkConfiguration.PerformLayout();
            this.groupBoxFixedNetworkParameter.ResumeLayout(false);
            this.groupBoxFixedNetworkParameter.PerformLayout();
            this.groupBoxNetworkTransmissionParameter.ResumeLayout(false);
            this.groupBoxNetworkTransmissionParameter.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
