#region

using FenvoDor.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Controls.Colors;

#endregion

namespace FenvoDor.ViewClasses
{
    public partial class AxisParametersPage
    {
        #region System.Windows.Forms.Form overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisParametersPage));
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.radioButtonRotatory = new MyRadioButton();
            this.radioButtonLinear = new MyRadioButton();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.comboBoxDirection = new MyComboBox();
            this.labelDirection = new MyLabel();
            this.radioButtonModulo = new MyRadioButton();
            this.radioButtonNormal = new MyRadioButton();
            this.groupBoxAddress = new System.Windows.Forms.Panel();
            this.labelNodeID = new System.Windows.Forms.Label();
            this.textBoxTimeout = new MyTextBox();
            this.lblTimeoutUnit = new System.Windows.Forms.Label();
            this.buttonScan = new MyButton();
            this.lblAddress = new System.Windows.Forms.Label();
            this.textBoxDeviceID = new MyTextBox();
            this.labelDeviceID = new System.Windows.Forms.Label();
            this.comboBoxEthernetType = new MyComboBox();
            this.labelEthernetType = new System.Windows.Forms.Label();
            this.textBoxGNN = new System.Windows.Forms.TextBox();
            this.labelGNN = new System.Windows.Forms.Label();
            this.textboxCANopenAddress = new MyNumericTextBox();
            this.IPAddressControl = new IPAddressControlLib.IPAddressControl();
            this.comboBoxSlaveNumber = new MyComboBox();
            this.comboBoxModuleNumber = new MyComboBox();
            this.comboBoxBoardNumber = new MyComboBox();
            this.labelSlaveNumber = new MyLabel();
            this.labelModuleNumber = new MyLabel();
            this.labelBoardNumber = new MyLabel();
            this.groupBoxAxis = new System.Windows.Forms.Panel();
            this.textBoxComment = new MyTextBox();
            this.labelComment = new MyLabel();
            this.bntChangeName = new MyButton();
            this.lblAxis = new System.Windows.Forms.Label();
            this.checkBoxUseEncoderAsExternalAxis = new MyCheckBox();
            this.labelAxisID = new MyLabel();
            this.textBoxAxisID = new MyTextBox();
            this.comboBoxType = new MyComboBox();
            this.textBoxName = new MyTextBox();
            this.label1 = new MyLabel();
            this.TestButton = new MyButton();
            this.labelType = new MyLabel();
            this.labelVersion = new MyLabel();
            this.comboBoxVersion = new MyComboBox();
            this.checkBoxSimulation = new MyCheckBox();
            this.lblMechanicalDesign = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelSimulation = new System.Windows.Forms.Label();
            this.radioButtonSlaveConnected = new MyRadioButton();
            this.radioButtonSlaveNotConnected = new MyRadioButton();
            this.groupBoxSimulation = new System.Windows.Forms.Panel();
            this.panelAddressEtherCAT = new System.Windows.Forms.Panel();
            this.lblPreviousPort = new FenvoDor.MyLabel();
            this.myLabel1 = new FenvoDor.MyLabel();
            this.cbPrevPort = new FenvoDor.MyComboBox();
            this.tbDeviceID = new FenvoDor.MyTextBox();
            this.cbPrevPortAddr = new FenvoDor.MyComboBox();
            this.lblDeviceID = new FenvoDor.MyLabel();
            this.lblPreviousAddr = new FenvoDor.MyLabel();
            this.cbSlaveNumber = new FenvoDor.MyComboBox();
            this.lblStationAddress = new FenvoDor.MyLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxAddress.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxSimulation.SuspendLayout();
            this.panelAddressEtherCAT.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonRotatory);
            this.groupBox1.Controls.Add(this.radioButtonLinear);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // radioButtonRotatory
            // 
            resources.ApplyResources(this.radioButtonRotatory, "radioButtonRotatory");
            this.radioButtonRotatory.Name = "radioButtonRotatory";
            this.radioButtonRotatory.TabStop = true;
            this.radioButtonRotatory.UseVisualStyleBackColor = true;
            // 
            // radioButtonLinear
            // 
            resources.ApplyResources(this.radioButtonLinear, "radioButtonLinear");
            this.radioButtonLinear.Name = "radioButtonLinear";
            this.radioButtonLinear.TabStop = true;
            this.radioButtonLinear.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxDirection);
            this.groupBox2.Controls.Add(this.labelDirection);
            this.groupBox2.Controls.Add(this.radioButtonModulo);
            this.groupBox2.Controls.Add(this.radioButtonNormal);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDirection, "comboBoxDirection");
            this.comboBoxDirection.Name = "comboBoxDirection";
            // 
            // labelDirection
            // 
            resources.ApplyResources(this.labelDirection, "labelDirection");
            this.labelDirection.Name = "labelDirection";
            // 
            // radioButtonModulo
            // 
            resources.ApplyResources(this.radioButtonModulo, "radioButtonModulo");
            this.radioButtonModulo.Name = "radioButtonModulo";
            this.radioButtonModulo.TabStop = true;
            this.radioButtonModulo.UseVisualStyleBackColor = true;
            // 
            // radioButtonNormal
            // 
            resources.ApplyResources(this.radioButtonNormal, "radioButtonNormal");
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.TabStop = true;
            this.radioButtonNormal.UseVisualStyleBackColor = true;
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.Controls.Add(this.labelNodeID);
            this.groupBoxAddress.Controls.Add(this.textBoxTimeout);
            this.groupBoxAddress.Controls.Add(this.lblTimeoutUnit);
            this.groupBoxAddress.Controls.Add(this.buttonScan);
            this.groupBoxAddress.Controls.Add(this.lblAddress);
            this.groupBoxAddress.Controls.Add(this.textBoxDeviceID);
            this.groupBoxAddress.Controls.Add(this.labelDeviceID);
            this.groupBoxAddress.Controls.Add(this.comboBoxEthernetType);
            this.groupBoxAddress.Controls.Add(this.labelEthernetType);
            this.groupBoxAddress.Controls.Add(this.textBoxGNN);
            this.groupBoxAddress.Controls.Add(this.labelGNN);
            this.groupBoxAddress.Controls.Add(this.textboxCANopenAddress);
            this.groupBoxAddress.Controls.Add(this.IPAddressControl);
            this.groupBoxAddress.Controls.Add(this.comboBoxSlaveNumber);
            this.groupBoxAddress.Controls.Add(this.comboBoxModuleNumber);
            this.groupBoxAddress.Controls.Add(this.comboBoxBoardNumber);
            this.groupBoxAddress.Controls.Add(this.labelSlaveNumber);
            this.groupBoxAddress.Controls.Add(this.labelModuleNumber);
            this.groupBoxAddress.Controls.Add(this.labelBoardNumber);
            resources.ApplyResources(this.groupBoxAddress, "groupBoxAddress");
            this.groupBoxAddress.Name = "groupBoxAddress";
            // 
            // labelNodeID
            // 
            resources.ApplyResources(this.labelNodeID, "labelNodeID");
            this.labelNodeID.Name = "labelNodeID";
            // 
            // textBoxTimeout
            // 
            resources.ApplyResources(this.textBoxTimeout, "textBoxTimeout");
            this.textBoxTimeout.Name = "textBoxTimeout";
            // 
            // lblTimeoutUnit
            // 
            resources.ApplyResources(this.lblTimeoutUnit, "lblTimeoutUnit");
            this.lblTimeoutUnit.Name = "lblTimeoutUnit";
            // 
            // buttonScan
            // 
            resources.ApplyResources(this.buttonScan, "buttonScan");
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Click += new System.EventHandler(this.ButtonScanClick);
            // 
            // lblAddress
            // 
            this.lblAddress.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (85)))), ((int) (((byte) (142)))));
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblAddress.Name = "lblAddress";
            // 
            // textBoxDeviceID
            // 
            resources.ApplyResources(this.textBoxDeviceID, "textBoxDeviceID");
            this.textBoxDeviceID.Name = "textBoxDeviceID";
            this.textBoxDeviceID.ReadOnly = true;
            // 
            // labelDeviceID
            // 
            resources.ApplyResources(this.labelDeviceID, "labelDeviceID");
            this.labelDeviceID.Name = "labelDeviceID";
            // 
            // comboBoxEthernetType
            // 
            this.comboBoxEthernetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEthernetType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEthernetType, "comboBoxEthernetType");
            this.comboBoxEthernetType.Name = "comboBoxEthernetType";
            this.comboBoxEthernetType.Sorted = true;
            // 
            // labelEthernetType
            // 
            resources.ApplyResources(this.labelEthernetType, "labelEthernetType");
            this.labelEthernetType.Name = "labelEthernetType";
            // 
            // textBoxGNN
            // 
            resources.ApplyResources(this.textBoxGNN, "textBoxGNN");
            this.textBoxGNN.Name = "textBoxGNN";
            // 
            // labelGNN
            // 
            resources.ApplyResources(this.labelGNN, "labelGNN");
            this.labelGNN.Name = "labelGNN";
            // 
            // textboxCANopenAddress
            // 
            resources.ApplyResources(this.textboxCANopenAddress, "textboxCANopenAddress");
            this.textboxCANopenAddress.Name = "textboxCANopenAddress";
            this.textboxCANopenAddress.Value = 0;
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
            // comboBoxSlaveNumber
            // 
            this.comboBoxSlaveNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveNumber.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSlaveNumber, "comboBoxSlaveNumber");
            this.comboBoxSlaveNumber.Name = "comboBoxSlaveNumber";
            // 
            // comboBoxModuleNumber
            // 
            this.comboBoxModuleNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModuleNumber.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxModuleNumber, "comboBoxModuleNumber");
            this.comboBoxModuleNumber.Name = "comboBoxModuleNumber";
            // 
            // comboBoxBoardNumber
            // 
            this.comboBoxBoardNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBoardNumber.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBoardNumber, "comboBoxBoardNumber");
            this.comboBoxBoardNumber.Name = "comboBoxBoardNumber";
            // 
            // labelSlaveNumber
            // 
            resources.ApplyResources(this.labelSlaveNumber, "labelSlaveNumber");
            this.labelSlaveNumber.Name = "labelSlaveNumber";
            // 
            // labelModuleNumber
            // 
            resources.ApplyResources(this.labelModuleNumber, "labelModuleNumber");
            this.labelModuleNumber.Name = "labelModuleNumber";
            // 
            // labelBoardNumber
            // 
            resources.ApplyResources(this.labelBoardNumber, "labelBoardNumber");
            this.labelBoardNumber.Name = "labelBoardNumber";
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Controls.Add(this.textBoxComment);
            this.groupBoxAxis.Controls.Add(this.labelComment);
            this.groupBoxAxis.Controls.Add(this.bntChangeName);
            this.groupBoxAxis.Controls.Add(this.lblAxis);
            this.groupBoxAxis.Controls.Add(this.checkBoxUseEncoderAsExternalAxis);
            this.groupBoxAxis.Controls.Add(this.labelAxisID);
            this.groupBoxAxis.Controls.Add(this.textBoxAxisID);
            this.groupBoxAxis.Controls.Add(this.comboBoxType);
            this.groupBoxAxis.Controls.Add(this.textBoxName);
            this.groupBoxAxis.Controls.Add(this.label1);
            this.groupBoxAxis.Controls.Add(this.TestButton);
            this.groupBoxAxis.Controls.Add(this.labelType);
            this.groupBoxAxis.Controls.Add(this.labelVersion);
            this.groupBoxAxis.Controls.Add(this.comboBoxVersion);
            resources.ApplyResources(this.groupBoxAxis, "groupBoxAxis");
            this.groupBoxAxis.Name = "groupBoxAxis";
            // 
            // textBoxComment
            // 
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.Name = "textBoxComment";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // bntChangeName
            // 
            resources.ApplyResources(this.bntChangeName, "bntChangeName");
            this.bntChangeName.Name = "bntChangeName";
            this.bntChangeName.UseVisualStyleBackColor = true;
            this.bntChangeName.Click += new System.EventHandler(this.BtnChangeNameClick);
            // 
            // lblAxis
            // 
            this.lblAxis.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (85)))), ((int) (((byte) (142)))));
            resources.ApplyResources(this.lblAxis, "lblAxis");
            this.lblAxis.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblAxis.Name = "lblAxis";
            // 
            // checkBoxUseEncoderAsExternalAxis
            // 
            resources.ApplyResources(this.checkBoxUseEncoderAsExternalAxis, "checkBoxUseEncoderAsExternalAxis");
            this.checkBoxUseEncoderAsExternalAxis.Name = "checkBoxUseEncoderAsExternalAxis";
            this.checkBoxUseEncoderAsExternalAxis.UseVisualStyleBackColor = true;
            // 
            // labelAxisID
            // 
            resources.ApplyResources(this.labelAxisID, "labelAxisID");
            this.labelAxisID.Name = "labelAxisID";
            // 
            // textBoxAxisID
            // 
            resources.ApplyResources(this.textBoxAxisID, "textBoxAxisID");
            this.textBoxAxisID.Name = "textBoxAxisID";
            this.textBoxAxisID.ReadOnly = true;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Sorted = true;
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TestButton
            // 
            resources.ApplyResources(this.TestButton, "TestButton");
            this.TestButton.Name = "TestButton";
            this.TestButton.UseVisualStyleBackColor = true;
            this.TestButton.Click += new System.EventHandler(this.TestButtonClick);
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // comboBoxVersion
            // 
            this.comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersion.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVersion, "comboBoxVersion");
            this.comboBoxVersion.Name = "comboBoxVersion";
            // 
            // checkBoxSimulation
            // 
            resources.ApplyResources(this.checkBoxSimulation, "checkBoxSimulation");
            this.checkBoxSimulation.Name = "checkBoxSimulation";
            this.checkBoxSimulation.UseVisualStyleBackColor = true;
            // 
            // lblMechanicalDesign
            // 
            this.lblMechanicalDesign.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (85)))), ((int) (((byte) (142)))));
            resources.ApplyResources(this.lblMechanicalDesign, "lblMechanicalDesign");
            this.lblMechanicalDesign.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblMechanicalDesign.Name = "lblMechanicalDesign";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMechanicalDesign);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelSimulation
            // 
            this.labelSimulation.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (85)))), ((int) (((byte) (142)))));
            resources.ApplyResources(this.labelSimulation, "labelSimulation");
            this.labelSimulation.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelSimulation.Name = "labelSimulation";
            // 
            // radioButtonSlaveConnected
            // 
            resources.ApplyResources(this.radioButtonSlaveConnected, "radioButtonSlaveConnected");
            this.radioButtonSlaveConnected.Name = "radioButtonSlaveConnected";
            this.radioButtonSlaveConnected.TabStop = true;
            this.radioButtonSlaveConnected.UseVisualStyleBackColor = true;
            // 
            // radioButtonSlaveNotConnected
            // 
            resources.ApplyResources(this.radioButtonSlaveNotConnected, "radioButtonSlaveNotConnected");
            this.radioButtonSlaveNotConnected.Name = "radioButtonSlaveNotConnected";
            this.radioButtonSlaveNotConnected.TabStop = true;
            this.radioButtonSlaveNotConnected.UseVisualStyleBackColor = true;
            // 
            // groupBoxSimulation
            // 
            this.groupBoxSimulation.Controls.Add(this.labelSimulation);
            this.groupBoxSimulation.Controls.Add(this.radioButtonSlaveNotConnected);
            this.groupBoxSimulation.Controls.Add(this.checkBoxSimulation);
            this.groupBoxSimulation.Controls.Add(this.radioButtonSlaveConnected);
            resources.ApplyResources(this.groupBoxSimulation, "groupBoxSimulation");
            this.groupBoxSimulation.Name = "groupBoxSimulation";
            // 
            // panelAddressEtherCAT
            // 
            this.panelAddressEtherCAT.Controls.Add(this.lblPreviousPort);
            this.panelAddressEtherCAT.Controls.Add(this.myLabel1);
            this.panelAddressEtherCAT.Controls.Add(this.cbPrevPort);
            this.panelAddressEtherCAT.Controls.Add(this.tbDeviceID);
            this.panelAddressEtherCAT.Controls.Add(this.cbPrevPortAddr);
            this.panelAddressEtherCAT.Controls.Add(this.lblDeviceID);
            this.panelAddressEtherCAT.Controls.Add(this.lblPreviousAddr);
            this.panelAddressEtherCAT.Controls.Add(this.cbSlaveNumber);
            this.panelAddressEtherCAT.Controls.Add(this.lblStationAddress);
            resources.ApplyResources(this.panelAddressEtherCAT, "panelAddressEtherCAT");
            this.panelAddressEtherCAT.Name = "panelAddressEtherCAT";
            // 
            // lblPreviousPort
            // 
            resources.ApplyResources(this.lblPreviousPort, "lblPreviousPort");
            this.lblPreviousPort.Name = "lblPreviousPort";
            // 
            // myLabel1
            // 
            this.myLabel1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (85)))), ((int) (((byte) (142)))));
            resources.ApplyResources(this.myLabel1, "myLabel1");
            this.myLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.myLabel1.Name = "myLabel1";
            // 
            // cbPrevPort
            // 
            this.cbPrevPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrevPort.FormattingEnabled = true;
            resources.ApplyResources(this.cbPrevPort, "cbPrevPort");
            this.cbPrevPort.Name = "cbPrevPort";
            // 
            // tbDeviceID
            // 
            resources.ApplyResources(this.tbDeviceID, "tbDeviceID");
            this.tbDeviceID.Name = "tbDeviceID";
            this.tbDeviceID.ReadOnly = true;
            // 
            // cbPrevPortAddr
            // 
            this.cbPrevPortAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrevPortAddr.FormattingEnabled = true;
            resources.ApplyResources(this.cbPrevPortAddr, "cbPrevPortAddr");
            this.cbPrevPortAddr.Name = "cbPrevPortAddr";
            // 
            // lblDeviceID
            // 
            resources.ApplyResources(this.lblDeviceID, "lblDeviceID");
            this.lblDeviceID.Name = "lblDeviceID";
            // 
            // lblPreviousAddr
            // 
            resources.ApplyResources(this.lblPreviousAddr, "lblPreviousAddr");
            this.lblPreviousAddr.Name = "lblPreviousAddr";
            // 
            // cbSlaveNumber
            // 
            this.cbSlaveNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlaveNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cbSlaveNumber, "cbSlaveNumber");
            this.cbSlaveNumber.Name = "cbSlaveNumber";
            // 
            // lblStationAddress
            // 
            resources.ApplyResources(this.lblStationAddress, "lblStationAddress");
            this.lblStationAddress.Name = "lblStationAddress";
            // 
            // AxisParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panelAddressEtherCAT);
            this.Controls.Add(this.groupBoxSimulation);
            this.Controls.Add(this.groupBoxAddress);
            this.Controls.Add(this.groupBoxAxis);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AxisParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxAddress.ResumeLayout(false);
            this.groupBoxAddress.PerformLayout();
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBoxSimulation.ResumeLayout(false);
            this.groupBoxSimulation.PerformLayout();
            this.panelAddressEtherCAT.ResumeLayout(false);
            this.panelAddressEtherCAT.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
