
namespace FenvoDor.ViewClasses
{
	partial class ScanHardwareDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanHardwareDialog));
			this.IPAddressMask = new IPAddressControlLib.IPAddressControl();
			this.treeViewCurrentHardware = new NewControls.TreeViewWithPaint();
			this.treeViewScannedHardware = new NewControls.TreeViewWithPaint();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonReplaceMainController = new MyButton();
			this.buttonAddBusNode = new MyButton();
			this.toolTipReplaceMainController = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipAddBusNode = new System.Windows.Forms.ToolTip(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.textBoxMessage = new MyTextBox();
			this.labelIPScanMS = new MyLabel();
			this.labelMS = new MyLabel();
			this.textBoxIPScanConnectTimeout = new MyNumericTextBox();
			this.textBoxIPScanTimeout = new MyNumericTextBox();
			this.labelTimeoutsJetIPScan = new MyLabel();
			this.textBoxConnectTimeout = new MyNumericTextBox();
			this.textBoxPingTimeout = new MyNumericTextBox();
			this.labelTimeouts = new MyLabel();
			this.comboBoxJetIPScanLocal = new MyComboBox();
			this.radioButtonJetIPScan = new MyRadioButton();
			this.radioButtonIPAddressMask = new MyRadioButton();
			this.labelCurrentHardware = new MyLabel();
			this.labelScannedHardware = new MyLabel();
			this.buttonApply = new MyButton();
			this.buttonScan = new MyButton();
			this.labelScanning = new MyLabel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// IPAddressMask
			// 
			this.IPAddressMask.AllowInternalTab = false;
			this.IPAddressMask.AutoHeight = true;
			this.IPAddressMask.BackColor = System.Drawing.SystemColors.Window;
			this.IPAddressMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IPAddressMask.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.IPAddressMask, "IPAddressMask");
			this.IPAddressMask.Name = "IPAddressMask";
			this.IPAddressMask.ReadOnly = false;
			// 
			// treeViewCurrentHardware
			// 
			this.treeViewCurrentHardware.AllowDrop = true;
			resources.ApplyResources(this.treeViewCurrentHardware, "treeViewCurrentHardware");
			this.treeViewCurrentHardware.Name = "treeViewCurrentHardware";
			this.tableLayoutPanel1.SetRowSpan(this.treeViewCurrentHardware, 3);
			// 
			// treeViewScannedHardware
			// 
			this.treeViewScannedHardware.AllowDrop = true;
			resources.ApplyResources(this.treeViewScannedHardware, "treeViewScannedHardware");
			this.treeViewScannedHardware.Name = "treeViewScannedHardware";
			this.tableLayoutPanel1.SetRowSpan(this.treeViewScannedHardware, 3);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.treeViewCurrentHardware, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.treeViewScannedHardware, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonReplaceMainController, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonAddBusNode, 1, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// buttonReplaceMainController
			// 
			resources.ApplyResources(this.buttonReplaceMainController, "buttonReplaceMainController");
			this.buttonReplaceMainController.Image = ((System.Drawing.Image)(Properties.Resources.ReplaceController));
			this.buttonReplaceMainController.Name = "buttonReplaceMainController";
			this.buttonReplaceMainController.UseVisualStyleBackColor = true;
			this.buttonReplaceMainController.Click += new System.EventHandler(this.ButtonReplaceMainControllerClick);
			// 
			// buttonAddBusNode
			// 
			resources.ApplyResources(this.buttonAddBusNode, "buttonAddBusNode");
			this.buttonAddBusNode.Image = ((System.Drawing.Image)(Properties.Resources.AddBusNode));
			this.buttonAddBusNode.Name = "buttonAddBusNode";
			this.buttonAddBusNode.UseVisualStyleBackColor = true;
			this.buttonAddBusNode.Click += new System.EventHandler(this.ButtonAddBusNodeClick);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// textBoxMessage
			// 
			resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.ReadOnly = true;
			// 
			// labelIPScanMS
			// 
			resources.ApplyResources(this.labelIPScanMS, "labelIPScanMS");
			this.labelIPScanMS.Name = "labelIPScanMS";
			// 
			// labelMS
			// 
			resources.ApplyResources(this.labelMS, "labelMS");
			this.labelMS.Name = "labelMS";
			// 
			// textBoxIPScanConnectTimeout
			// 
			resources.ApplyResources(this.textBoxIPScanConnectTimeout, "textBoxIPScanConnectTimeout");
			this.textBoxIPScanConnectTimeout.Name = "textBoxIPScanConnectTimeout";
			this.textBoxIPScanConnectTimeout.Value = 0;
			// 
			// textBoxIPScanTimeout
			// 
			resources.ApplyResources(this.textBoxIPScanTimeout, "textBoxIPScanTimeout");
			this.textBoxIPScanTimeout.Name = "textBoxIPScanTimeout";
			this.textBoxIPScanTimeout.Value = 0;
			// 
			// labelTimeoutsJetIPScan
			// 
			resources.ApplyResources(this.labelTimeoutsJetIPScan, "labelTimeoutsJetIPScan");
			this.labelTimeoutsJetIPScan.Name = "labelTimeoutsJetIPScan";
			// 
			// textBoxConnectTimeout
			// 
			resources.ApplyResources(this.textBoxConnectTimeout, "textBoxConnectTimeout");
			this.textBoxConnectTimeout.Name = "textBoxConnectTimeout";
			this.textBoxConnectTimeout.Value = 0;
			// 
			// textBoxPingTimeout
			// 
			resources.ApplyResources(this.textBoxPingTimeout, "textBoxPingTimeout");
			this.textBoxPingTimeout.Name = "textBoxPingTimeout";
			this.textBoxPingTimeout.Value = 0;
			// 
			// labelTimeouts
			// 
			resources.ApplyResources(this.labelTimeouts, "labelTimeouts");
			this.labelTimeouts.Name = "labelTimeouts";
			// 
			// comboBoxJetIPScanLocal
			// 
			this.comboBoxJetIPScanLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxJetIPScanLocal.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxJetIPScanLocal, "comboBoxJetIPScanLocal");
			this.comboBoxJetIPScanLocal.Name = "comboBoxJetIPScanLocal";
			// 
			// radioButtonJetIPScan
			// 
			resources.ApplyResources(this.radioButtonJetIPScan, "radioButtonJetIPScan");
			this.radioButtonJetIPScan.Name = "radioButtonJetIPScan";
			this.radioButtonJetIPScan.TabStop = true;
			this.radioButtonJetIPScan.UseVisualStyleBackColor = true;
			// 
			// radioButtonIPAddressMask
			// 
			resources.ApplyResources(this.radioButtonIPAddressMask, "radioButtonIPAddressMask");
			this.radioButtonIPAddressMask.Name = "radioButtonIPAddressMask";
			this.radioButtonIPAddressMask.TabStop = true;
			this.radioButtonIPAddressMask.UseVisualStyleBackColor = true;
			// 
			// labelCurrentHardware
			// 
			resources.ApplyResources(this.labelCurrentHardware, "labelCurrentHardware");
			this.labelCurrentHardware.Name = "labelCurrentHardware";
			// 
			// labelScannedHardware
			// 
			resources.ApplyResources(this.labelScannedHardware, "labelScannedHardware");
			this.labelScannedHardware.Name = "labelScannedHardware";
			// 
			// buttonApply
			// 
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.UseVisualStyleBackColor = true;
			// 
			// buttonScan
			// 
			resources.ApplyResources(this.buttonScan, "buttonScan");
			this.buttonScan.Name = "buttonScan";
			this.buttonScan.UseVisualStyleBackColor = true;
			// 
			// labelScanning
			// 
			resources.ApplyResources(this.labelScanning, "labelScanning");
			this.labelScanning.BackColor = System.Drawing.SystemColors.ControlLight;
			this.labelScanning.Name = "labelScanning";
			// 
			// ScanHardwareDialog
			// 
			this.AcceptButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.textBoxMessage);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.labelIPScanMS);
			this.Controls.Add(this.labelMS);
			this.Controls.Add(this.textBoxIPScanConnectTimeout);
			this.Controls.Add(this.textBoxIPScanTimeout);
			this.Controls.Add(this.labelTimeoutsJetIPScan);
			this.Controls.Add(this.textBoxConnectTimeout);
			this.Controls.Add(this.textBoxPingTimeout);
			this.Controls.Add(this.labelTimeouts);
			this.Controls.Add(this.comboBoxJetIPScanLocal);
			this.Controls.Add(this.radioButtonJetIPScan);
			this.Controls.Add(this.radioButtonIPAddressMask);
			this.Controls.Add(this.labelCurrentHardware);
			this.Controls.Add(this.labelScannedHardware);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonScan);
			this.Controls.Add(this.IPAddressMask);
			this.Controls.Add(this.labelScanning);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScanHardwareDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private IPAddressControlLib.IPAddressControl IPAddressMask;
		private MyButton buttonScan;
		private MyButton buttonApply;
		private MyLabel labelScanning;
		private MyLabel labelScannedHardware;
		private MyLabel labelCurrentHardware;
		private MyRadioButton radioButtonIPAddressMask;
		private MyRadioButton radioButtonJetIPScan;
		private MyComboBox comboBoxJetIPScanLocal;
		private MyLabel labelTimeouts;
		private MyNumericTextBox textBoxPingTimeout;
		private MyNumericTextBox textBoxConnectTimeout;
		private MyNumericTextBox textBoxIPScanConnectTimeout;
		private MyNumericTextBox textBoxIPScanTimeout;
		private MyLabel labelTimeoutsJetIPScan;
		private MyLabel labelMS;
		private MyLabel labelIPScanMS;
		private NewControls.TreeViewWithPaint treeViewCurrentHardware;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private MyButton buttonAddBusNode;
		private MyButton buttonReplaceMainController;
		private NewControls.TreeViewWithPaint treeViewScannedHardware;
		private System.Windows.Forms.ToolTip toolTipReplaceMainController;
		private System.Windows.Forms.ToolTip toolTipAddBusNode;
		private MyTextBox textBoxMessage;
		private System.Windows.Forms.Button btnCancel;
	}
}
