/*
 * Two WinForms axis setup pages are built entirely in code. Each constructor calls
 * InitializeComponent, which creates captions, generic controls and bit LEDs. It places them in
 * two columns at x 12 and 386 and binds each control to a register or register bit through its
 * JetID string. No event handlers are attached here.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JX3SV1
{
    public class AxisSetupIO : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl6;
        /// <summary>
        /// Each LED reads one bit of DR510 and sits beside the generic control for that same bit.
        /// For example, Bit 2 here pairs with jetGenericControl5 (JetID DR510.2) at nearly the same
        /// y. All three LEDs set Inverted.
        /// </summary>
        private JetBitLed jetBitLed1;
        private JetBitLed jetBitLed2;
        private ZenriLixGenericControl jetGenericControl7;
        private JetBitLed jetBitLed3;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixLabel zenriLixLabel6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;

        /// <summary>
        /// The layout exists only after InitializeComponent has run inside the constructor.
        /// </summary>
        public AxisSetupIO()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the container. When disposing is false, only base
            // cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wrapping setup in SuspendLayout and ResumeLayout(false) avoids a layout pass per
        /// property change. TabIndex sets keyboard order apart from the Controls.Add order.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetBitLed1 = new JetBitLed();
            this.jetBitLed2 = new JetBitLed();
            this.jetBitLed3 = new JetBitLed();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixLabel6 = new ZenriLixLabel();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.jetGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetBitLed1
            // 
            this.jetBitLed1.Bit = 2;
            this.jetBitLed1.Inverted = true;
            this.jetBitLed1.JetID = "DR510";
            this.jetBitLed1.Location = new System.Drawing.Point(309, 164);
            this.jetBitLed1.Name = "jetBitLed1";
            this.jetBitLed1.Size = new System.Drawing.Size(20, 20);
            this.jetBitLed1.TabIndex = 6;
            this.jetBitLed1.Tag = "Drive.PolarityLimitSwitchNeg";
            // 
            // jetBitLed2
            // 
            this.jetBitLed2.Bit = 1;
            this.jetBitLed2.Inverted = true;
            this.jetBitLed2.JetID = "DR510";
            this.jetBitLed2.Location = new System.Drawing.Point(309, 216);
            this.jetBitLed2.Name = "jetBitLed2";
            this.jetBitLed2.Size = new System.Drawing.Size(20, 20);
            this.jetBitLed2.TabIndex = 7;
            this.jetBitLed2.Tag = "Drive.PolarityLimitSwitchPos";
            // 
            // jetBitLed3
            // 
            this.jetBitLed3.Bit = 3;
            this.jetBitLed3.Inverted = true;
            this.jetBitLed3.JetID = "DR510";
            this.jetBitLed3.Location = new System.Drawing.Point(309, 42);
            this.jetBitLed3.Name = "jetBitLed3";
            this.jetBitLed3.Size = new System.Drawing.Size(20, 20);
            this.jetBitLed3.TabIndex = 19;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DR681";
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(12, 186);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl8.TabIndex = 5;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "DR682";
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(12, 68);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 180;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl7.TabIndex = 2;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixLabel6
            // 
            this.zenriLixLabel6.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel6.DefaultText = "";
            this.zenriLixLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel6.LabelNo = 12004;
            this.zenriLixLabel6.Location = new System.Drawing.Point(386, 280);
            this.zenriLixLabel6.Name = "zenriLixLabel6";
            this.zenriLixLabel6.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel6.TabIndex = 33;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel5.DefaultText = "";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 12004;
            this.zenriLixLabel5.Location = new System.Drawing.Point(386, 108);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 32;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 12004;
            this.zenriLixLabel4.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 31;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel2.DefaultText = "Referenzschalter";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 30;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "Softwareschalter";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 280);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 29;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel3.DefaultText = "Hardware-Endschalter";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 108);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 28;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR510.3";
            this.jetGenericControl7.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 180;
            this.jetGenericControl7.Size = new System.Drawing.Size(291, 22);
            this.jetGenericControl7.TabIndex = 1;
            this.jetGenericControl7.Tag = "Drive.PolarityReferenceSwitch";
            this.jetGenericControl7.UnitWidth = 0;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DR510.1";
            this.jetGenericControl6.Location = new System.Drawing.Point(12, 212);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 180;
            this.jetGenericControl6.Size = new System.Drawing.Size(291, 22);
            this.jetGenericControl6.TabIndex = 6;
            this.jetGenericControl6.Tag = "Drive.PolarityLimitSwitchPos";
            this.jetGenericControl6.UnitWidth = 0;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR100.8";
            this.jetGenericControl13.Location = new System.Drawing.Point(386, 358);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl13.TabIndex = 14;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 50;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR510.2";
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 160);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 180;
            this.jetGenericControl5.Size = new System.Drawing.Size(291, 22);
            this.jetGenericControl5.TabIndex = 4;
            this.jetGenericControl5.Tag = "Drive.PolarityLimitSwitchNeg";
            this.jetGenericControl5.UnitWidth = 0;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR100.7";
            this.jetGenericControl12.Location = new System.Drawing.Point(386, 332);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl12.TabIndex = 13;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC013502";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 332);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(324, 22);
            this.zenriLixGenericControl1.TabIndex = 8;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "MC019008.2";
            this.jetGenericControl11.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl11.TabIndex = 10;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC013501";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 358);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(324, 22);
            this.zenriLixGenericControl2.TabIndex = 9;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 0;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC019008.0";
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 212);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl6.TabIndex = 12;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR540.6";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 306);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(324, 22);
            this.zenriLixGenericControl3.TabIndex = 7;
            this.zenriLixGenericControl3.Tag = "IAxisMonitoring.SWLimitSwitchEnabled";
            this.zenriLixGenericControl3.UnitWidth = 0;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC019008.1";
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 160);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl5.TabIndex = 11;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR540.7";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 134);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(324, 22);
            this.zenriLixGenericControl4.TabIndex = 3;
            this.zenriLixGenericControl4.Tag = "IAxisMonitoring.HWLimitSwitchEnabled";
            this.zenriLixGenericControl4.UnitWidth = 0;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DR680";
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 240);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl9.TabIndex = 34;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 50;
            // 
            // AxisSetupIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixLabel6);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.jetBitLed3);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetBitLed2);
            this.Controls.Add(this.jetBitLed1);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Name = "AxisSetupIO";
            this.Size = new System.Drawing.Size(750, 391);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Uses the same build pattern for DR510 bits 8 to 10 and registers DR683 to DR687. Every
    /// caption has LabelNo -1 and a DefaultText.
    /// </summary>
    public class AxisSetupIOExt : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        private System.ComponentModel.IContainer components;
        private ZenriLixLabel zenriLixLabel7;
        private ZenriLixLabel zenriLixLabel8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixLabel zenriLixLabel10;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixGenericControl zenriLixGenericControl15;
        private ZenriLixGenericControl zenriLixGenericControl16;

        public AxisSetupIOExt()
        {
            InitializeComponent();
        }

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
            this.zenriLixLabel7 = new ZenriLixLabel();
            this.zenriLixLabel8 = new ZenriLixLabel();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixLabel10 = new ZenriLixLabel();
            this.zenriLixGenericControl13 = new ZenriLixGenericControl();
            this.zenriLixGenericControl14 = new ZenriLixGenericControl();
            this.zenriLixGenericControl15 = new ZenriLixGenericControl();
            this.zenriLixGenericControl16 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel7
            // 
            this.zenriLixLabel7.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel7.DefaultText = "General Purpose Input (*)";
            this.zenriLixLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel7.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel7.LabelNo = -1;
            this.zenriLixLabel7.Location = new System.Drawing.Point(12, 118);
            this.zenriLixLabel7.Name = "zenriLixLabel7";
            this.zenriLixLabel7.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel7.TabIndex = 42;
            // 
            // zenriLixLabel8
            // 
            this.zenriLixLabel8.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel8.DefaultText = "Trigger (*)";
            this.zenriLixLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel8.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel8.LabelNo = -1;
            this.zenriLixLabel8.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel8.Name = "zenriLixLabel8";
            this.zenriLixLabel8.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel8.TabIndex = 41;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DR510.10";
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 170);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl9.TabIndex = 4;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 70;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "DR510.9";
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(12, 144);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl10.TabIndex = 3;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 70;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "DR510.8";
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 180;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl11.TabIndex = 1;
            this.zenriLixGenericControl11.Tag = "";
            this.zenriLixGenericControl11.UnitWidth = 0;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "DR683";
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 180;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl12.TabIndex = 2;
            this.zenriLixGenericControl12.Tag = "";
            this.zenriLixGenericControl12.UnitWidth = 0;
            // 
            // zenriLixLabel10
            // 
            this.zenriLixLabel10.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel10.DefaultText = "Virtuelle Eingäng - Konfiguration (*)";
            this.zenriLixLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel10.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel10.LabelNo = -1;
            this.zenriLixLabel10.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel10.Name = "zenriLixLabel10";
            this.zenriLixLabel10.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel10.TabIndex = 47;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "DR687";
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(386, 118);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 180;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl13.TabIndex = 8;
            this.zenriLixGenericControl13.Tag = "";
            this.zenriLixGenericControl13.UnitWidth = 70;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DR685";
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(386, 92);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 180;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl14.TabIndex = 7;
            this.zenriLixGenericControl14.Tag = "";
            this.zenriLixGenericControl14.UnitWidth = 70;
            // 
            // zenriLixGenericControl15
            // 
            this.zenriLixGenericControl15.JetID = "DR684";
            this.zenriLixGenericControl15.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.NameWidth = 180;
            this.zenriLixGenericControl15.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl15.TabIndex = 5;
            this.zenriLixGenericControl15.Tag = "";
            this.zenriLixGenericControl15.UnitWidth = 70;
            // 
            // zenriLixGenericControl16
            // 
            this.zenriLixGenericControl16.JetID = "DR686";
            this.zenriLixGenericControl16.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
            this.zenriLixGenericControl16.NameWidth = 180;
            this.zenriLixGenericControl16.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl16.TabIndex = 6;
            this.zenriLixGenericControl16.Tag = "";
            this.zenriLixGenericControl16.UnitWidth = 70;
            // 
            // AxisSetupIOExt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel10);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl15);
            this.Controls.Add(this.zenriLixGenericControl16);
            this.Controls.Add(this.zenriLixLabel7);
            this.Controls.Add(this.zenriLixLabel8);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Name = "AxisSetupIOExt";
            this.Size = new System.Drawing.Size(750, 211);
            this.ResumeLayout(false);
        }
    }
}
