/*
 * Status page derived from SetupPage. The left column has a header, an axis animation set to
 * MC_JM2xx without switch support, and an MC019208 field. The right column has a "Software" header
 * and a version field.
 */
using System;
using System.ComponentModel;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using ZenriLix;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xxExternalAxis
{
    public class AxisSetupStatus : SetupPage
    {
        private System.ComponentModel.IContainer components = null;

        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl22;
        private ZenriLixLabel zenriLixLabel4;
        private JetAxisAnimation axisPanel1;
        private ZenriLixGenericControl jetMC019208;

        public AxisSetupStatus() : base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns start at x 13 and x 386 and are each 350 wide, which leaves a 23-pixel gap
        /// between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl22 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.axisPanel1 = new JetAxisAnimation();
            this.jetMC019208 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel3.DefaultText = "Software";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            this.zenriLixLabel3.TabStop = false;
            // 
            // zenriLixGenericControl22
            // 
            this.zenriLixGenericControl22.JetID = "VIRT.MC.Version";
            this.zenriLixGenericControl22.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl22.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
            this.zenriLixGenericControl22.NameWidth = 230;
            this.zenriLixGenericControl22.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl22.TabIndex = 89;
            this.zenriLixGenericControl22.TabStop = false;
            this.zenriLixGenericControl22.UnitWidth = 0;
            this.zenriLixGenericControl22.ValueWidth = 120;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel4.DefaultText = "Mechanik / Last";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 11001;
            this.zenriLixLabel4.Location = new System.Drawing.Point(13, 12);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 94;
            this.zenriLixLabel4.TabStop = false;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = AxisCategory.MC_JM2xx;
            this.axisPanel1.Location = new System.Drawing.Point(13, 38);
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new System.Drawing.Size(350, 120);
            this.axisPanel1.SwitchesSupported = false;
            this.axisPanel1.TabIndex = 90;
            this.axisPanel1.TabStop = false;
            // 
            // jetMC019208
            // 
            this.jetMC019208.JetID = "MC019208";
            this.jetMC019208.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019208.Location = new System.Drawing.Point(13, 168);
            this.jetMC019208.Name = "jetMC019208";
            this.jetMC019208.NameWidth = 200;
            this.jetMC019208.Size = new System.Drawing.Size(350, 20);
            this.jetMC019208.TabIndex = 91;
            this.jetMC019208.TabStop = false;
            this.jetMC019208.Tag = "";
            this.jetMC019208.UnitWidth = 50;
            // 
            // AxisSetupStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.axisPanel1);
            this.Controls.Add(this.jetMC019208);
            this.Controls.Add(this.zenriLixGenericControl22);
            this.Controls.Add(this.zenriLixLabel3);
            this.Name = "AxisSetupStatus";
            this.Size = new System.Drawing.Size(749, 437);
            this.ResumeLayout(false);
        }
    }
}
