/*
 * Builds a landing page of four rounded SteelBlue boxes, each with a bold link label on top. The
 * link texts are localized in the constructor, and every link's Tag holds a path under "\Motion
 * Setup". All four links share one handler, which passes the click on to the base page. The four
 * picture boxes are created hidden.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Motion.Properties;

using static Solnolia.Motion.MotionResources;

using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public class AxisSetupMain : MotionSetupPage
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picManualOperations;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxManualOperations;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxStatus;
        private ZenriLixLabel zenriLixLabel5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxMechanism;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxDrive;
        private System.Windows.Forms.PictureBox picMechanism;
        private System.Windows.Forms.PictureBox picDrive;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel linkMechanism;
        private System.Windows.Forms.LinkLabel linkDrive;
        private System.Windows.Forms.LinkLabel linkManualOperations;
        private System.Windows.Forms.LinkLabel linkStatus;

        #endregion Fields

        #region Constructors

        public AxisSetupMain()
        {
            this.InitializeComponent();

            linkMechanism.Text = Strings.GetString(StringLNG.LNG_10090);
            linkDrive.Text = Strings.GetString(StringLNG.LNG_10080);
            linkManualOperations.Text = Strings.GetString(StringLNG.LNG_11000);
            linkStatus.Text = Strings.GetString(StringLNG.LNG_12004);

            // Each link's background is copied from its box's fill colour, so the label blends
            // into the rounded box drawn behind it.
            linkMechanism.BackColor = boxMechanism.FillColor;
            linkDrive.BackColor = boxDrive.FillColor;
            linkManualOperations.BackColor = boxManualOperations.FillColor;
            linkStatus.BackColor = boxStatus.FillColor;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Passing the sender lets the base method tell which of the four links was clicked.
        /// </summary>
        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OnLinkClicked(sender, e);
        }

        /// <summary>
        /// The components container is never assigned in this class, so only the base disposal does
        /// work here.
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
        /// The links are added to Controls before the boxes, which puts them in front of the boxes
        /// in the z-order so they stay visible and clickable.
        /// </summary>
        private void InitializeComponent()
        {
            this.picManualOperations = new System.Windows.Forms.PictureBox();
            this.boxManualOperations = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.boxStatus = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.boxMechanism = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.boxDrive = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.picMechanism = new System.Windows.Forms.PictureBox();
            this.picDrive = new System.Windows.Forms.PictureBox();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.linkMechanism = new System.Windows.Forms.LinkLabel();
            this.linkDrive = new System.Windows.Forms.LinkLabel();
            this.linkManualOperations = new System.Windows.Forms.LinkLabel();
            this.linkStatus = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picManualOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMechanism)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // picManualOperations
            // 
            this.picManualOperations.Location = new System.Drawing.Point(398, 60);
            this.picManualOperations.Name = "picManualOperations";
            this.picManualOperations.Size = new System.Drawing.Size(24, 24);
            this.picManualOperations.TabIndex = 45;
            this.picManualOperations.TabStop = false;
            this.picManualOperations.Visible = false;
            // 
            // boxManualOperations
            // 
            this.boxManualOperations.BackColor = System.Drawing.SystemColors.Control;
            this.boxManualOperations.FillColor = System.Drawing.Color.SteelBlue;
            this.boxManualOperations.Location = new System.Drawing.Point(384, 53);
            this.boxManualOperations.Name = "boxManualOperations";
            this.boxManualOperations.Radius = 30;
            this.boxManualOperations.Size = new System.Drawing.Size(250, 40);
            this.boxManualOperations.TabIndex = 39;
            // 
            // boxStatus
            // 
            this.boxStatus.BackColor = System.Drawing.SystemColors.Control;
            this.boxStatus.FillColor = System.Drawing.Color.SteelBlue;
            this.boxStatus.Location = new System.Drawing.Point(384, 156);
            this.boxStatus.Name = "boxStatus";
            this.boxStatus.Radius = 30;
            this.boxStatus.Size = new System.Drawing.Size(250, 40);
            this.boxStatus.TabIndex = 42;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixLabel5.DefaultText = "Motion Setup";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixLabel5.TabIndex = 38;
            this.zenriLixLabel5.TabStop = false;
            // 
            // boxMechanism
            // 
            this.boxMechanism.BackColor = System.Drawing.SystemColors.Control;
            this.boxMechanism.FillColor = System.Drawing.Color.SteelBlue;
            this.boxMechanism.Location = new System.Drawing.Point(12, 53);
            this.boxMechanism.Name = "boxMechanism";
            this.boxMechanism.Radius = 30;
            this.boxMechanism.Size = new System.Drawing.Size(250, 40);
            this.boxMechanism.TabIndex = 34;
            // 
            // boxDrive
            // 
            this.boxDrive.BackColor = System.Drawing.SystemColors.Control;
            this.boxDrive.FillColor = System.Drawing.Color.SteelBlue;
            this.boxDrive.Location = new System.Drawing.Point(12, 156);
            this.boxDrive.Name = "boxDrive";
            this.boxDrive.Radius = 30;
            this.boxDrive.Size = new System.Drawing.Size(250, 40);
            this.boxDrive.TabIndex = 37;
            // 
            // picMechanism
            // 
            this.picMechanism.Location = new System.Drawing.Point(23, 60);
            this.picMechanism.Name = "picMechanism";
            this.picMechanism.Size = new System.Drawing.Size(24, 24);
            this.picMechanism.TabIndex = 47;
            this.picMechanism.TabStop = false;
            this.picMechanism.Visible = false;
            // 
            // picDrive
            // 
            this.picDrive.Image = global::Solnolia.Motion.Properties.Resources.Drive;
            this.picDrive.Location = new System.Drawing.Point(23, 164);
            this.picDrive.Name = "picDrive";
            this.picDrive.Size = new System.Drawing.Size(24, 24);
            this.picDrive.TabIndex = 48;
            this.picDrive.TabStop = false;
            this.picDrive.Visible = false;
            // 
            // picStatus
            // 
            this.picStatus.Location = new System.Drawing.Point(398, 164);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(24, 24);
            this.picStatus.TabIndex = 49;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            // 
            // linkMechanism
            // 
            this.linkMechanism.AutoSize = true;
            this.linkMechanism.BackColor = System.Drawing.Color.SteelBlue;
            this.linkMechanism.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkMechanism.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkMechanism.Location = new System.Drawing.Point(20, 64);
            this.linkMechanism.Name = "linkMechanism";
            this.linkMechanism.Size = new System.Drawing.Size(102, 16);
            this.linkMechanism.TabIndex = 50;
            this.linkMechanism.TabStop = true;
            this.linkMechanism.Tag = "\\Motion Setup\\Mechanism";
            this.linkMechanism.Text = "<Mechanism>";
            this.linkMechanism.LinkClicked += LinkClicked;
            // 
            // linkDrive
            // 
            this.linkDrive.AutoSize = true;
            this.linkDrive.BackColor = System.Drawing.Color.SteelBlue;
            this.linkDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkDrive.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkDrive.Location = new System.Drawing.Point(20, 168);
            this.linkDrive.Name = "linkDrive";
            this.linkDrive.Size = new System.Drawing.Size(61, 16);
            this.linkDrive.TabIndex = 51;
            this.linkDrive.TabStop = true;
            this.linkDrive.Tag = "\\Motion Setup\\Drive";
            this.linkDrive.Text = "<Drive>";
            this.linkDrive.LinkClicked += LinkClicked;
            // 
            // linkManualOperations
            // 
            this.linkManualOperations.AutoSize = true;
            this.linkManualOperations.BackColor = System.Drawing.Color.SteelBlue;
            this.linkManualOperations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkManualOperations.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkManualOperations.Location = new System.Drawing.Point(395, 64);
            this.linkManualOperations.Name = "linkManualOperations";
            this.linkManualOperations.Size = new System.Drawing.Size(154, 16);
            this.linkManualOperations.TabIndex = 52;
            this.linkManualOperations.TabStop = true;
            this.linkManualOperations.Tag = "\\Motion Setup\\Manual Operation";
            this.linkManualOperations.Text = "<Manual Operations>";
            this.linkManualOperations.LinkClicked += LinkClicked;
            // 
            // linkStatus
            // 
            this.linkStatus.AutoSize = true;
            this.linkStatus.BackColor = System.Drawing.Color.SteelBlue;
            this.linkStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkStatus.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkStatus.Location = new System.Drawing.Point(395, 168);
            this.linkStatus.Name = "linkStatus";
            this.linkStatus.Size = new System.Drawing.Size(67, 16);
            this.linkStatus.TabIndex = 53;
            this.linkStatus.TabStop = true;
            this.linkStatus.Tag = "\\Motion Setup\\Status";
            this.linkStatus.Text = "<Status>";
            this.linkStatus.LinkClicked += LinkClicked;
            // 
            // AxisSetupMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkStatus);
            this.Controls.Add(this.linkManualOperations);
            this.Controls.Add(this.linkDrive);
            this.Controls.Add(this.linkMechanism);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.picDrive);
            this.Controls.Add(this.picMechanism);
            this.Controls.Add(this.picManualOperations);
            this.Controls.Add(this.boxManualOperations);
            this.Controls.Add(this.boxStatus);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.boxMechanism);
            this.Controls.Add(this.boxDrive);
            this.Name = "AxisSetupMain";
            this.Size = new System.Drawing.Size(649, 215);
            ((System.ComponentModel.ISupportInitialize)(this.picManualOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMechanism)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion Methods
    }
}
