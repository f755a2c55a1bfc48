/*
 * Builds a fixed setup page holding an error panel above three small value controls, each given a
 * JetID string, all created and placed once when the constructor calls InitializeComponent.
 */
using Solnolia.Motion.Setup.View.WinForms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public class AxisSetupErrors : SetupPage
    {

        private IContainer components;
        private MCErrorPanel jetErrorPanel1;
        private ZenriLixGenericControl jetGenericControl7;
        private ZenriLixGenericControl jetGenericControl6;
        private ZenriLixGenericControl jetGenericControl5;

        public AxisSetupErrors()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the four child controls are configured, then resumes
        /// without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetErrorPanel1 = new MCErrorPanel();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.SuspendLayout();
            this.jetErrorPanel1.BackColor = SystemColors.Control;
            this.jetErrorPanel1.Location = new Point(3, 3);
            this.jetErrorPanel1.MCClassID = 1;
            this.jetErrorPanel1.Name = "jetErrorPanel1";
            this.jetErrorPanel1.Size = new Size(765, 305);
            this.jetErrorPanel1.TabIndex = 0;
            this.jetGenericControl7.JetID = "VIRT.MCAxis.AxisError";
            this.jetGenericControl7.Location = new Point(3, 327);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 75;
            this.jetGenericControl7.Size = new Size(100, 20);
            this.jetGenericControl7.TabIndex = 26;
            this.jetGenericControl7.UnitWidth = 0;
            this.jetGenericControl7.ValueWidth = 20;
            this.jetGenericControl6.JetID = "VIRT.MCAxis.UserError";
            this.jetGenericControl6.Location = new Point(148, 327);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 75;
            this.jetGenericControl6.Size = new Size(100, 20);
            this.jetGenericControl6.TabIndex = 25;
            this.jetGenericControl6.UnitWidth = 0;
            this.jetGenericControl6.ValueWidth = 20;
            this.jetGenericControl5.JetID = "DR100.20";
            this.jetGenericControl5.Location = new Point(296, 327);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 75;
            this.jetGenericControl5.Size = new Size(100, 20);
            this.jetGenericControl5.TabIndex = 24;
            this.jetGenericControl5.Tag = ("DriveDiagnostics.IsWarningPending");
            this.jetGenericControl5.UnitWidth = 0;
            this.jetGenericControl5.ValueWidth = 20;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.jetGenericControl7);
            this.Controls.Add((Control)this.jetGenericControl6);
            this.Controls.Add((Control)this.jetGenericControl5);
            this.Controls.Add((Control)this.jetErrorPanel1);
            this.Name = "AxisSetupErrors";
            this.Size = new System.Drawing.Size(771, 357);
            this.ResumeLayout(false);
        }
    }
}
