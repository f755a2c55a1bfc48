/*
 * Builds a fixed setup page of parameter controls, unit labels, a command button and drawn lines
 * and symbols, most value items keyed by a JetID string. The constructor's InitializeComponent
 * creates each child, sets its position and size, and adds it between SuspendLayout and
 * ResumeLayout so layout runs once. Dispose releases the components container before the base
 * cleanup.
 */
using Solnolia.Motion.Setup.View.WinForms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupControlPosition : SetupPage
    {
        /// <summary>
        /// Nothing shown assigns this, so it may stay null, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AxisSetupControlPosition()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer; the base
            // call runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.btnResetTrailingIndicators = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.symbolLimitation1 = new SymbolLimitation();
            this.symbolLimitation2 = new SymbolLimitation();
            this.symbolLine7 = new SymbolLine();
            this.symbolLine5 = new SymbolLine();
            this.symbolLine4 = new SymbolLine();
            this.symbolLine2 = new SymbolLine();
            this.symbolLine1 = new SymbolLine();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // jetUnitLabel2
            // 
            this.jetUnitLabel2.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel2.JetID = "DR130";
            this.jetUnitLabel2.Location = new System.Drawing.Point(216, 132);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new System.Drawing.Size(47, 20);
            this.jetUnitLabel2.TabIndex = 16;
            this.jetUnitLabel2.TabStop = false;
            this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetUnitLabel1
            // 
            this.jetUnitLabel1.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel1.JetID = "DR550";
            this.jetUnitLabel1.Location = new System.Drawing.Point(558, 49);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new System.Drawing.Size(47, 20);
            this.jetUnitLabel1.TabIndex = 54;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnResetTrailingIndicators
            // 
            this.btnResetTrailingIndicators.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnResetTrailingIndicators.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnResetTrailingIndicators.IgnoreCommandName = false;
            this.btnResetTrailingIndicators.Image = null;
            this.btnResetTrailingIndicators.JetID = "DMResetTrailingIndicators";
            this.btnResetTrailingIndicators.Location = new System.Drawing.Point(676, 307);
            this.btnResetTrailingIndicators.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnResetTrailingIndicators.Name = "btnResetTrailingIndicators";
            this.btnResetTrailingIndicators.Size = new System.Drawing.Size(60, 20);
            this.btnResetTrailingIndicators.TabIndex = 9;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = System.Drawing.Color.Azure;
            this.colorPanel1.Location = new System.Drawing.Point(12, 12);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new System.Drawing.Size(720, 190);
            this.colorPanel1.TabIndex = 20;
            this.colorPanel1.TabStop = false;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC019209";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 268);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 190;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 6;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 60;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DM040401";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(12, 294);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 210;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 28);
            this.jetGenericControl8.TabIndex = 4;
            this.jetGenericControl8.Tag = "DriveMotor.BrakeApplied";
            this.jetGenericControl8.UnitWidth = 0;
            this.jetGenericControl8.ValueWidth = 140;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl4.JetID = "DM040402";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(372, 111);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 25;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(175, 20);
            this.zenriLixGenericControl4.TabIndex = 1;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 100;
            this.zenriLixGenericControl4.ValueWidth = 50;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "MC019226";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(386, 320);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 190;
            this.jetGenericControl7.Size = new System.Drawing.Size(290, 20);
            this.jetGenericControl7.TabIndex = 8;
            this.jetGenericControl7.TabStop = false;
            this.jetGenericControl7.Tag = "";
            this.jetGenericControl7.UnitWidth = 30;
            this.jetGenericControl7.ValueWidth = 70;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "MC019225";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(386, 294);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 190;
            this.jetGenericControl6.Size = new System.Drawing.Size(290, 20);
            this.jetGenericControl6.TabIndex = 7;
            this.jetGenericControl6.TabStop = false;
            this.jetGenericControl6.Tag = "";
            this.jetGenericControl6.UnitWidth = 30;
            this.jetGenericControl6.ValueWidth = 70;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC013503";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 268);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 200;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 3;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 50;
            this.zenriLixGenericControl3.ValueWidth = 80;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC019205";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 242);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 200;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 2;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 50;
            this.zenriLixGenericControl2.ValueWidth = 80;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019208";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(386, 242);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 190;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 5;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 60;
            // 
            // symbolLimitation1
            // 
            this.symbolLimitation1.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation1.JetID = null;
            this.symbolLimitation1.Location = new System.Drawing.Point(302, 70);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new System.Drawing.Size(20, 20);
            this.symbolLimitation1.Symbol = SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation1.TabIndex = 44;
            this.symbolLimitation1.TabStop = false;
            // 
            // symbolLimitation2
            // 
            this.symbolLimitation2.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new System.Drawing.Point(372, 57);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation2.Symbol = SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation2.TabIndex = 42;
            this.symbolLimitation2.TabStop = false;
            // 
            // symbolLine7
            // 
            this.symbolLine7.ArrowBotRight = false;
            this.symbolLine7.ArrowTopLeft = false;
            this.symbolLine7.BackColor = System.Drawing.Color.Azure;
            this.symbolLine7.Horizontal = true;
            this.symbolLine7.Location = new System.Drawing.Point(321, 95);
            this.symbolLine7.Name = "symbolLine7";
            this.symbolLine7.Size = new System.Drawing.Size(8, 10);
            this.symbolLine7.TabIndex = 51;
            this.symbolLine7.TabStop = false;
            this.symbolLine7.Thickness = 2F;
            // 
            // symbolLine5
            // 
            this.symbolLine5.ArrowBotRight = false;
            this.symbolLine5.ArrowTopLeft = true;
            this.symbolLine5.BackColor = System.Drawing.Color.Azure;
            this.symbolLine5.Horizontal = false;
            this.symbolLine5.Location = new System.Drawing.Point(306, 91);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new System.Drawing.Size(10, 68);
            this.symbolLine5.TabIndex = 49;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 2F;
            // 
            // symbolLine4
            // 
            this.symbolLine4.ArrowBotRight = false;
            this.symbolLine4.ArrowTopLeft = false;
            this.symbolLine4.BackColor = System.Drawing.Color.Azure;
            this.symbolLine4.Horizontal = true;
            this.symbolLine4.Location = new System.Drawing.Point(310, 155);
            this.symbolLine4.Name = "symbolLine4";
            this.symbolLine4.Size = new System.Drawing.Size(422, 10);
            this.symbolLine4.TabIndex = 48;
            this.symbolLine4.TabStop = false;
            this.symbolLine4.Thickness = 2F;
            // 
            // symbolLine2
            // 
            this.symbolLine2.ArrowBotRight = false;
            this.symbolLine2.ArrowTopLeft = false;
            this.symbolLine2.BackColor = System.Drawing.Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new System.Drawing.Point(310, 75);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new System.Drawing.Size(422, 10);
            this.symbolLine2.TabIndex = 45;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2F;
            // 
            // symbolLine1
            // 
            this.symbolLine1.ArrowBotRight = true;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = System.Drawing.Color.Azure;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new System.Drawing.Point(12, 75);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new System.Drawing.Size(289, 10);
            this.symbolLine1.TabIndex = 41;
            this.symbolLine1.TabStop = false;
            this.symbolLine1.Thickness = 2F;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 12004;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 220);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 12;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 82253;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 220);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 4;
            this.zenriLixLabel4.TabStop = false;
            // 
            // AxisSetupControlPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.btnResetTrailingIndicators);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.jetUnitLabel1);
            this.Controls.Add(this.symbolLine7);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLine4);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.jetUnitLabel2);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupControlPosition";
            this.Size = new System.Drawing.Size(747, 410);
            this.ResumeLayout(false);

        }

        #endregion

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnResetTrailingIndicators;
        /// <summary>
        /// Added to Controls last, so this panel sits at the back of the z-order and the lines and
        /// symbols over its area stay visible.
        /// </summary>
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel colorPanel1;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl jetGenericControl7;
        private ZenriLixGenericControl jetGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel4;
        private SymbolLimitation symbolLimitation2;
        private SymbolLine symbolLine1;
        private SymbolLimitation symbolLimitation1;
        private SymbolLine symbolLine2;
        private SymbolLine symbolLine4;
        private SymbolLine symbolLine5;
        private SymbolLine symbolLine7;
    }
}
