/*
 * Builds a fixed WinForms setup page: a heading label above eight parameter rows in one 350-pixel
 * column, each row bound through JetID and, for seven rows, tagged with a feedback property path.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public class AxisSetupFeedback : SetupPage
    {
        private System.ComponentModel.IContainer components;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl2;

        public AxisSetupFeedback()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls in Controls are released by the base call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows use absolute Locations, and TabIndex follows their vertical order, from y 38 (tab
        /// 2) to y 246 (tab 9).
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 10060;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "VIRT.JMAxis.TravelRange";
            this.zenriLixGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 194);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 7;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 70;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DR117";
            this.zenriLixGenericControl2.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 3;
            this.zenriLixGenericControl2.Tag = "IAxisFeedback.Resolution";
            this.zenriLixGenericControl2.UnitWidth = 70;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR577";
            this.zenriLixGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 120;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl3.TabIndex = 2;
            this.zenriLixGenericControl3.Tag = "IAxisFeedback.EncoderType";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 230;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR182";
            this.jetGenericControl9.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(12, 246);
            this.jetGenericControl9.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 180;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 9;
            this.jetGenericControl9.Tag = "IAxisFeedback.TravelLimitPos";
            this.jetGenericControl9.UnitWidth = 70;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR183";
            this.jetGenericControl8.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(12, 220);
            this.jetGenericControl8.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 180;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 8;
            this.jetGenericControl8.Tag = "IAxisFeedback.TravelLimitNeg";
            this.jetGenericControl8.UnitWidth = 70;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DR196";
            this.jetGenericControl4.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 180;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 6;
            this.jetGenericControl4.Tag = "IAxisFeedback.LinearRotationRatio";
            this.jetGenericControl4.UnitWidth = 70;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DR195";
            this.jetGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 142);
            this.jetGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 180;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl3.TabIndex = 5;
            this.jetGenericControl3.Tag = "IAxisFeedback.GearRatioMechanism";
            this.jetGenericControl3.UnitWidth = 70;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DR194";
            this.jetGenericControl2.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(12, 116);
            this.jetGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 180;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 4;
            this.jetGenericControl2.Tag = "IAxisFeedback.GearRatioMotor";
            this.jetGenericControl2.UnitWidth = 70;
            // 
            // AxisSetupFeedback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Name = "AxisSetupFeedback";
            this.Size = new System.Drawing.Size(376, 278);
            this.ResumeLayout(false);
        }
    }
}
