/*
 * Builds a fixed two-column setup page of section header labels and generic item controls, each
 * control bound to a data item by its JetID string. The constructor runs InitializeComponent,
 * which creates every child, sets its position, widths and tab order, then adds them all to the
 * page. Left-column items sit at x=12 and right-column items at x=386.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Controls.Setup;
using Solnolia.Motion;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupBusNodeStatus :
        SetupPage
    {
        private System.ComponentModel.IContainer components;

        private ZenriLixLabel zenriLixLabel3;

        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixGenericControl zenriLixGenericControl15;
        private ZenriLixGenericControl zenriLixGenericControl17;
        private ZenriLixGenericControl zenriLixGenericControl18;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl19;
        private ZenriLixLabel zenriLixLabel5;

        public AxisSetupBusNodeStatus()
        {
            // Every control field stays null until this call returns.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Children are added between SuspendLayout and ResumeLayout, so the page lays out once
        /// after all are placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl19 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.SuspendLayout();
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "*** Profile";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM020002";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 179);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 170;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 91;
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DM020003";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 205);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 92;
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 170;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM020005";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 235);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 94;
            this.zenriLixGenericControl4.UnitWidth = 0;
            this.zenriLixGenericControl4.ValueWidth = 170;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "DM020009";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 170;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 2;
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DM020008";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 170;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 1;
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "*** Bus Node Statistics (Read)";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 97;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "*** Bus Node Info";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 157);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 108;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DM020007";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 111;
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 170;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DM020006";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 110;
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 170;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "DM020010";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(386, 90);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 170;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 114;
            this.zenriLixGenericControl12.TabStop = false;
            this.zenriLixGenericControl12.UnitWidth = 50;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "DM020011";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(386, 116);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 170;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 3;
            this.zenriLixGenericControl13.UnitWidth = 50;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DM020015";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(386, 261);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 170;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 6;
            this.zenriLixGenericControl14.UnitWidth = 50;
            // 
            // zenriLixGenericControl15
            // 
            this.zenriLixGenericControl15.JetID = "DM020014";
            this.zenriLixGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl15.Location = new System.Drawing.Point(386, 235);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.NameWidth = 170;
            this.zenriLixGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl15.TabIndex = 120;
            this.zenriLixGenericControl15.TabStop = false;
            this.zenriLixGenericControl15.UnitWidth = 50;
            // 
            // zenriLixGenericControl17
            // 
            this.zenriLixGenericControl17.JetID = "DM020013";
            this.zenriLixGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl17.Location = new System.Drawing.Point(386, 209);
            this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
            this.zenriLixGenericControl17.NameWidth = 170;
            this.zenriLixGenericControl17.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl17.TabIndex = 5;
            this.zenriLixGenericControl17.UnitWidth = 50;
            // 
            // zenriLixGenericControl18
            // 
            this.zenriLixGenericControl18.JetID = "DM020012";
            this.zenriLixGenericControl18.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl18.Location = new System.Drawing.Point(386, 183);
            this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
            this.zenriLixGenericControl18.NameWidth = 170;
            this.zenriLixGenericControl18.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl18.TabIndex = 4;
            this.zenriLixGenericControl18.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "*** Bus Node Statistics (Write)";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 157);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 116;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "CO101804";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(12, 91);
            this.zenriLixGenericControl5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 180;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 122;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 170;
            // 
            // zenriLixGenericControl19
            // 
            this.zenriLixGenericControl19.JetID = "MC.CycleTime";
            this.zenriLixGenericControl19.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.DoubleWidthContentMode;
            this.zenriLixGenericControl19.Location = new System.Drawing.Point(12, 319);
            this.zenriLixGenericControl19.Name = "zenriLixGenericControl19";
            this.zenriLixGenericControl19.NameWidth = 170;
            this.zenriLixGenericControl19.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl19.TabIndex = 123;
            this.zenriLixGenericControl19.UnitWidth = 50;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "*** MC Settings";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 297);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 124;
            // 
            // AxisSetupBusNodeStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl19);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl15);
            this.Controls.Add(this.zenriLixGenericControl17);
            this.Controls.Add(this.zenriLixGenericControl18);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel3);
            this.Name = "AxisSetupBusNodeStatus";
            this.Size = new System.Drawing.Size(749, 360);
            this.ResumeLayout(false);

        }
    }
}
