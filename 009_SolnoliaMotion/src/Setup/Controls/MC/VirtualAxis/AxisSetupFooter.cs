/*
 * Lays out the virtual axis footer strip and does nothing beyond that: the constructor's only step
 * is InitializeComponent, which builds two panels. The right panel holds enable and disable
 * command buttons plus one-line value displays bound by JetID strings. The fill panel holds an
 * error panel and a clear-errors button. No event handlers are attached here.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
	public class AxisSetupFooter : SetupPage
	{
		private IContainer components = null;

		private JetIntegerLed jetStatusLed1;

		private JetIntegerLed jetStatusLed2;

		private JetIntegerLed jetStatusLed3;

		private JetIntegerLed jetStatusLed4;

		private JetIntegerLed jetStatusLed5;

		private JetIntegerLed jetStatusLed6;

		private Panel pnlEnable;

		private JetCommandButton btnClearErrors;

		private JetCommandButton btnDisable;

		private JetCommandButton btnEnable;

		private ZenriLixGenericControl jetGenericControl1;

		private ZenriLixGenericControl jetGenericControl4;

		private ZenriLixGenericControl jetGenericControl3;

		private ZenriLixGenericControl jetGenericControl2;

		private MCErrorPanel jetErrorPanel;

		private ZenriLixGenericControl jetGenericControl7;

		private ZenriLixGenericControl jetGenericControl6;

		private ZenriLixGenericControl zenriLixGenericControl1;

		private Panel pnlMessages;

		public AxisSetupFooter()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// disposing is true only on an explicit Dispose call, which is the only case where
			// managed components may be released.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docking runs from the last-added control, so pnlEnable claims the right 330 pixels first
		/// and pnlMessages fills the remaining 600 - 330 = 270.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlEnable = new System.Windows.Forms.Panel();
			this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.btnEnable = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
			this.btnDisable = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
			this.jetGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.btnClearErrors = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
			this.jetStatusLed1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
			this.jetStatusLed2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
			this.jetStatusLed3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
			this.jetStatusLed4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
			this.jetStatusLed5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
			this.jetStatusLed6 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
			this.jetErrorPanel = new Solnolia.Motion.Setup.Controls.MC.MCErrorPanel();
			this.pnlMessages = new System.Windows.Forms.Panel();
			this.pnlEnable.SuspendLayout();
			this.pnlMessages.SuspendLayout();
			base.SuspendLayout();
			this.pnlEnable.Controls.Add(this.zenriLixGenericControl1);
			this.pnlEnable.Controls.Add(this.btnEnable);
			this.pnlEnable.Controls.Add(this.btnDisable);
			this.pnlEnable.Controls.Add(this.jetGenericControl7);
			this.pnlEnable.Controls.Add(this.jetGenericControl4);
			this.pnlEnable.Controls.Add(this.jetGenericControl3);
			this.pnlEnable.Controls.Add(this.jetGenericControl2);
			this.pnlEnable.Controls.Add(this.jetGenericControl6);
			this.pnlEnable.Controls.Add(this.jetGenericControl1);
			this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlEnable.Location = new System.Drawing.Point(270, 0);
			this.pnlEnable.Name = "pnlEnable";
			this.pnlEnable.Size = new System.Drawing.Size(330, 100);
			this.pnlEnable.TabIndex = 3;
			this.zenriLixGenericControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.zenriLixGenericControl1.JetID = "VIRT.MCAxis.ActiveGroupInfo";
			this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl1.Location = new System.Drawing.Point(10, 77);
			this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(4);
			this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
			this.zenriLixGenericControl1.NameWidth = 296;
			this.zenriLixGenericControl1.Size = new System.Drawing.Size(316, 20);
			this.zenriLixGenericControl1.TabIndex = 26;
			this.zenriLixGenericControl1.UnitWidth = 0;
			this.zenriLixGenericControl1.ValueWidth = 20;
			this.btnEnable.AcceleratorKey = System.Windows.Forms.Keys.None;
			this.btnEnable.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.btnEnable.Image = null;
			this.btnEnable.JetID = "MCEnable";
			this.btnEnable.Location = new System.Drawing.Point(220, 4);
			this.btnEnable.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnEnable.Name = "btnEnable";
			this.btnEnable.Size = new System.Drawing.Size(100, 24);
			this.btnEnable.TabIndex = 1;
			this.btnDisable.AcceleratorKey = System.Windows.Forms.Keys.None;
			this.btnDisable.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.btnDisable.Image = null;
			this.btnDisable.JetID = "MCDisable";
			this.btnDisable.Location = new System.Drawing.Point(220, 33);
			this.btnDisable.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnDisable.Name = "btnDisable";
			this.btnDisable.Size = new System.Drawing.Size(100, 24);
			this.btnDisable.TabIndex = 2;
			this.jetGenericControl7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.jetGenericControl7.JetID = "VIRT.MCAxis.AxisError";
			this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl7.Location = new System.Drawing.Point(10, 52);
			this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(4);
			this.jetGenericControl7.Name = "jetGenericControl7";
			this.jetGenericControl7.NameWidth = 76;
			this.jetGenericControl7.Size = new System.Drawing.Size(96, 20);
			this.jetGenericControl7.TabIndex = 25;
			this.jetGenericControl7.UnitWidth = 0;
			this.jetGenericControl7.ValueWidth = 20;
			this.jetGenericControl4.JetID = "MC019003=4";
			this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl4.Location = new System.Drawing.Point(113, 27);
			this.jetGenericControl4.Margin = new System.Windows.Forms.Padding(4);
			this.jetGenericControl4.Name = "jetGenericControl4";
			this.jetGenericControl4.NameWidth = 76;
			this.jetGenericControl4.Size = new System.Drawing.Size(96, 20);
			this.jetGenericControl4.TabIndex = 21;
			this.jetGenericControl4.Tag = "MC019003=4";
			this.jetGenericControl4.UnitWidth = 0;
			this.jetGenericControl4.ValueWidth = 20;
			this.jetGenericControl3.JetID = "MC019003=3";
			this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl3.Location = new System.Drawing.Point(113, 3);
			this.jetGenericControl3.Margin = new System.Windows.Forms.Padding(4);
			this.jetGenericControl3.Name = "jetGenericControl3";
			this.jetGenericControl3.NameWidth = 76;
			this.jetGenericControl3.Size = new System.Drawing.Size(96, 20);
			this.jetGenericControl3.TabIndex = 20;
			this.jetGenericControl3.Tag = "MC019003=3";
			this.jetGenericControl3.UnitWidth = 0;
			this.jetGenericControl3.ValueWidth = 20;
			this.jetGenericControl2.JetID = "MC019003=1";
			this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl2.Location = new System.Drawing.Point(10, 27);
			this.jetGenericControl2.Margin = new System.Windows.Forms.Padding(4);
			this.jetGenericControl2.Name = "jetGenericControl2";
			this.jetGenericControl2.NameWidth = 76;
			this.jetGenericControl2.Size = new System.Drawing.Size(96, 20);
			this.jetGenericControl2.TabIndex = 19;
			this.jetGenericControl2.Tag = "MC019003=1";
			this.jetGenericControl2.UnitWidth = 0;
			this.jetGenericControl2.ValueWidth = 20;
			this.jetGenericControl6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.jetGenericControl6.JetID = "VIRT.MCAxis.UserError";
			this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl6.Location = new System.Drawing.Point(113, 52);
			this.jetGenericControl6.Margin = new System.Windows.Forms.Padding(4);
			this.jetGenericControl6.Name = "jetGenericControl6";
			this.jetGenericControl6.NameWidth = 76;
			this.jetGenericControl6.Size = new System.Drawing.Size(96, 20);
			this.jetGenericControl6.TabIndex = 24;
			this.jetGenericControl6.UnitWidth = 0;
			this.jetGenericControl6.ValueWidth = 20;
			this.jetGenericControl1.JetID = "MC019003=2";
			this.jetGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl1.Location = new System.Drawing.Point(10, 3);
			this.jetGenericControl1.Margin = new System.Windows.Forms.Padding(4);
			this.jetGenericControl1.Name = "jetGenericControl1";
			this.jetGenericControl1.NameWidth = 76;
			this.jetGenericControl1.Size = new System.Drawing.Size(96, 20);
			this.jetGenericControl1.TabIndex = 18;
			this.jetGenericControl1.Tag = "MC019003=2";
			this.jetGenericControl1.UnitWidth = 0;
			this.jetGenericControl1.ValueWidth = 20;
			this.btnClearErrors.AcceleratorKey = System.Windows.Forms.Keys.None;
			this.btnClearErrors.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClearErrors.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.btnClearErrors.Image = null;
			this.btnClearErrors.JetID = "MCClearErrors";
			this.btnClearErrors.Location = new System.Drawing.Point(171, 75);
			this.btnClearErrors.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnClearErrors.Name = "btnClearErrors";
			this.btnClearErrors.Size = new System.Drawing.Size(98, 20);
			this.btnClearErrors.TabIndex = 2;
			this.jetStatusLed1.JetID = null;
			this.jetStatusLed1.Location = new System.Drawing.Point(4, 17);
			this.jetStatusLed1.Margin = new System.Windows.Forms.Padding(4);
			this.jetStatusLed1.Name = "jetStatusLed1";
			this.jetStatusLed1.Size = new System.Drawing.Size(78, 21);
			this.jetStatusLed1.TabIndex = 0;
			this.jetStatusLed1.TabStop = false;
			this.jetStatusLed1.ValueOn = -1;
			this.jetStatusLed2.JetID = null;
			this.jetStatusLed2.Location = new System.Drawing.Point(97, 17);
			this.jetStatusLed2.Margin = new System.Windows.Forms.Padding(4);
			this.jetStatusLed2.Name = "jetStatusLed2";
			this.jetStatusLed2.Size = new System.Drawing.Size(83, 21);
			this.jetStatusLed2.TabIndex = 1;
			this.jetStatusLed2.TabStop = false;
			this.jetStatusLed2.ValueOn = -1;
			this.jetStatusLed3.JetID = null;
			this.jetStatusLed3.Location = new System.Drawing.Point(323, 17);
			this.jetStatusLed3.Margin = new System.Windows.Forms.Padding(4);
			this.jetStatusLed3.Name = "jetStatusLed3";
			this.jetStatusLed3.Size = new System.Drawing.Size(114, 21);
			this.jetStatusLed3.TabIndex = 2;
			this.jetStatusLed3.TabStop = false;
			this.jetStatusLed3.ValueOn = -1;
			this.jetStatusLed4.JetID = null;
			this.jetStatusLed4.Location = new System.Drawing.Point(323, 52);
			this.jetStatusLed4.Margin = new System.Windows.Forms.Padding(4);
			this.jetStatusLed4.Name = "jetStatusLed4";
			this.jetStatusLed4.Size = new System.Drawing.Size(114, 21);
			this.jetStatusLed4.TabIndex = 3;
			this.jetStatusLed4.TabStop = false;
			this.jetStatusLed4.ValueOn = -1;
			this.jetStatusLed5.JetID = null;
			this.jetStatusLed5.Location = new System.Drawing.Point(452, 17);
			this.jetStatusLed5.Margin = new System.Windows.Forms.Padding(4);
			this.jetStatusLed5.Name = "jetStatusLed5";
			this.jetStatusLed5.Size = new System.Drawing.Size(107, 21);
			this.jetStatusLed5.TabIndex = 4;
			this.jetStatusLed5.TabStop = false;
			this.jetStatusLed5.ValueOn = -1;
			this.jetStatusLed6.JetID = null;
			this.jetStatusLed6.Location = new System.Drawing.Point(452, 52);
			this.jetStatusLed6.Margin = new System.Windows.Forms.Padding(4);
			this.jetStatusLed6.Name = "jetStatusLed6";
			this.jetStatusLed6.Size = new System.Drawing.Size(107, 21);
			this.jetStatusLed6.TabIndex = 5;
			this.jetStatusLed6.TabStop = false;
			this.jetStatusLed6.ValueOn = -1;
			this.jetErrorPanel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.jetErrorPanel.BackColor = System.Drawing.SystemColors.Control;
			this.jetErrorPanel.Location = new System.Drawing.Point(3, 5);
			this.jetErrorPanel.Margin = new System.Windows.Forms.Padding(4);
			this.jetErrorPanel.MCClassID = 1;
			this.jetErrorPanel.Name = "jetErrorPanel";
			this.jetErrorPanel.Size = new System.Drawing.Size(270, 89);
			this.jetErrorPanel.TabIndex = 1;
			this.jetErrorPanel.TabStop = false;
			this.pnlMessages.Controls.Add(this.btnClearErrors);
			this.pnlMessages.Controls.Add(this.jetErrorPanel);
			this.pnlMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMessages.Location = new System.Drawing.Point(0, 0);
			this.pnlMessages.Name = "pnlMessages";
			this.pnlMessages.Size = new System.Drawing.Size(270, 100);
			this.pnlMessages.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			base.Controls.Add(this.pnlMessages);
			base.Controls.Add(this.pnlEnable);
			base.Name = "AxisSetupFooter";
			base.Size = new System.Drawing.Size(600, 100);
			this.pnlEnable.ResumeLayout(false);
			this.pnlMessages.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
