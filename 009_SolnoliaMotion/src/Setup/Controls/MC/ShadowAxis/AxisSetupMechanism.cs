/*
 * A settings page that consists only of designer layout under two heading labels. A left column
 * holds six bound controls placed every 26 px from y=39 to y=169. A right grid holds four more in
 * two columns at x=386 and x=556. Each control is bound through its JetID string and does its own
 * display work. The page itself has no logic beyond construction and disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.ShadowAxis
{
    public class AxisSetupMechanism : MotionSetupPage
    {
        private IContainer components;
        /// <summary>
        /// The right grid shares the ID "MC019005" with suffixes =0 to =3. Their order runs =0
        /// top-left, =1 top-right, =2 bottom-right, =3 bottom-left.
        /// </summary>
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        /// <summary>
        /// From top to bottom, the left column shows MC013003, MC013004, MC013002,
        /// VIRT.MCAxis.TravelRange, MC013006 and MC013005.
        /// </summary>
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixLabel zenriLixLabel3;

        public AxisSetupMechanism() : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC019005=1";
            this.zenriLixGenericControl10.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new Point(556, 39);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 160;
            this.zenriLixGenericControl10.Size = new Size(180, 20);
            this.zenriLixGenericControl10.TabIndex = 56;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 20;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC019005=2";
            this.zenriLixGenericControl9.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new Point(556, 65);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 160;
            this.zenriLixGenericControl9.Size = new Size(180, 20);
            this.zenriLixGenericControl9.TabIndex = 55;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 20;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC019005=3";
            this.zenriLixGenericControl8.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new Point(386, 65);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 144;
            this.zenriLixGenericControl8.Size = new Size(164, 20);
            this.zenriLixGenericControl8.TabIndex = 54;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 20;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019005=0";
            this.zenriLixGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new Point(386, 39);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 144;
            this.zenriLixGenericControl1.Size = new Size(164, 20);
            this.zenriLixGenericControl1.TabIndex = 53;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 20;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "VIRT.MCAxis.TravelRange";
            this.zenriLixGenericControl2.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new Point(12, 117);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 175;
            this.zenriLixGenericControl2.Size = new Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 67;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 75;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "MC013005";
            this.jetGenericControl9.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new Point(12, 169);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 175;
            this.jetGenericControl9.Size = new Size(350, 20);
            this.jetGenericControl9.TabIndex = 66;
            this.jetGenericControl9.Tag = "";
            this.jetGenericControl9.UnitWidth = 75;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "MC013006";
            this.jetGenericControl8.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new Point(12, 143);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 175;
            this.jetGenericControl8.Size = new Size(350, 20);
            this.jetGenericControl8.TabIndex = 65;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 75;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "MC013002";
            this.jetGenericControl4.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new Point(12, 91);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 175;
            this.jetGenericControl4.Size = new Size(350, 20);
            this.jetGenericControl4.TabIndex = 64;
            this.jetGenericControl4.Tag = "";
            this.jetGenericControl4.UnitWidth = 75;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC013004";
            this.jetGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new Point(12, 65);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 175;
            this.jetGenericControl3.Size = new Size(350, 20);
            this.jetGenericControl3.TabIndex = 63;
            this.jetGenericControl3.Tag = "";
            this.jetGenericControl3.UnitWidth = 75;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "MC013003";
            this.jetGenericControl2.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new Point(12, 39);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 175;
            this.jetGenericControl2.Size = new Size(350, 20);
            this.jetGenericControl2.TabIndex = 62;
            this.jetGenericControl2.Tag = "";
            this.jetGenericControl2.UnitWidth = 75;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel5.DefaultText = "*** Verfahrbereich und �bersetzungen";
            this.zenriLixLabel5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 7019;
            this.zenriLixLabel5.Location = new Point(12, 13);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new Size(350, 16);
            this.zenriLixLabel5.TabIndex = 69;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel3.DefaultText = "Slope State";
            this.zenriLixLabel3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 12004;
            this.zenriLixLabel3.Location = new Point(386, 13);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new Size(350, 16);
            this.zenriLixLabel3.TabIndex = 71;
            // 
            // AxisSetupMechanism
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Name = "AxisSetupMechanism";
            this.Size = new Size(790, 207);
            this.ResumeLayout(false);
        }
    }
}
