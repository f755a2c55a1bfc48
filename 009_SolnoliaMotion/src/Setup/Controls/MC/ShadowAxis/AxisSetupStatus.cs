/*
 * A read-only status page with two headed columns. The left column has an axis animation panel set
 * to MC_JM2xx with switches off, above two bound fields. The right column shows one version field.
 * None of its controls is a tab stop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.ShadowAxis
{
    /// <summary>
    /// Unlike the other two pages, this one derives directly from SetupPage rather than
    /// MotionSetupPage.
    /// </summary>
    public class AxisSetupStatus : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        private IContainer components;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl22;
        private ZenriLixLabel zenriLixLabel4;
        private JetAxisAnimation axisPanel1;
        private ZenriLixGenericControl jetMC019208;
        private ZenriLixGenericControl jetDataSource;

        public AxisSetupStatus() : base()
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
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl22 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.axisPanel1 = new JetAxisAnimation();
            this.jetMC019208 = new ZenriLixGenericControl();
            this.jetDataSource = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel3.DefaultText = "Software";
            this.zenriLixLabel3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new Point(386, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            this.zenriLixLabel3.TabStop = false;
            // 
            // zenriLixGenericControl22
            // 
            this.zenriLixGenericControl22.JetID = "VIRT.MC.Version";
            this.zenriLixGenericControl22.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl22.Location = new Point(386, 38);
            this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
            this.zenriLixGenericControl22.NameWidth = 230;
            this.zenriLixGenericControl22.Size = new Size(350, 20);
            this.zenriLixGenericControl22.TabIndex = 89;
            this.zenriLixGenericControl22.TabStop = false;
            this.zenriLixGenericControl22.UnitWidth = 0;
            this.zenriLixGenericControl22.ValueWidth = 120;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel4.DefaultText = "Mechanik / Last";
            this.zenriLixLabel4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 8507;
            this.zenriLixLabel4.Location = new Point(13, 12);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new Size(350, 16);
            this.zenriLixLabel4.TabIndex = 94;
            this.zenriLixLabel4.TabStop = false;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = AxisCategory.MC_JM2xx;
            this.axisPanel1.Location = new Point(13, 38);
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new Size(350, 120);
            this.axisPanel1.SwitchesSupported = false;
            this.axisPanel1.TabIndex = 90;
            this.axisPanel1.TabStop = false;
            // 
            // jetMC019208
            // 
            this.jetMC019208.JetID = "MC019208";
            this.jetMC019208.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetMC019208.Location = new Point(13, 168);
            this.jetMC019208.Name = "jetMC019208";
            this.jetMC019208.NameWidth = 140;
            this.jetMC019208.Size = new Size(350, 20);
            this.jetMC019208.TabIndex = 91;
            this.jetMC019208.TabStop = false;
            this.jetMC019208.Tag = "";
            this.jetMC019208.UnitWidth = 50;
            this.jetMC019208.ValueWidth = 160;
            // 
            // jetDataSource
            // 
            this.jetDataSource.JetID = "VIRT.MCShadowAxis.DataSource";
            this.jetDataSource.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.jetDataSource.Location = new Point(13, 194);
            this.jetDataSource.Name = "jetDataSource";
            this.jetDataSource.NameWidth = 140;
            this.jetDataSource.Size = new Size(350, 20);
            this.jetDataSource.TabIndex = 96;
            this.jetDataSource.TabStop = false;
            this.jetDataSource.Tag = "";
            this.jetDataSource.UnitWidth = 50;
            this.jetDataSource.ValueWidth = 160;
            // 
            // AxisSetupStatus
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.jetDataSource);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.axisPanel1);
            this.Controls.Add(this.jetMC019208);
            this.Controls.Add(this.zenriLixGenericControl22);
            this.Controls.Add(this.zenriLixLabel3);
            this.Name = "AxisSetupStatus";
            this.Size = new Size(749, 235);
            this.ResumeLayout(false);
        }
    }
}
