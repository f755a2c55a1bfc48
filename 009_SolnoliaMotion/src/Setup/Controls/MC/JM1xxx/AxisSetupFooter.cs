/*
 * Lays out a 600 by 100 axis footer page. A right-docked status panel holds state and error
 * indicators plus enable and disable command buttons. A fill-docked message panel holds an error
 * panel and a clear-errors button. The message panel is added first, so WinForms docks the status
 * panel on the right before the message panel fills the remaining width.
 */
#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

#endregion

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupFooter : SetupPage
	{
		private IContainer components;

		#region Constructors

		public AxisSetupFooter()
		{
			// Creates and places every child control, so the fields below stay null until this has
			// run.
			InitializeComponent();
		}

		#endregion

		#region Component Designer override

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on explicit disposal, while base.Dispose
			// runs in both the disposing and finalizer paths.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.warningIconMechanismMotorMismatch1 = new Solnolia.Motion.Setup.Controls.MC.JM1xxx.AxisSettingsCheck();
            this.ledActiveGroup = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.btnEnable = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnDisable = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.ledUserError = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.ledAxisError = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.ledSuspended = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.ledRunning = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.ledDisabled = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.ledEnabled = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.btnClearErrors = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetStatusLed1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed6 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetErrorPanel = new Solnolia.Motion.Setup.Controls.MC.JM1xxx.AxisErrorPanel();
            this.pnlMessages = new System.Windows.Forms.Panel();
            this.pnlStatus.SuspendLayout();
            this.pnlMessages.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.warningIconMechanismMotorMismatch1);
            this.pnlStatus.Controls.Add(this.ledActiveGroup);
            this.pnlStatus.Controls.Add(this.btnEnable);
            this.pnlStatus.Controls.Add(this.btnDisable);
            this.pnlStatus.Controls.Add(this.ledUserError);
            this.pnlStatus.Controls.Add(this.ledAxisError);
            this.pnlStatus.Controls.Add(this.ledSuspended);
            this.pnlStatus.Controls.Add(this.ledRunning);
            this.pnlStatus.Controls.Add(this.ledDisabled);
            this.pnlStatus.Controls.Add(this.ledEnabled);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlStatus.Location = new System.Drawing.Point(270, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(330, 100);
            this.pnlStatus.TabIndex = 3;
            // 
            // warningIconMechanismMotorMismatch1
            // 
            this.warningIconMechanismMotorMismatch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.warningIconMechanismMotorMismatch1.BackColor = System.Drawing.SystemColors.Control;
            this.warningIconMechanismMotorMismatch1.Location = new System.Drawing.Point(220, 6);
            this.warningIconMechanismMotorMismatch1.Margin = new System.Windows.Forms.Padding(4);
            this.warningIconMechanismMotorMismatch1.Name = "warningIconMechanismMotorMismatch1";
            this.warningIconMechanismMotorMismatch1.Size = new System.Drawing.Size(100, 24);
            this.warningIconMechanismMotorMismatch1.TabIndex = 1;
            this.warningIconMechanismMotorMismatch1.Visible = false;
            // 
            // ledActiveGroup
            // 
            this.ledActiveGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ledActiveGroup.JetID = "VIRT.MCAxis.ActiveGroupInfo";
            this.ledActiveGroup.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.ledActiveGroup.Location = new System.Drawing.Point(10, 78);
            this.ledActiveGroup.Margin = new System.Windows.Forms.Padding(4);
            this.ledActiveGroup.Name = "ledActiveGroup";
            this.ledActiveGroup.NameWidth = 179;
            this.ledActiveGroup.Size = new System.Drawing.Size(199, 20);
            this.ledActiveGroup.TabIndex = 26;
            this.ledActiveGroup.UnitWidth = 0;
            this.ledActiveGroup.ValueWidth = 20;
            // 
            // btnEnable
            // 
            this.btnEnable.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnable.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnEnable.Image = null;
            this.btnEnable.JetID = "MCEnable";
            this.btnEnable.Location = new System.Drawing.Point(220, 38);
            this.btnEnable.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(100, 24);
            this.btnEnable.TabIndex = 2;
            // 
            // btnDisable
            // 
            this.btnDisable.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisable.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnDisable.Image = null;
            this.btnDisable.JetID = "MCDisable";
            this.btnDisable.Location = new System.Drawing.Point(220, 70);
            this.btnDisable.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(100, 24);
            this.btnDisable.TabIndex = 3;
            // 
            // ledUserError
            // 
            this.ledUserError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ledUserError.JetID = "VIRT.MCAxis.UserError";
            this.ledUserError.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.ledUserError.Location = new System.Drawing.Point(113, 54);
            this.ledUserError.Margin = new System.Windows.Forms.Padding(4);
            this.ledUserError.Name = "ledUserError";
            this.ledUserError.NameWidth = 76;
            this.ledUserError.Size = new System.Drawing.Size(96, 20);
            this.ledUserError.TabIndex = 24;
            this.ledUserError.UnitWidth = 0;
            this.ledUserError.ValueWidth = 20;
            // 
            // ledAxisError
            // 
            this.ledAxisError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ledAxisError.JetID = "VIRT.MCAxis.AxisError";
            this.ledAxisError.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.ledAxisError.Location = new System.Drawing.Point(10, 54);
            this.ledAxisError.Margin = new System.Windows.Forms.Padding(4);
            this.ledAxisError.Name = "ledAxisError";
            this.ledAxisError.NameWidth = 76;
            this.ledAxisError.Size = new System.Drawing.Size(96, 20);
            this.ledAxisError.TabIndex = 25;
            this.ledAxisError.UnitWidth = 0;
            this.ledAxisError.ValueWidth = 20;
            // 
            // ledSuspended
            // 
            this.ledSuspended.JetID = "MC019003=4";
            this.ledSuspended.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.ledSuspended.Location = new System.Drawing.Point(113, 29);
            this.ledSuspended.Margin = new System.Windows.Forms.Padding(4);
            this.ledSuspended.Name = "ledSuspended";
            this.ledSuspended.NameWidth = 76;
            this.ledSuspended.Size = new System.Drawing.Size(96, 20);
            this.ledSuspended.TabIndex = 21;
            this.ledSuspended.Tag = "MC019003=4";
            this.ledSuspended.UnitWidth = 0;
            this.ledSuspended.ValueWidth = 20;
            // 
            // ledRunning
            // 
            this.ledRunning.JetID = "MC019003=3";
            this.ledRunning.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.ledRunning.Location = new System.Drawing.Point(113, 5);
            this.ledRunning.Margin = new System.Windows.Forms.Padding(4);
            this.ledRunning.Name = "ledRunning";
            this.ledRunning.NameWidth = 76;
            this.ledRunning.Size = new System.Drawing.Size(96, 20);
            this.ledRunning.TabIndex = 20;
            this.ledRunning.Tag = "MC019003=3";
            this.ledRunning.UnitWidth = 0;
            this.ledRunning.ValueWidth = 20;
            // 
            // ledDisabled
            // 
            this.ledDisabled.JetID = "MC019003=1";
            this.ledDisabled.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.ledDisabled.Location = new System.Drawing.Point(10, 29);
            this.ledDisabled.Margin = new System.Windows.Forms.Padding(4);
            this.ledDisabled.Name = "ledDisabled";
            this.ledDisabled.NameWidth = 76;
            this.ledDisabled.Size = new System.Drawing.Size(96, 20);
            this.ledDisabled.TabIndex = 19;
            this.ledDisabled.Tag = "MC019003=1";
            this.ledDisabled.UnitWidth = 0;
            this.ledDisabled.ValueWidth = 20;
            // 
            // ledEnabled
            // 
            this.ledEnabled.JetID = "MC019003=2";
            this.ledEnabled.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.ledEnabled.Location = new System.Drawing.Point(10, 5);
            this.ledEnabled.Margin = new System.Windows.Forms.Padding(4);
            this.ledEnabled.Name = "ledEnabled";
            this.ledEnabled.NameWidth = 76;
            this.ledEnabled.Size = new System.Drawing.Size(96, 20);
            this.ledEnabled.TabIndex = 18;
            this.ledEnabled.Tag = "MC019003=2";
            this.ledEnabled.UnitWidth = 0;
            this.ledEnabled.ValueWidth = 20;
            // 
            // btnClearErrors
            // 
            this.btnClearErrors.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnClearErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearErrors.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnClearErrors.Image = null;
            this.btnClearErrors.JetID = "MCClearErrors";
            this.btnClearErrors.Location = new System.Drawing.Point(171, 75);
            this.btnClearErrors.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClearErrors.Name = "btnClearErrors";
            this.btnClearErrors.Size = new System.Drawing.Size(98, 20);
            this.btnClearErrors.TabIndex = 2;
            // 
            // jetStatusLed1
            // 
            this.jetStatusLed1.JetID = null;
            this.jetStatusLed1.Location = new System.Drawing.Point(4, 17);
            this.jetStatusLed1.Margin = new System.Windows.Forms.Padding(4);
            this.jetStatusLed1.Name = "jetStatusLed1";
            this.jetStatusLed1.Size = new System.Drawing.Size(78, 21);
            this.jetStatusLed1.TabIndex = 0;
            this.jetStatusLed1.TabStop = false;
            this.jetStatusLed1.ValueOn = ((long)(-1));
            // 
            // jetStatusLed2
            // 
            this.jetStatusLed2.JetID = null;
            this.jetStatusLed2.Location = new System.Drawing.Point(97, 17);
            this.jetStatusLed2.Margin = new System.Windows.Forms.Padding(4);
            this.jetStatusLed2.Name = "jetStatusLed2";
            this.jetStatusLed2.Size = new System.Drawing.Size(83, 21);
            this.jetStatusLed2.TabIndex = 1;
            this.jetStatusLed2.TabStop = false;
            this.jetStatusLed2.ValueOn = ((long)(-1));
            // 
            // jetStatusLed3
            // 
            this.jetStatusLed3.JetID = null;
            this.jetStatusLed3.Location = new System.Drawing.Point(323, 17);
            this.jetStatusLed3.Margin = new System.Windows.Forms.Padding(4);
            this.jetStatusLed3.Name = "jetStatusLed3";
            this.jetStatusLed3.Size = new System.Drawing.Size(114, 21);
            this.jetStatusLed3.TabIndex = 2;
            this.jetStatusLed3.TabStop = false;
            this.jetStatusLed3.ValueOn = ((long)(-1));
            // 
            // jetStatusLed4
            // 
            this.jetStatusLed4.JetID = null;
            this.jetStatusLed4.Location = new System.Drawing.Point(323, 52);
            this.jetStatusLed4.Margin = new System.Windows.Forms.Padding(4);
            this.jetStatusLed4.Name = "jetStatusLed4";
            this.jetStatusLed4.Size = new System.Drawing.Size(114, 21);
            this.jetStatusLed4.TabIndex = 3;
            this.jetStatusLed4.TabStop = false;
            this.jetStatusLed4.ValueOn = ((long)(-1));
            // 
            // jetStatusLed5
            // 
            this.jetStatusLed5.JetID = null;
            this.jetStatusLed5.Location = new System.Drawing.Point(452, 17);
            this.jetStatusLed5.Margin = new System.Windows.Forms.Padding(4);
            this.jetStatusLed5.Name = "jetStatusLed5";
            this.jetStatusLed5.Size = new System.Drawing.Size(107, 21);
            this.jetStatusLed5.TabIndex = 4;
            this.jetStatusLed5.TabStop = false;
            this.jetStatusLed5.ValueOn = ((long)(-1));
            // 
            // jetStatusLed6
            // 
            this.jetStatusLed6.JetID = null;
            this.jetStatusLed6.Location = new System.Drawing.Point(452, 52);
            this.jetStatusLed6.Margin = new System.Windows.Forms.Padding(4);
            this.jetStatusLed6.Name = "jetStatusLed6";
            this.jetStatusLed6.Size = new System.Drawing.Size(107, 21);
            this.jetStatusLed6.TabIndex = 5;
            this.jetStatusLed6.TabStop = false;
            this.jetStatusLed6.ValueOn = ((long)(-1));
            // 
            // jetErrorPanel
            // 
            this.jetErrorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jetErrorPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jetErrorPanel.Location = new System.Drawing.Point(3, 5);
            this.jetErrorPanel.Margin = new System.Windows.Forms.Padding(4);
            this.jetErrorPanel.MCClassID = 1;
            this.jetErrorPanel.Name = "jetErrorPanel";
            this.jetErrorPanel.Size = new System.Drawing.Size(270, 89);
            this.jetErrorPanel.TabIndex = 1;
            this.jetErrorPanel.TabStop = false;
            // 
            // pnlMessages
            // 
            this.pnlMessages.Controls.Add(this.btnClearErrors);
            this.pnlMessages.Controls.Add(this.jetErrorPanel);
            this.pnlMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessages.Location = new System.Drawing.Point(0, 0);
            this.pnlMessages.Name = "pnlMessages";
            this.pnlMessages.Size = new System.Drawing.Size(270, 100);
            this.pnlMessages.TabIndex = 2;
            // 
            // AxisSetupFooter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlMessages);
            this.Controls.Add(this.pnlStatus);
            this.Name = "AxisSetupFooter";
            this.Size = new System.Drawing.Size(600, 100);
            this.pnlStatus.ResumeLayout(false);
            this.pnlMessages.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		#endregion
        private JetIntegerLed jetStatusLed1;
        private JetIntegerLed jetStatusLed2;
        private JetIntegerLed jetStatusLed3;
        private JetIntegerLed jetStatusLed4;
        private JetIntegerLed jetStatusLed5;
        private JetIntegerLed jetStatusLed6;
        private Panel pnlStatus;
        private JetCommandButton btnClearErrors;
        private JetCommandButton btnDisable;
        private JetCommandButton btnEnable;
        private ZenriLixGenericControl ledEnabled;
        private ZenriLixGenericControl ledSuspended;
        private ZenriLixGenericControl ledRunning;
        private ZenriLixGenericControl ledDisabled;
        private AxisErrorPanel jetErrorPanel;
        private ZenriLixGenericControl ledAxisError;
        private ZenriLixGenericControl ledUserError;
        private ZenriLixGenericControl ledActiveGroup;
        private AxisSettingsCheck warningIconMechanismMotorMismatch1;
        private Panel pnlMessages;
	}
}
