/*
 * Builds a setup page on a SetupPage base. It draws a diagram from line and limit symbols on an
 * azure ColorPanel and places value boxes, name labels and unit labels around it. Each of these is
 * bound to a parameter through its JetID string. Below the diagram it adds one-line generic
 * controls, two header labels and a command button. colorPanel1 is added to Controls last, so
 * WinForms puts it at the back of the z-order, behind every other control.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
	public class AxisSetupControlPosition : SetupPage
	{
		public AxisSetupControlPosition()
		{
			// This creates every child control, so each field stays null until it returns.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so this null check lets Dispose
			// finish; base.Dispose still disposes the child controls held in Controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.jetNameLabel1 = new ZenriLixNameLabel();
            this.jetDoubleBox1 = new ZenriLixDoubleBox();
            this.jetNameLabel2 = new ZenriLixNameLabel();
            this.jetDoubleBox2 = new ZenriLixDoubleBox();
            this.jetUnitLabel2 = new JetUnitLabel();
            this.colorPanel1 = new ColorPanel();
            this.jetUnitLabel1 = new JetUnitLabel();
            this.jetDoubleBox3 = new ZenriLixDoubleBox();
            this.jetNameLabel3 = new ZenriLixNameLabel();
            this.btnResetTrailingIndicators = new JetCommandButton();
            this.symbolLimitation2 = new SymbolLimitation();
            this.symbolLine7 = new SymbolLine();
            this.symbolLimitation4 = new SymbolLimitation();
            this.symbolLine6 = new SymbolLine();
            this.symbolLine5 = new SymbolLine();
            this.symbolLine4 = new SymbolLine();
            this.symbolLine3 = new SymbolLine();
            this.symbolLine2 = new SymbolLine();
            this.symbolLimitation1 = new SymbolLimitation();
            this.symbolLimitation3 = new SymbolLimitation();
            this.symbolLine1 = new SymbolLine();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.jetGenericControl10 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetNameLabel1
            // 
            this.jetNameLabel1.BackColor = Color.Azure;
            this.jetNameLabel1.DragDropText = null;
            this.jetNameLabel1.JetID = "DR130";
            this.jetNameLabel1.Location = new Point(149, 112);
            this.jetNameLabel1.Name = "jetNameLabel1";
            this.jetNameLabel1.Size = new Size(126, 28);
            this.jetNameLabel1.TabIndex = 11;
            this.jetNameLabel1.TabStop = false;
            this.jetNameLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // jetDoubleBox1
            // 
            this.jetDoubleBox1.BackColor = SystemColors.Control;
            this.jetDoubleBox1.JetID = "DR130";
            this.jetDoubleBox1.Location = new Point(149, 143);
            this.jetDoubleBox1.Margin = new Padding(6, 8, 6, 8);
            this.jetDoubleBox1.Name = "jetDoubleBox1";
            this.jetDoubleBox1.Size = new Size(61, 20);
            this.jetDoubleBox1.TabIndex = 1;
            // 
            // jetNameLabel2
            // 
            this.jetNameLabel2.BackColor = Color.Azure;
            this.jetNameLabel2.DragDropText = null;
            this.jetNameLabel2.JetID = "DR110";
            this.jetNameLabel2.Location = new Point(320, 133);
            this.jetNameLabel2.Name = "jetNameLabel2";
            this.jetNameLabel2.Size = new Size(83, 20);
            this.jetNameLabel2.TabIndex = 13;
            this.jetNameLabel2.TabStop = false;
            this.jetNameLabel2.Tag = "DR110";
            this.jetNameLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // jetDoubleBox2
            // 
            this.jetDoubleBox2.BackColor = SystemColors.Control;
            this.jetDoubleBox2.JetID = "DR110";
            this.jetDoubleBox2.Location = new Point(320, 154);
            this.jetDoubleBox2.Margin = new Padding(6, 8, 6, 8);
            this.jetDoubleBox2.Name = "jetDoubleBox2";
            this.jetDoubleBox2.Size = new Size(46, 20);
            this.jetDoubleBox2.TabIndex = 2;
            this.jetDoubleBox2.Tag = "";
            // 
            // jetUnitLabel2
            // 
            this.jetUnitLabel2.BackColor = Color.Azure;
            this.jetUnitLabel2.JetID = "DR130";
            this.jetUnitLabel2.Location = new Point(216, 143);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new Size(47, 20);
            this.jetUnitLabel2.TabIndex = 16;
            this.jetUnitLabel2.TabStop = false;
            this.jetUnitLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = Color.Azure;
            this.colorPanel1.Location = new Point(12, 12);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new Size(720, 190);
            this.colorPanel1.TabIndex = 20;
            this.colorPanel1.TabStop = false;
            // 
            // jetUnitLabel1
            // 
            this.jetUnitLabel1.BackColor = Color.Azure;
            this.jetUnitLabel1.JetID = "DR550";
            this.jetUnitLabel1.Location = new Point(558, 49);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new Size(47, 20);
            this.jetUnitLabel1.TabIndex = 54;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // jetDoubleBox3
            // 
            this.jetDoubleBox3.BackColor = SystemColors.Control;
            this.jetDoubleBox3.JetID = "DR550";
            this.jetDoubleBox3.Location = new Point(491, 49);
            this.jetDoubleBox3.Margin = new Padding(6, 8, 6, 8);
            this.jetDoubleBox3.Name = "jetDoubleBox3";
            this.jetDoubleBox3.Size = new Size(61, 20);
            this.jetDoubleBox3.TabIndex = 3;
            // 
            // jetNameLabel3
            // 
            this.jetNameLabel3.BackColor = Color.Azure;
            this.jetNameLabel3.DragDropText = null;
            this.jetNameLabel3.JetID = "DR550";
            this.jetNameLabel3.Location = new Point(491, 27);
            this.jetNameLabel3.Name = "jetNameLabel3";
            this.jetNameLabel3.Size = new Size(126, 20);
            this.jetNameLabel3.TabIndex = 52;
            this.jetNameLabel3.TabStop = false;
            this.jetNameLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnResetTrailingIndicators
            // 
            this.btnResetTrailingIndicators.AcceleratorKey = Keys.None;
            this.btnResetTrailingIndicators.FlatStyle = FlatStyle.Standard;
            this.btnResetTrailingIndicators.Image = null;
            this.btnResetTrailingIndicators.JetID = "ResetTrailingIndicators";
            this.btnResetTrailingIndicators.Location = new Point(304, 337);
            this.btnResetTrailingIndicators.Margin = new Padding(4, 5, 4, 5);
            this.btnResetTrailingIndicators.Name = "btnResetTrailingIndicators";
            this.btnResetTrailingIndicators.Size = new Size(60, 20);
            this.btnResetTrailingIndicators.TabIndex = 9;
            // 
            // symbolLimitation2
            // 
            this.symbolLimitation2.BackColor = Color.Azure;
            this.symbolLimitation2.BorderStyle = BorderStyle.FixedSingle;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new Point(372, 80);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new Size(48, 48);
            this.symbolLimitation2.Symbol = SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation2.TabIndex = 42;
            this.symbolLimitation2.TabStop = false;
            // 
            // symbolLine7
            // 
            this.symbolLine7.ArrowBotRight = false;
            this.symbolLine7.ArrowTopLeft = false;
            this.symbolLine7.BackColor = Color.Azure;
            this.symbolLine7.Horizontal = true;
            this.symbolLine7.Location = new Point(321, 118);
            this.symbolLine7.Name = "symbolLine7";
            this.symbolLine7.Size = new Size(8, 10);
            this.symbolLine7.TabIndex = 51;
            this.symbolLine7.TabStop = false;
            this.symbolLine7.Thickness = 2F;
            // 
            // symbolLimitation4
            // 
            this.symbolLimitation4.BackColor = Color.Azure;
            this.symbolLimitation4.JetID = null;
            this.symbolLimitation4.Location = new Point(92, 29);
            this.symbolLimitation4.Name = "symbolLimitation4";
            this.symbolLimitation4.Size = new Size(36, 99);
            this.symbolLimitation4.Symbol = SymbolLimitation.SymbolType.Box;
            this.symbolLimitation4.TabIndex = 46;
            this.symbolLimitation4.TabStop = false;
            // 
            // symbolLine6
            // 
            this.symbolLine6.ArrowBotRight = true;
            this.symbolLine6.ArrowTopLeft = false;
            this.symbolLine6.BackColor = Color.Azure;
            this.symbolLine6.Horizontal = false;
            this.symbolLine6.Location = new Point(477, 49);
            this.symbolLine6.Name = "symbolLine6";
            this.symbolLine6.Size = new Size(10, 43);
            this.symbolLine6.TabIndex = 50;
            this.symbolLine6.TabStop = false;
            this.symbolLine6.Thickness = 2F;
            // 
            // symbolLine5
            // 
            this.symbolLine5.ArrowBotRight = false;
            this.symbolLine5.ArrowTopLeft = true;
            this.symbolLine5.BackColor = Color.Azure;
            this.symbolLine5.Horizontal = false;
            this.symbolLine5.Location = new Point(306, 114);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new Size(10, 68);
            this.symbolLine5.TabIndex = 49;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 2F;
            // 
            // symbolLine4
            // 
            this.symbolLine4.ArrowBotRight = false;
            this.symbolLine4.ArrowTopLeft = false;
            this.symbolLine4.BackColor = Color.Azure;
            this.symbolLine4.Horizontal = true;
            this.symbolLine4.Location = new Point(310, 178);
            this.symbolLine4.Name = "symbolLine4";
            this.symbolLine4.Size = new Size(422, 10);
            this.symbolLine4.TabIndex = 48;
            this.symbolLine4.TabStop = false;
            this.symbolLine4.Thickness = 2F;
            // 
            // symbolLine3
            // 
            this.symbolLine3.ArrowBotRight = false;
            this.symbolLine3.ArrowTopLeft = false;
            this.symbolLine3.BackColor = Color.Azure;
            this.symbolLine3.Horizontal = true;
            this.symbolLine3.Location = new Point(117, 45);
            this.symbolLine3.Name = "symbolLine3";
            this.symbolLine3.Size = new Size(367, 3);
            this.symbolLine3.TabIndex = 47;
            this.symbolLine3.TabStop = false;
            this.symbolLine3.Thickness = 2F;
            // 
            // symbolLine2
            // 
            this.symbolLine2.ArrowBotRight = false;
            this.symbolLine2.ArrowTopLeft = false;
            this.symbolLine2.BackColor = Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new Point(310, 98);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new Size(422, 10);
            this.symbolLine2.TabIndex = 45;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2F;
            // 
            // symbolLimitation1
            // 
            this.symbolLimitation1.BackColor = Color.Azure;
            this.symbolLimitation1.JetID = null;
            this.symbolLimitation1.Location = new Point(302, 93);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new Size(20, 20);
            this.symbolLimitation1.Symbol = SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation1.TabIndex = 44;
            this.symbolLimitation1.TabStop = false;
            // 
            // symbolLimitation3
            // 
            this.symbolLimitation3.BackColor = Color.Azure;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new Point(472, 93);
            this.symbolLimitation3.Name = "symbolLimitation3";
            this.symbolLimitation3.Size = new Size(20, 20);
            this.symbolLimitation3.Symbol = SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation3.TabIndex = 43;
            this.symbolLimitation3.TabStop = false;
            // 
            // symbolLine1
            // 
            this.symbolLine1.ArrowBotRight = true;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = Color.Azure;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new Point(12, 98);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new Size(289, 10);
            this.symbolLine1.TabIndex = 41;
            this.symbolLine1.TabStop = false;
            this.symbolLine1.Thickness = 2F;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 12004;
            this.zenriLixLabel1.Location = new Point(386, 220);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new Size(350, 16);
            this.zenriLixLabel1.TabIndex = 12;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 82253;
            this.zenriLixLabel4.Location = new Point(12, 220);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new Size(350, 16);
            this.zenriLixLabel4.TabIndex = 4;
            this.zenriLixLabel4.TabStop = false;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DR109";
            this.jetGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new Point(386, 246);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 160;
            this.jetGenericControl1.Size = new Size(350, 20);
            this.jetGenericControl1.TabIndex = 13;
            this.jetGenericControl1.TabStop = false;
            this.jetGenericControl1.Tag = "";
            this.jetGenericControl1.UnitWidth = 50;
            this.jetGenericControl1.ValueWidth = 80;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR120";
            this.jetGenericControl10.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl10.Location = new Point(12, 272);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.NameWidth = 190;
            this.jetGenericControl10.Size = new Size(350, 20);
            this.jetGenericControl10.TabIndex = 6;
            this.jetGenericControl10.Tag = "";
            this.jetGenericControl10.UnitWidth = 60;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR119";
            this.jetGenericControl8.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new Point(386, 272);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 160;
            this.jetGenericControl8.Size = new Size(350, 20);
            this.jetGenericControl8.TabIndex = 14;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 50;
            this.jetGenericControl8.ValueWidth = 80;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR539";
            this.jetGenericControl7.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new Point(12, 350);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 190;
            this.jetGenericControl7.Size = new Size(290, 20);
            this.jetGenericControl7.TabIndex = 10;
            this.jetGenericControl7.TabStop = false;
            this.jetGenericControl7.Tag = "";
            this.jetGenericControl7.UnitWidth = 30;
            this.jetGenericControl7.ValueWidth = 70;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DR538";
            this.jetGenericControl6.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new Point(12, 324);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 190;
            this.jetGenericControl6.Size = new Size(290, 20);
            this.jetGenericControl6.TabIndex = 8;
            this.jetGenericControl6.TabStop = false;
            this.jetGenericControl6.Tag = "";
            this.jetGenericControl6.UnitWidth = 30;
            this.jetGenericControl6.ValueWidth = 70;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR542";
            this.jetGenericControl5.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new Point(12, 298);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 190;
            this.jetGenericControl5.Size = new Size(350, 20);
            this.jetGenericControl5.TabIndex = 7;
            this.jetGenericControl5.Tag = "";
            this.jetGenericControl5.UnitWidth = 60;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DR540.5";
            this.zenriLixGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new Point(12, 246);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 190;
            this.zenriLixGenericControl1.Size = new Size(350, 24);
            this.zenriLixGenericControl1.TabIndex = 5;
            this.zenriLixGenericControl1.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl1.UnitWidth = 60;

            // 
            // AxisSetupControlPosition
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.symbolLimitation3);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.btnResetTrailingIndicators);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.jetUnitLabel1);
            this.Controls.Add(this.jetDoubleBox3);
            this.Controls.Add(this.jetNameLabel3);
            this.Controls.Add(this.symbolLine7);
            this.Controls.Add(this.symbolLimitation4);
            this.Controls.Add(this.symbolLine6);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLine4);
            this.Controls.Add(this.symbolLine3);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.jetGenericControl1);
            this.Controls.Add(this.jetUnitLabel2);
            this.Controls.Add(this.jetDoubleBox2);
            this.Controls.Add(this.jetNameLabel2);
            this.Controls.Add(this.jetDoubleBox1);
            this.Controls.Add(this.jetNameLabel1);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupControlPosition";
            this.Size = new Size(747, 384);
            this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private ZenriLixGenericControl jetGenericControl5;
		private ZenriLixGenericControl jetGenericControl6;
		private ZenriLixGenericControl jetGenericControl7;
		private ZenriLixGenericControl jetGenericControl8;
		private ZenriLixGenericControl jetGenericControl10;
		/// <summary>
		/// Controls that share a JetID form one group, such as name, value box and unit for DR130:
		/// jetNameLabel1, jetDoubleBox1 and jetUnitLabel2.
		/// </summary>
		private ZenriLixNameLabel jetNameLabel1;
		private ZenriLixDoubleBox jetDoubleBox1;
		private ZenriLixNameLabel jetNameLabel2;
		private ZenriLixDoubleBox jetDoubleBox2;
		private JetUnitLabel jetUnitLabel2;
		private ZenriLixGenericControl jetGenericControl1;
		private ZenriLixGenericControl zenriLixGenericControl1;
		private ColorPanel colorPanel1;
		private ZenriLixLabel zenriLixLabel1;
		private ZenriLixLabel zenriLixLabel4;
		private Solnolia.Motion.Setup.Controls.SymbolLimitation symbolLimitation2;
		private Solnolia.Motion.Setup.Controls.SymbolLimitation symbolLimitation3;
		private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine1;
		private Solnolia.Motion.Setup.Controls.SymbolLimitation symbolLimitation1;
		private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine2;
		private Solnolia.Motion.Setup.Controls.SymbolLimitation symbolLimitation4;
		private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine3;
		private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine4;
		private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine5;
		private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine6;
		private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine7;
		private JetUnitLabel jetUnitLabel1;
		private ZenriLixDoubleBox jetDoubleBox3;
		private ZenriLixNameLabel jetNameLabel3;
		private JetCommandButton btnResetTrailingIndicators;
	}
}
