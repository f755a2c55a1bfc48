/*
 * Builds a fixed referencing setup page. The left column overlays a slope-state indicator on an
 * axis animation in referencing mode, above status rows and two command buttons. The right column
 * holds ten rows, each tagged with an IAxisMoveHome setting. Every item control and button carries
 * a JetID string, and the constructor only runs InitializeComponent.
 */
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx {
    public class AxisSetupMoveHome : SetupPage {
        private System.ComponentModel.IContainer components;
        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl6;
        private ZenriLixGenericControl jetGenericControl7;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl10;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl14;
        private ZenriLixGenericControl jetGenericControl15;
        private ZenriLixGenericControl jetGenericControl16;
        private JetCommandButton btnSetReference;
        private JetCommandButton btnStartReferenceRun;
        private ZenriLixLabel zenriLixLabel4;
        private JetAxisAnimation axisPanel1;
        private ZenriLixLabel zenriLixLabel1;
        private JetSlopeState jetSlopeState1;
        private ZenriLixGenericControl zenriLixGenericControl1;

        public AxisSetupMoveHome() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs through the left column and buttons (1–10), then the right caption and
        /// rows (11–21); the status rows set TabStop false, so focus skips them. The slope
        /// indicator sits at (17,44), inside the animation's bounds of (12,38) to (362,158).
        /// Because it is added to Controls before axisPanel1, WinForms puts it higher in the
        /// z-order, so it draws on top.
        /// </summary>
        private void InitializeComponent() {
            this.btnSetReference = new JetCommandButton();
            this.btnStartReferenceRun = new JetCommandButton();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.jetSlopeState1 = new JetSlopeState();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.axisPanel1 = new JetAxisAnimation();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.jetGenericControl16 = new ZenriLixGenericControl();
            this.jetGenericControl15 = new ZenriLixGenericControl();
            this.jetGenericControl14 = new ZenriLixGenericControl();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.jetGenericControl11 = new ZenriLixGenericControl();
            this.jetGenericControl10 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // btnSetReference
            // 
            this.btnSetReference.AcceleratorKey = Keys.None;
            this.btnSetReference.FlatStyle = FlatStyle.Standard;
            this.btnSetReference.Image = null;
            this.btnSetReference.JetID = "SetReference";
            this.btnSetReference.Location = new System.Drawing.Point(12, 360);
            this.btnSetReference.Margin = new Padding(4, 5, 4, 5);
            this.btnSetReference.Name = "btnSetReference";
            this.btnSetReference.Size = new System.Drawing.Size(150, 20);
            this.btnSetReference.TabIndex = 9;
            // 
            // btnStartReferenceRun
            // 
            this.btnStartReferenceRun.AcceleratorKey = Keys.None;
            this.btnStartReferenceRun.FlatStyle = FlatStyle.Standard;
            this.btnStartReferenceRun.Image = null;
            this.btnStartReferenceRun.JetID = "StartReferenceRun";
            this.btnStartReferenceRun.Location = new System.Drawing.Point(212, 360);
            this.btnStartReferenceRun.Margin = new Padding(4, 5, 4, 5);
            this.btnStartReferenceRun.Name = "btnStartReferenceRun";
            this.btnStartReferenceRun.Size = new System.Drawing.Size(150, 20);
            this.btnStartReferenceRun.TabIndex = 10;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "VIRT.JMAxis.ReferenceRunStarted";
            this.zenriLixGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 194);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 330;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 76;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 20;
            // 
            // jetSlopeState1
            // 
            this.jetSlopeState1.BackColor = System.Drawing.SystemColors.Control;
            this.jetSlopeState1.Location = new System.Drawing.Point(17, 44);
            this.jetSlopeState1.MotionObject = JetSlopeState.MotionObjectType.JM2xx;
            this.jetSlopeState1.Name = "jetSlopeState1";
            this.jetSlopeState1.Size = new System.Drawing.Size(34, 14);
            this.jetSlopeState1.TabIndex = 75;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 82223;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = AxisCategory.JM2xx;
            this.axisPanel1.Location = new System.Drawing.Point(12, 38);
            this.axisPanel1.Mode = JetAxisAnimation.AnimationMode.Referencing;
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new System.Drawing.Size(350, 120);
            this.axisPanel1.SwitchesSupported = true;
            this.axisPanel1.TabIndex = 2;
            this.axisPanel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel4.DefaultText = "Einstellungen";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 80110;
            this.zenriLixLabel4.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 11;
            this.zenriLixLabel4.TabStop = false;
            // 
            // jetGenericControl16
            // 
            this.jetGenericControl16.JetID = "DR169";
            this.jetGenericControl16.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl16.Location = new System.Drawing.Point(386, 350);
            this.jetGenericControl16.Name = "jetGenericControl16";
            this.jetGenericControl16.NameWidth = 200;
            this.jetGenericControl16.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl16.TabIndex = 21;
            this.jetGenericControl16.Tag = "IAxisMoveHome.NormalPosition";
            this.jetGenericControl16.UnitWidth = 50;
            // 
            // jetGenericControl15
            // 
            this.jetGenericControl15.JetID = "DR168";
            this.jetGenericControl15.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl15.Location = new System.Drawing.Point(386, 324);
            this.jetGenericControl15.Name = "jetGenericControl15";
            this.jetGenericControl15.NameWidth = 200;
            this.jetGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl15.TabIndex = 20;
            this.jetGenericControl15.Tag = "IAxisMoveHome.ReferenceOffset";
            this.jetGenericControl15.UnitWidth = 50;
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "DR167";
            this.jetGenericControl14.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(386, 272);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 200;
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl14.TabIndex = 19;
            this.jetGenericControl14.Tag = "IAxisMoveHome.MaxDistanceSwitchSearch";
            this.jetGenericControl14.UnitWidth = 50;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR170.19";
            this.jetGenericControl13.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(12, 324);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 330;
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl13.TabIndex = 8;
            this.jetGenericControl13.TabStop = false;
            this.jetGenericControl13.UnitWidth = 0;
            this.jetGenericControl13.ValueWidth = 20;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR170.18";
            this.jetGenericControl12.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(12, 298);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 330;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl12.TabIndex = 7;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.UnitWidth = 0;
            this.jetGenericControl12.ValueWidth = 20;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DR170.17";
            this.jetGenericControl11.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl11.Location = new System.Drawing.Point(12, 272);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.NameWidth = 330;
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl11.TabIndex = 6;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.UnitWidth = 0;
            this.jetGenericControl11.ValueWidth = 20;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR170.16";
            this.jetGenericControl10.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl10.Location = new System.Drawing.Point(12, 246);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.NameWidth = 330;
            this.jetGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl10.TabIndex = 5;
            this.jetGenericControl10.TabStop = false;
            this.jetGenericControl10.UnitWidth = 0;
            this.jetGenericControl10.ValueWidth = 20;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR166";
            this.jetGenericControl9.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(386, 246);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 200;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 18;
            this.jetGenericControl9.Tag = "IAxisMoveHome.SpeedSwitchSearch";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR164";
            this.jetGenericControl8.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(386, 194);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 200;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 17;
            this.jetGenericControl8.Tag = "IAxisMoveHome.MaxDistanceReferenceSearch";
            this.jetGenericControl8.UnitWidth = 50;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR162";
            this.jetGenericControl7.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(386, 168);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 200;
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 16;
            this.jetGenericControl7.Tag = "IAxisMoveHome.SpeedReferenceSearch";
            this.jetGenericControl7.UnitWidth = 50;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DR163";
            this.jetGenericControl6.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(386, 116);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 200;
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl6.TabIndex = 15;
            this.jetGenericControl6.Tag = "IAxisMoveHome.Acceleration";
            this.jetGenericControl6.UnitWidth = 50;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR100.0";
            this.jetGenericControl5.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 220);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 330;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 4;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "IAxisMoveHome.IsReferenceSet";
            this.jetGenericControl5.UnitWidth = 0;
            this.jetGenericControl5.ValueWidth = 20;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DR109";
            this.jetGenericControl4.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 120;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 3;
            this.jetGenericControl4.TabStop = false;
            this.jetGenericControl4.Tag = "IAxis.ActualPosition";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DR165";
            this.jetGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(386, 90);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 160;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl3.TabIndex = 14;
            this.jetGenericControl3.Tag = "IAxisMoveHome.Mode";
            this.jetGenericControl3.UnitWidth = 0;
            this.jetGenericControl3.ValueWidth = 190;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DR161";
            this.jetGenericControl2.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(386, 64);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 160;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl2.TabIndex = 13;
            this.jetGenericControl2.Tag = "IAxisMoveHome.SwitchConfig";
            this.jetGenericControl2.UnitWidth = 0;
            this.jetGenericControl2.ValueWidth = 190;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DR160";
            this.jetGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 160;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl1.TabIndex = 12;
            this.jetGenericControl1.Tag = "IAxisMoveHome.Direction";
            this.jetGenericControl1.UnitWidth = 0;
            this.jetGenericControl1.ValueWidth = 190;
            // 
            // AxisSetupMoveHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.jetSlopeState1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.axisPanel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.btnStartReferenceRun);
            this.Controls.Add(this.btnSetReference);
            this.Controls.Add(this.jetGenericControl16);
            this.Controls.Add(this.jetGenericControl15);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "AxisSetupMoveHome";
            this.Size = new System.Drawing.Size(747, 395);
            this.ResumeLayout(false);
        }
    }
}
