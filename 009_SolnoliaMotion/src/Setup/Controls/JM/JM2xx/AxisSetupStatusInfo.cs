/*
 * A WinForms setup page that only builds and lays out display controls. The constructor runs
 * InitializeComponent, which creates heading labels and generic value controls, gives each generic
 * control a JetID string, places them and adds them to the page, and Dispose releases the
 * component container.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Status page with no logic of its own: every field is a ZenriLix control bound through JetID
    /// to a controller register or register bit, so changing a JetID changes what the field shows.
    /// </summary>
    public class AxisSetupStatusInfo : Solnolia.Controls.Setup.SetupPage
    {
        private IContainer components = null;

        #region component controls
        /// <summary>
        /// Fields named jetGenericControl are the same ZenriLixGenericControl type as the others;
        /// labels head each group, and generic controls show the value behind their JetID.
        /// </summary>
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixLabel zenriLixLabel6;
        private ZenriLixGenericControl zenriLixGenericControl15;
        private ZenriLixGenericControl zenriLixGenericControl16;
        private ZenriLixGenericControl zenriLixGenericControl17;
        private ZenriLixGenericControl zenriLixGenericControl18;
        #endregion

        public AxisSetupStatusInfo()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns sit at x=12, x=0x182 (386 = 12 + 350 width + 24 gap) and x=0x22c, and rows step
        /// by 0x1a, e.g. 0x26=38 then 0x40=64. Layout stays suspended until every control is
        /// configured and added, and ResumeLayout(false) then skips an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.jetGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new ZenriLixGenericControl();
            this.zenriLixGenericControl14 = new ZenriLixGenericControl();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixLabel6 = new ZenriLixLabel();
            this.zenriLixGenericControl15 = new ZenriLixGenericControl();
            this.zenriLixGenericControl16 = new ZenriLixGenericControl();
            this.zenriLixGenericControl17 = new ZenriLixGenericControl();
            this.zenriLixGenericControl18 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "Software";
            this.zenriLixLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zenriLixLabel1.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 0x1bc1;
            this.zenriLixLabel1.Location = new Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new Size(350, 0x10);
            this.zenriLixLabel1.TabIndex = 0x18;
            this.zenriLixLabel1.TabStop = false;
            this.zenriLixGenericControl1.JetID = "VIRT.Config.Axis.OSVersion";
            this.zenriLixGenericControl1.Location = new Point(12, 0x26);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 200;
            this.zenriLixGenericControl1.Size = new Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 0x1b;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl2.JetID = "VIRT.Drive.OSVersionInstalled";
            this.zenriLixGenericControl2.Location = new Point(12, 0x40);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 200;
            this.zenriLixGenericControl2.Size = new Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 0x1c;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixLabel4.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel4.DefaultText = "IO Status";
            this.zenriLixLabel4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zenriLixLabel4.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 0x1e79;
            this.zenriLixLabel4.Location = new Point(0x182, 0x60);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new Size(350, 0x10);
            this.zenriLixLabel4.TabIndex = 0x27;
            this.zenriLixLabel4.TabStop = false;
            this.jetGenericControl13.JetID = "DR100.8";
            this.jetGenericControl13.Location = new Point(0x182, 0xe2);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.Size = new Size(350, 0x16);
            this.jetGenericControl13.TabIndex = 0x26;
            this.jetGenericControl13.TabStop = false;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 50;
            this.jetGenericControl12.JetID = "DR100.7";
            this.jetGenericControl12.Location = new Point(0x182, 200);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.Size = new Size(350, 0x16);
            this.jetGenericControl12.TabIndex = 0x25;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 50;
            this.jetGenericControl11.JetID = "DR100.6";
            this.jetGenericControl11.Location = new Point(0x182, 0x7a);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.Size = new Size(350, 0x16);
            this.jetGenericControl11.TabIndex = 0x24;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 50;
            this.zenriLixGenericControl6.JetID = "DR100.5";
            this.zenriLixGenericControl6.Location = new Point(0x182, 0xae);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.Size = new Size(350, 0x16);
            this.zenriLixGenericControl6.TabIndex = 0x23;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            this.zenriLixGenericControl5.JetID = "DR100.4";
            this.zenriLixGenericControl5.Location = new Point(0x182, 0x94);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.Size = new Size(350, 0x16);
            this.zenriLixGenericControl5.TabIndex = 0x22;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 50;
            this.zenriLixLabel2.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel2.DefaultText = "zenriLixLabel2";
            this.zenriLixLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zenriLixLabel2.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 0x1412f;
            this.zenriLixLabel2.Location = new Point(12, 0x13c);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new Size(350, 0x10);
            this.zenriLixLabel2.TabIndex = 0x3e;
            this.zenriLixLabel2.TabStop = false;
            this.jetGenericControl5.JetID = "DR100.0";
            this.jetGenericControl5.Location = new Point(12, 0x156);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.Size = new Size(350, 20);
            this.jetGenericControl5.TabIndex = 0x3d;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "IAxisMoveHome.IsReferenceSet";
            this.jetGenericControl5.UnitWidth = 50;
            this.zenriLixGenericControl10.JetID = "DR100.15";
            this.zenriLixGenericControl10.Location = new Point(0x22c, 0x26);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new Size(180, 20);
            this.zenriLixGenericControl10.TabIndex = 0x43;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 0;
            this.zenriLixGenericControl9.JetID = "DR100.14";
            this.zenriLixGenericControl9.Location = new Point(0x22c, 0x40);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new Size(180, 20);
            this.zenriLixGenericControl9.TabIndex = 0x42;
            this.zenriLixGenericControl9.TabStop = false;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 0;
            this.zenriLixGenericControl8.JetID = "DR100.16";
            this.zenriLixGenericControl8.Location = new Point(0x182, 0x40);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new Size(0xa4, 20);
            this.zenriLixGenericControl8.TabIndex = 0x41;
            this.zenriLixGenericControl8.TabStop = false;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 0;
            this.zenriLixGenericControl3.JetID = "DR100.1";
            this.zenriLixGenericControl3.Location = new Point(0x182, 0x26);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new Size(0xa4, 20);
            this.zenriLixGenericControl3.TabIndex = 0x40;
            this.zenriLixGenericControl3.TabStop = false;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 0;
            this.zenriLixLabel3.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel3.DefaultText = "";
            this.zenriLixLabel3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zenriLixLabel3.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 0x9e8;
            this.zenriLixLabel3.Location = new Point(0x182, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new Size(350, 0x10);
            this.zenriLixLabel3.TabIndex = 0x3f;
            this.zenriLixLabel3.TabStop = false;
            this.zenriLixGenericControl4.JetID = "DR100.2";
            this.zenriLixGenericControl4.Location = new Point(12, 0x170);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.Size = new Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 0x44;
            this.zenriLixGenericControl4.TabStop = false;
            this.zenriLixGenericControl4.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl4.UnitWidth = 50;
            this.zenriLixGenericControl7.JetID = "DR100.18";
            this.zenriLixGenericControl7.Location = new Point(12, 0xe8);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.Size = new Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 0x45;
            this.zenriLixGenericControl7.TabStop = false;
            this.zenriLixGenericControl7.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl7.UnitWidth = 50;
            this.zenriLixGenericControl11.JetID = "DR100.19";
            this.zenriLixGenericControl11.Location = new Point(12, 0x102);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.Size = new Size(350, 20);
            this.zenriLixGenericControl11.TabIndex = 70;
            this.zenriLixGenericControl11.TabStop = false;
            this.zenriLixGenericControl11.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl11.UnitWidth = 50;
            this.zenriLixGenericControl12.JetID = "DR100.11";
            this.zenriLixGenericControl12.Location = new Point(12, 0xae);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.Size = new Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 0x49;
            this.zenriLixGenericControl12.TabStop = false;
            this.zenriLixGenericControl12.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl12.UnitWidth = 50;
            this.zenriLixGenericControl13.JetID = "DR100.10";
            this.zenriLixGenericControl13.Location = new Point(12, 0x94);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.Size = new Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 0x48;
            this.zenriLixGenericControl13.TabStop = false;
            this.zenriLixGenericControl13.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl13.UnitWidth = 50;
            this.zenriLixGenericControl14.JetID = "DR100.21";
            this.zenriLixGenericControl14.Location = new Point(12, 0x7a);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.Size = new Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 0x47;
            this.zenriLixGenericControl14.TabStop = false;
            this.zenriLixGenericControl14.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl14.UnitWidth = 50;
            this.zenriLixLabel5.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel5.DefaultText = "Drive";
            this.zenriLixLabel5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zenriLixLabel5.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new Point(12, 0x60);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new Size(350, 0x10);
            this.zenriLixLabel5.TabIndex = 0x4a;
            this.zenriLixLabel5.TabStop = false;
            this.zenriLixLabel6.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel6.DefaultText = "Fehler und Warnungen";
            this.zenriLixLabel6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zenriLixLabel6.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel6.LabelNo = 0x2ee0;
            this.zenriLixLabel6.Location = new Point(12, 0xce);
            this.zenriLixLabel6.Name = "zenriLixLabel6";
            this.zenriLixLabel6.Size = new Size(350, 0x10);
            this.zenriLixLabel6.TabIndex = 0x4b;
            this.zenriLixLabel6.TabStop = false;
            this.zenriLixGenericControl15.JetID = "DR100.20";
            this.zenriLixGenericControl15.Location = new Point(12, 0x11c);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.Size = new Size(350, 20);
            this.zenriLixGenericControl15.TabIndex = 0x4c;
            this.zenriLixGenericControl15.TabStop = false;
            this.zenriLixGenericControl15.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl15.UnitWidth = 50;
            this.zenriLixGenericControl16.JetID = "DR511.5";
            this.zenriLixGenericControl16.Location = new Point(0x182, 0xfc);
            this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
            this.zenriLixGenericControl16.Size = new Size(350, 0x16);
            this.zenriLixGenericControl16.TabIndex = 0x4d;
            this.zenriLixGenericControl16.TabStop = false;
            this.zenriLixGenericControl16.Tag = "";
            this.zenriLixGenericControl16.UnitWidth = 50;
            this.zenriLixGenericControl17.JetID = "DR511.6";
            this.zenriLixGenericControl17.Location = new Point(0x182, 0x116);
            this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
            this.zenriLixGenericControl17.Size = new Size(350, 0x16);
            this.zenriLixGenericControl17.TabIndex = 0x4e;
            this.zenriLixGenericControl17.TabStop = false;
            this.zenriLixGenericControl17.Tag = "";
            this.zenriLixGenericControl17.UnitWidth = 50;
            this.zenriLixGenericControl18.JetID = "DR511.7";
            this.zenriLixGenericControl18.Location = new Point(0x182, 0x130);
            this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
            this.zenriLixGenericControl18.Size = new Size(350, 0x16);
            this.zenriLixGenericControl18.TabIndex = 0x4f;
            this.zenriLixGenericControl18.TabStop = false;
            this.zenriLixGenericControl18.Tag = "";
            this.zenriLixGenericControl18.UnitWidth = 50;
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.zenriLixGenericControl18);
            base.Controls.Add(this.zenriLixGenericControl17);
            base.Controls.Add(this.zenriLixGenericControl16);
            base.Controls.Add(this.zenriLixGenericControl15);
            base.Controls.Add(this.zenriLixLabel6);
            base.Controls.Add(this.zenriLixLabel5);
            base.Controls.Add(this.zenriLixGenericControl12);
            base.Controls.Add(this.zenriLixGenericControl13);
            base.Controls.Add(this.zenriLixGenericControl14);
            base.Controls.Add(this.zenriLixGenericControl11);
            base.Controls.Add(this.zenriLixGenericControl7);
            base.Controls.Add(this.zenriLixGenericControl4);
            base.Controls.Add(this.zenriLixGenericControl10);
            base.Controls.Add(this.zenriLixGenericControl9);
            base.Controls.Add(this.zenriLixGenericControl8);
            base.Controls.Add(this.zenriLixGenericControl3);
            base.Controls.Add(this.zenriLixLabel3);
            base.Controls.Add(this.zenriLixLabel2);
            base.Controls.Add(this.jetGenericControl5);
            base.Controls.Add(this.zenriLixLabel4);
            base.Controls.Add(this.jetGenericControl13);
            base.Controls.Add(this.jetGenericControl12);
            base.Controls.Add(this.jetGenericControl11);
            base.Controls.Add(this.zenriLixGenericControl6);
            base.Controls.Add(this.zenriLixGenericControl5);
            base.Controls.Add(this.zenriLixGenericControl2);
            base.Controls.Add(this.zenriLixGenericControl1);
            base.Controls.Add(this.zenriLixLabel1);
            base.Name = "AxisSetupStatusInfo";
            base.Size = new Size(0x2e7, 400);
            base.ResumeLayout(false);
        }
    }
}
