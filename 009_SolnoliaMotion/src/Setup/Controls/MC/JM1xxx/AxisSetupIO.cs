/*
 * Builds a fixed WinForms setup page with two columns of one-line value controls and bit LEDs,
 * each keyed by a JetID string and grouped under coloured header labels, two of which default to
 * "Referenzschalter" and "Hardware-Endschalter". InitializeComponent creates, positions and adds
 * every child once, in the constructor.
 */
using Solnolia.Motion.Setup.View.WinForms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupIO : SetupPage
    {

        private System.ComponentModel.IContainer components;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl6;
        /// <summary>
        /// Each of the three LEDs shares its JetID with a generic control on the same row, at x 412
        /// just right of it, with Inverted set.
        /// </summary>
        private JetBitLed jetBitLed1;
        private JetBitLed jetBitLed2;
        private ZenriLixGenericControl jetGenericControl7;
        private JetBitLed jetBitLed3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixLabel zenriLixLabel5;
        /// <summary>
        /// Holds a header label and two controls whose locations are relative to this panel, not to
        /// the page.
        /// </summary>
        private System.Windows.Forms.Panel pnlTouchProbeStatus;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl1;

        public AxisSetupIO()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetBitLed1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed();
            this.jetBitLed2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed();
            this.jetBitLed3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.pnlTouchProbeStatus = new System.Windows.Forms.Panel();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.pnlTouchProbeStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // jetBitLed1
            // 
            this.jetBitLed1.Bit = ((ushort)(0));
            this.jetBitLed1.Inverted = true;
            this.jetBitLed1.JetID = "DM040703";
            this.jetBitLed1.Location = new System.Drawing.Point(412, 175);
            this.jetBitLed1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.jetBitLed1.Name = "jetBitLed1";
            this.jetBitLed1.Size = new System.Drawing.Size(27, 25);
            this.jetBitLed1.TabIndex = 6;
            this.jetBitLed1.TabStop = false;
            this.jetBitLed1.Tag = "";
            // 
            // jetBitLed2
            // 
            this.jetBitLed2.Bit = ((ushort)(0));
            this.jetBitLed2.Inverted = true;
            this.jetBitLed2.JetID = "DM040702";
            this.jetBitLed2.Location = new System.Drawing.Point(412, 207);
            this.jetBitLed2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.jetBitLed2.Name = "jetBitLed2";
            this.jetBitLed2.Size = new System.Drawing.Size(27, 25);
            this.jetBitLed2.TabIndex = 7;
            this.jetBitLed2.TabStop = false;
            this.jetBitLed2.Tag = "";
            // 
            // jetBitLed3
            // 
            this.jetBitLed3.Bit = ((ushort)(0));
            this.jetBitLed3.Inverted = true;
            this.jetBitLed3.JetID = "DM040704";
            this.jetBitLed3.Location = new System.Drawing.Point(412, 47);
            this.jetBitLed3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.jetBitLed3.Name = "jetBitLed3";
            this.jetBitLed3.Size = new System.Drawing.Size(27, 25);
            this.jetBitLed3.TabIndex = 19;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = ((ushort)(12004));
            this.zenriLixLabel5.Location = new System.Drawing.Point(515, 111);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(5);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel5.TabIndex = 32;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = ((ushort)(12004));
            this.zenriLixLabel4.Location = new System.Drawing.Point(515, 15);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(5);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel4.TabIndex = 31;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Referenzschalter";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = ((ushort)(7315));
            this.zenriLixLabel2.Location = new System.Drawing.Point(16, 15);
            this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding(5);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel2.TabIndex = 30;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Hardware-Endschalter";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = ((ushort)(7307));
            this.zenriLixLabel3.Location = new System.Drawing.Point(16, 111);
            this.zenriLixLabel3.Margin = new System.Windows.Forms.Padding(5);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel3.TabIndex = 28;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DM040704";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(16, 47);
            this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 180;
            this.jetGenericControl7.Size = new System.Drawing.Size(388, 27);
            this.jetGenericControl7.TabIndex = 1;
            this.jetGenericControl7.Tag = "";
            this.jetGenericControl7.UnitWidth = 0;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DM040702";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(16, 207);
            this.jetGenericControl6.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 190;
            this.jetGenericControl6.Size = new System.Drawing.Size(387, 27);
            this.jetGenericControl6.TabIndex = 4;
            this.jetGenericControl6.Tag = "";
            this.jetGenericControl6.UnitWidth = 0;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DM040703";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(16, 175);
            this.jetGenericControl5.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 190;
            this.jetGenericControl5.Size = new System.Drawing.Size(387, 27);
            this.jetGenericControl5.TabIndex = 3;
            this.jetGenericControl5.Tag = "";
            this.jetGenericControl5.UnitWidth = 0;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "MC019008.2";
            this.jetGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl11.Location = new System.Drawing.Point(515, 47);
            this.jetGenericControl11.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.NameWidth = 330;
            this.jetGenericControl11.Size = new System.Drawing.Size(467, 27);
            this.jetGenericControl11.TabIndex = 5;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 0;
            this.jetGenericControl11.ValueWidth = 20;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC019008.0";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(515, 207);
            this.zenriLixGenericControl6.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 330;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(467, 27);
            this.zenriLixGenericControl6.TabIndex = 7;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 20;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC019008.1";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(515, 175);
            this.zenriLixGenericControl5.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 330;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(467, 27);
            this.zenriLixGenericControl5.TabIndex = 6;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 20;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM040701";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(16, 143);
            this.zenriLixGenericControl4.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 190;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(387, 27);
            this.zenriLixGenericControl4.TabIndex = 2;
            this.zenriLixGenericControl4.Tag = "IAxisMonitoring.HWLimitSwitchEnabled";
            this.zenriLixGenericControl4.UnitWidth = 0;
            // 
            // pnlTouchProbeStatus
            // 
            this.pnlTouchProbeStatus.Controls.Add(this.zenriLixLabel1);
            this.pnlTouchProbeStatus.Controls.Add(this.zenriLixGenericControl2);
            this.pnlTouchProbeStatus.Controls.Add(this.zenriLixGenericControl1);
            this.pnlTouchProbeStatus.Location = new System.Drawing.Point(16, 270);
            this.pnlTouchProbeStatus.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTouchProbeStatus.Name = "pnlTouchProbeStatus";
            this.pnlTouchProbeStatus.Size = new System.Drawing.Size(481, 107);
            this.pnlTouchProbeStatus.TabIndex = 37;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = ((ushort)(12004));
            this.zenriLixLabel1.Location = new System.Drawing.Point(0, 0);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(5);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel1.TabIndex = 35;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DM041301.0";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(0, 27);
            this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 330;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(467, 27);
            this.zenriLixGenericControl2.TabIndex = 33;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 20;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM041302.0";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(0, 59);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 330;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(467, 27);
            this.zenriLixGenericControl1.TabIndex = 34;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 20;
            // 
            // AxisSetupIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTouchProbeStatus);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.jetBitLed3);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetBitLed2);
            this.Controls.Add(this.jetBitLed1);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AxisSetupIO";
            this.Size = new System.Drawing.Size(1000, 411);
            this.pnlTouchProbeStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
