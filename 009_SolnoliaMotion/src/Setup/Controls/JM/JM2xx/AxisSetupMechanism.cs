/*
 * A setup page with three headed groups of generic parameter controls, each bound to a data item
 * by its JetID, and a message label followed by a feedback link at the bottom. The label and the
 * link sit docked left inside an auto-sized panel. The constructor loads both texts from
 * MotionResources and then places the link right after the label. Clicks on the link reach the
 * OnLinkClicked override, which only calls the base implementation.
 */
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
	public class AxisSetupMechanism : MotionSetupPage
	{
        private System.ComponentModel.IContainer components;
		private ZenriLixGenericControl jetGenericControl12;
		private ZenriLixGenericControl jetGenericControl13;
		private ZenriLixGenericControl jetGenericControl14;
		private ZenriLixLabel zenriLixLabel2;
		private ZenriLixLabel zenriLixLabel4;
		private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private Label lblMessage;
        private LinkLabel linkFeedback;
        private Panel panel1;

		public AxisSetupMechanism()
        {
			InitializeComponent();

            lblMessage.Text = MotionResources.Strings.GetString(6100);
            linkFeedback.Text = MotionResources.Strings.GetString(10060);
            // This runs after the new text is assigned, so it uses the label's width for that
            // text. The link overlaps the label by 2 pixels: a label at X 0 with width 40 puts the
            // link at X 38, and Y is kept.
            linkFeedback.Location = new Point(lblMessage.Location.X + lblMessage.Width - 2, linkFeedback.Location.Y);
        }


        /// <summary>
        /// Attached to linkFeedback.LinkClicked in InitializeComponent.
        /// </summary>
        protected override void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(sender, e);
        }

        /// <summary>
        /// Entfernt alle verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.linkFeedback = new System.Windows.Forms.LinkLabel();
            this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(40, 13);
            this.lblMessage.TabIndex = 14;
            this.lblMessage.Text = "<Text>";
            // 
            // linkFeedback
            // 
            this.linkFeedback.AutoSize = true;
            this.linkFeedback.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkFeedback.Location = new System.Drawing.Point(40, 0);
            this.linkFeedback.Name = "linkFeedback";
            this.linkFeedback.Size = new System.Drawing.Size(55, 13);
            this.linkFeedback.TabIndex = 15;
            this.linkFeedback.TabStop = true;
            this.linkFeedback.Tag = "\\Motion Setup\\Drive\\Feedback";
            this.linkFeedback.Text = "Feedback";
            this.linkFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "DR100.15";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(556, 38);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 160;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl10.TabIndex = 9;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 20;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DR100.14";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(556, 64);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 160;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl9.TabIndex = 11;
            this.zenriLixGenericControl9.TabStop = false;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 20;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DR100.16";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 144;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl8.TabIndex = 10;
            this.zenriLixGenericControl8.TabStop = false;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 20;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DR100.1";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 144;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl1.TabIndex = 8;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 20;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.AutoSize = true;
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = null;
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 2536;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 7;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.AutoSize = true;
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Schnellhalt";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 49085;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 142);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 5;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR549";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 168);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 6;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.AutoSize = true;
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Mechanik / Last";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 7017;
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 1;
            this.zenriLixLabel2.TabStop = false;
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "DR181";
            this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(12, 90);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 180;
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl14.TabIndex = 4;
            this.jetGenericControl14.Tag = "IAxisConfiguration.MaxJerk";
            this.jetGenericControl14.UnitWidth = 50;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR180";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(12, 64);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 180;
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl13.TabIndex = 3;
            this.jetGenericControl13.Tag = "IAxisConfiguration.MaxAcceleration";
            this.jetGenericControl13.UnitWidth = 50;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR184";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 180;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl12.TabIndex = 2;
            this.jetGenericControl12.Tag = "IAxisConfiguration.MaxSpeed";
            this.jetGenericControl12.UnitWidth = 50;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.linkFeedback);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Location = new System.Drawing.Point(12, 237);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(102, 19);
            this.panel1.TabIndex = 16;
            // 
            // AxisSetupMechanism
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Name = "AxisSetupMechanism";
            this.Size = new System.Drawing.Size(747, 275);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
