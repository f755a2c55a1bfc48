/*
 * A settings page with a bold title and a rounded status box, with a link label laid over the box.
 * After the designer layout is built, the constructor replaces the link's text with a resource
 * string and matches the link's background to the box. Clicks on the link are passed to the base
 * page's handler.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.ShadowAxis
{
    public class AxisSetupMain : MotionSetupPage
    {
        private IContainer components;
        private RoundRectangle boxStatus;
        private ZenriLixLabel zenriLixLabel5;
        private PictureBox picMechanism;
        private PictureBox picStatus;
        private LinkLabel linkStatus;

        public AxisSetupMain() : base()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which creates both controls. It replaces
            // the designer text "<Status>" with resource string 12004.
            linkStatus.Text = MotionResources.Strings.GetString(12004);
            // The link sits inside the box (box 12..262 by 53..93, link starting at 23,65), so
            // copying FillColor makes the two backgrounds match.
            linkStatus.BackColor = boxStatus.FillColor;
        }
        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(sender, e);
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
            this.boxStatus = new RoundRectangle();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.picMechanism = new PictureBox();
            this.picStatus = new PictureBox();
            this.linkStatus = new LinkLabel();
            ((ISupportInitialize)this.picMechanism).BeginInit();
            ((ISupportInitialize)this.picStatus).BeginInit();
            this.SuspendLayout();
            // 
            // boxStatus
            // 
            this.boxStatus.BackColor = SystemColors.Control;
            this.boxStatus.FillColor = Color.SteelBlue;
            this.boxStatus.Location = new Point(12, 53);
            this.boxStatus.Name = "boxStatus";
            this.boxStatus.Radius = 30;
            this.boxStatus.Size = new Size(250, 40);
            this.boxStatus.TabIndex = 42;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = SystemColors.Control;
            this.zenriLixLabel5.DefaultText = "Motion Setup";
            this.zenriLixLabel5.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.zenriLixLabel5.ForeColor = Color.Black;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new Point(12, 12);
            this.zenriLixLabel5.Margin = new Padding(4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new Size(350, 20);
            this.zenriLixLabel5.TabIndex = 38;
            this.zenriLixLabel5.TabStop = false;
            // 
            // picMechanism
            // 
            this.picMechanism.Location = new Point(23, 59);
            this.picMechanism.Name = "picMechanism";
            this.picMechanism.Size = new Size(24, 24);
            this.picMechanism.TabIndex = 47;
            this.picMechanism.TabStop = false;
            this.picMechanism.Visible = false;
            // 
            // picStatus
            // 
            this.picStatus.Location = new Point(26, 61);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new Size(24, 24);
            this.picStatus.TabIndex = 49;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            // 
            // linkStatus
            // 
            this.linkStatus.AutoSize = true;
            this.linkStatus.BackColor = Color.SteelBlue;
            this.linkStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkStatus.LinkColor = SystemColors.ControlLight;
            this.linkStatus.Location = new Point(23, 65);
            this.linkStatus.Name = "linkStatus";
            this.linkStatus.Size = new Size(67, 16);
            this.linkStatus.TabIndex = 53;
            this.linkStatus.TabStop = true;
            this.linkStatus.Tag = "\\Motion Setup\\Status";
            this.linkStatus.Text = "<Status>";
            this.linkStatus.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // AxisSetupMain
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.linkStatus);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.picMechanism);
            this.Controls.Add(this.boxStatus);
            this.Controls.Add(this.zenriLixLabel5);
            this.Name = "AxisSetupMain";
            this.Size = new Size(649, 215);
            ((ISupportInitialize)this.picMechanism).EndInit();
            ((ISupportInitialize)this.picStatus).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
