/*
 * Lays out one column of parameter fields for an external-axis mechanism page, under a header
 * label with a German DefaultText. The nine generic controls are each bound by JetID, and three of
 * them also carry a Tag naming an IAxisFeedback member.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using ZenriLix;
using System.Diagnostics.CodeAnalysis;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xxExternalAxis
{
    public class AxisSetupMechanism : MotionSetupPage
    {
        private System.ComponentModel.IContainer components = null;

        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        /// <summary>
        /// The fields named jetGenericControl have the same type as the zenriLix ones and are bound
        /// by JetID in the same way.
        /// </summary>
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl4;

        public AxisSetupMechanism() : base()
        {
            // All control fields stay null until this runs.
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
        /// Fields stack at x 12, and TabIndex 70 to 78 follows their y order: 35, 61, 113, 139 and
        /// so on to 292.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel5.DefaultText = "*** Verfahrbereich und Übersetzungen";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 7019;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 13);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 69;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "VIRT.MCAxis.TravelRange";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 191);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 175;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 75;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 75;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DR117";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 61);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 175;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 71;
            this.zenriLixGenericControl2.Tag = "IAxisFeedback.Resolution";
            this.zenriLixGenericControl2.UnitWidth = 75;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR577";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 35);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 120;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl3.TabIndex = 70;
            this.zenriLixGenericControl3.Tag = "IAxisFeedback.EncoderType";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 230;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "MC013005";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(12, 243);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 175;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 77;
            this.jetGenericControl9.Tag = "";
            this.jetGenericControl9.UnitWidth = 75;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "MC013006";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(12, 217);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 175;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 76;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 75;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "MC013002";
            this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(12, 165);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 175;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 74;
            this.jetGenericControl4.Tag = "";
            this.jetGenericControl4.UnitWidth = 75;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC013004";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 139);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 175;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl3.TabIndex = 73;
            this.jetGenericControl3.Tag = "";
            this.jetGenericControl3.UnitWidth = 75;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "MC013003";
            this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(12, 113);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 175;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 72;
            this.jetGenericControl2.Tag = "";
            this.jetGenericControl2.UnitWidth = 75;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR540.5";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 292);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 175;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl4.TabIndex = 78;
            this.zenriLixGenericControl4.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl4.UnitWidth = 75;
            // 
            // AxisSetupMechanism
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.zenriLixLabel5);
            this.Name = "AxisSetupMechanism";
            this.Size = new System.Drawing.Size(790, 334);
            this.ResumeLayout(false);
        }
    }
}
