/*
 * Builds a fixed WinForms setup page of bus status items, each control identified by a JetID
 * string. The items are split into three groups, each with a header label: Bus Info, Bus Sync
 * State and Bus Statistics. The constructor only builds the layout, and there is no other runtime
 * logic.
 */
using Solnolia.Controls.Setup;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Bus status signals setup page.
    /// </summary>
    public class AxisSetupBusStatus : SetupPage
    {
        /// <summary>
        /// Nothing in this class assigns this container, so it stays null and the Dispose guard
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        /// <summary>
        /// Its name and value columns are 330 and 20 wide instead of 180 and 170, but both splits
        /// add up to 350.
        /// </summary>
        private ZenriLixGenericControl zenriLixGenericControl25;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;

        /// <summary>
        /// Basic constuctor
        /// </summary>
        public AxisSetupBusStatus()
        {
            // Every control field stays null until this call.
            InitializeComponent();
        }

        /// <summary>
        /// Dispose the controle
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not the container exists, so the base control can dispose the
            // controls in its Controls collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two columns, at x=18 and x=579. Items in a group sit 40 pixels apart: 58, 98,
        /// 138 and 178 on the left. Bus Statistics starts lower, with its header at 185 and items
        /// from 218.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixGenericControl25 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl25
            // 
            this.zenriLixGenericControl25.JetID = "DM010006.0";
            this.zenriLixGenericControl25.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl25.Location = new System.Drawing.Point(579, 58);
            this.zenriLixGenericControl25.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl25.Name = "zenriLixGenericControl25";
            this.zenriLixGenericControl25.NameWidth = 330;
            this.zenriLixGenericControl25.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl25.TabIndex = 134;
            this.zenriLixGenericControl25.UnitWidth = 0;
            this.zenriLixGenericControl25.ValueWidth = 20;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DM010005";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(18, 178);
            this.zenriLixGenericControl6.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl6.TabIndex = 96;
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 170;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "DM010004";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(18, 138);
            this.zenriLixGenericControl5.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 180;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl5.TabIndex = 95;
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 170;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "DM010003";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(18, 98);
            this.zenriLixGenericControl12.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 180;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl12.TabIndex = 58;
            this.zenriLixGenericControl12.UnitWidth = 0;
            this.zenriLixGenericControl12.ValueWidth = 170;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "DM010002";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(18, 58);
            this.zenriLixGenericControl13.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 180;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl13.TabIndex = 57;
            this.zenriLixGenericControl13.UnitWidth = 0;
            this.zenriLixGenericControl13.ValueWidth = 170;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "*** Bus Info";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(18, 18);
            this.zenriLixLabel3.Margin = new System.Windows.Forms.Padding(8);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(525, 25);
            this.zenriLixLabel3.TabIndex = 56;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DM010007";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(579, 98);
            this.zenriLixGenericControl14.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 180;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl14.TabIndex = 136;
            this.zenriLixGenericControl14.UnitWidth = 0;
            this.zenriLixGenericControl14.ValueWidth = 170;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "*** Bus Sync State";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(579, 18);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(8);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(525, 25);
            this.zenriLixLabel1.TabIndex = 135;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM010009";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(579, 258);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl1.TabIndex = 137;
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 170;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DM010008";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(579, 218);
            this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl2.TabIndex = 138;
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 170;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "*** Bus Statistics";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new System.Drawing.Point(579, 185);
            this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding(8);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(525, 25);
            this.zenriLixLabel2.TabIndex = 139;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DM010010";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(579, 298);
            this.zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl3.TabIndex = 140;
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 170;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM010011";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.WithUnit;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(579, 338);
            this.zenriLixGenericControl4.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(525, 31);
            this.zenriLixGenericControl4.TabIndex = 141;
            this.zenriLixGenericControl4.UnitWidth = 0;
            this.zenriLixGenericControl4.ValueWidth = 170;
            // 
            // AxisSetupBusStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl25);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixLabel3);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AxisSetupBusStatus";
            this.Size = new System.Drawing.Size(1124, 645);
            this.ResumeLayout(false);

        }
    }
}
