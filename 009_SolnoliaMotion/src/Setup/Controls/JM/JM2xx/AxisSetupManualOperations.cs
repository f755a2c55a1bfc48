/*
 * A setup page with a bold heading and four bold links, each on a rounded steel-blue rectangle.
 * The constructor replaces the links' placeholder texts with strings from MotionResources, and
 * every link click is passed to the base page's OnLinkClicked. The four small picture boxes are
 * created hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
	public class AxisSetupManualOperations : MotionSetupPage
	{
        private System.ComponentModel.IContainer components;
		private PictureBox picPointToPoint;
		private RoundRectangle roundRectangle4;
		private RoundRectangle roundRectangle5;
		private ZenriLixLabel zenriLixLabel5;
		private RoundRectangle roundRectangle1;
		private RoundRectangle roundRectangle2;
		private PictureBox picCommOffset;
		private PictureBox picReferencing;
		private PictureBox picReversing;
		private LinkLabel linkCommutation;
		private LinkLabel linkReferencing;
		private LinkLabel linkPointToPoint;
		private LinkLabel linkReversing;

		public AxisSetupManualOperations()
        {
			// Must run first, because the link fields are only created inside InitializeComponent.
			InitializeComponent();

            linkCommutation.Text = MotionResources.Strings.GetString(8600);
            linkReferencing.Text = MotionResources.Strings.GetString(10050);
            linkPointToPoint.Text = MotionResources.Strings.GetString(11001);
            linkReversing.Text = MotionResources.Strings.GetString(11002);
		}

		/// <summary>
		/// Shared by all four links through their LinkClicked events and adds nothing of its own.
		/// </summary>
		private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
			base.OnLinkClicked(sender, e);
        }

        /// <summary>
        /// Entfernt alle verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose call, not from a finalizer, while
            // base.Dispose runs in both cases.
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
            this.picPointToPoint = new System.Windows.Forms.PictureBox();
            this.roundRectangle4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.roundRectangle1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.picCommOffset = new System.Windows.Forms.PictureBox();
            this.picReferencing = new System.Windows.Forms.PictureBox();
            this.picReversing = new System.Windows.Forms.PictureBox();
            this.linkCommutation = new System.Windows.Forms.LinkLabel();
            this.linkReferencing = new System.Windows.Forms.LinkLabel();
            this.linkPointToPoint = new System.Windows.Forms.LinkLabel();
            this.linkReversing = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picPointToPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCommOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReferencing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversing)).BeginInit();
            this.SuspendLayout();
            // 
            // picPointToPoint
            // 
            this.picPointToPoint.Location = new System.Drawing.Point(398, 60);
            this.picPointToPoint.Name = "picPointToPoint";
            this.picPointToPoint.Size = new System.Drawing.Size(24, 24);
            this.picPointToPoint.TabIndex = 45;
            this.picPointToPoint.TabStop = false;
            this.picPointToPoint.Visible = false;
            // 
            // roundRectangle4
            // 
            this.roundRectangle4.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle4.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle4.Location = new System.Drawing.Point(384, 53);
            this.roundRectangle4.Name = "roundRectangle4";
            this.roundRectangle4.Radius = 30;
            this.roundRectangle4.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle4.TabIndex = 39;
            // 
            // roundRectangle5
            // 
            this.roundRectangle5.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle5.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle5.Location = new System.Drawing.Point(384, 156);
            this.roundRectangle5.Name = "roundRectangle5";
            this.roundRectangle5.Radius = 30;
            this.roundRectangle5.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle5.TabIndex = 42;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixLabel5.DefaultText = "Bremse";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
            this.zenriLixLabel5.LabelNo = 11000;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixLabel5.TabIndex = 38;
            this.zenriLixLabel5.TabStop = false;
            // 
            // roundRectangle1
            // 
            this.roundRectangle1.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle1.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle1.Location = new System.Drawing.Point(12, 53);
            this.roundRectangle1.Name = "roundRectangle1";
            this.roundRectangle1.Radius = 30;
            this.roundRectangle1.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle1.TabIndex = 34;
            // 
            // roundRectangle2
            // 
            this.roundRectangle2.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle2.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle2.Location = new System.Drawing.Point(12, 156);
            this.roundRectangle2.Name = "roundRectangle2";
            this.roundRectangle2.Radius = 30;
            this.roundRectangle2.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle2.TabIndex = 37;
            // 
            // picCommOffset
            // 
            this.picCommOffset.Location = new System.Drawing.Point(23, 60);
            this.picCommOffset.Name = "picCommOffset";
            this.picCommOffset.Size = new System.Drawing.Size(24, 24);
            this.picCommOffset.TabIndex = 47;
            this.picCommOffset.TabStop = false;
            this.picCommOffset.Visible = false;
            // 
            // picReferencing
            // 
            this.picReferencing.Location = new System.Drawing.Point(23, 164);
            this.picReferencing.Name = "picReferencing";
            this.picReferencing.Size = new System.Drawing.Size(24, 24);
            this.picReferencing.TabIndex = 48;
            this.picReferencing.TabStop = false;
            this.picReferencing.Visible = false;
            // 
            // picReversing
            // 
            this.picReversing.Location = new System.Drawing.Point(398, 164);
            this.picReversing.Name = "picReversing";
            this.picReversing.Size = new System.Drawing.Size(24, 24);
            this.picReversing.TabIndex = 49;
            this.picReversing.TabStop = false;
            this.picReversing.Visible = false;
            // 
            // linkCommutation
            // 
            this.linkCommutation.AutoSize = true;
            this.linkCommutation.BackColor = System.Drawing.Color.SteelBlue;
            this.linkCommutation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkCommutation.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkCommutation.Location = new System.Drawing.Point(23, 64);
            this.linkCommutation.Name = "linkCommutation";
            this.linkCommutation.Size = new System.Drawing.Size(179, 16);
            this.linkCommutation.TabIndex = 51;
            this.linkCommutation.TabStop = true;
            this.linkCommutation.Tag = "\\Motion Setup\\Manual Operation\\Commutation";
            this.linkCommutation.Text = "<MeasuringCommOffset>";
            this.linkCommutation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkReferencing
            // 
            this.linkReferencing.AutoSize = true;
            this.linkReferencing.BackColor = System.Drawing.Color.SteelBlue;
            this.linkReferencing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkReferencing.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkReferencing.Location = new System.Drawing.Point(23, 168);
            this.linkReferencing.Name = "linkReferencing";
            this.linkReferencing.Size = new System.Drawing.Size(108, 16);
            this.linkReferencing.TabIndex = 52;
            this.linkReferencing.TabStop = true;
            this.linkReferencing.Tag = "\\Motion Setup\\Manual Operation\\Referencing";
            this.linkReferencing.Text = "<Referencing>";
            this.linkReferencing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkPointToPoint
            // 
            this.linkPointToPoint.AutoSize = true;
            this.linkPointToPoint.BackColor = System.Drawing.Color.SteelBlue;
            this.linkPointToPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkPointToPoint.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkPointToPoint.Location = new System.Drawing.Point(399, 64);
            this.linkPointToPoint.Name = "linkPointToPoint";
            this.linkPointToPoint.Size = new System.Drawing.Size(113, 16);
            this.linkPointToPoint.TabIndex = 53;
            this.linkPointToPoint.TabStop = true;
            this.linkPointToPoint.Tag = "\\Motion Setup\\Manual Operation\\Point to Point";
            this.linkPointToPoint.Text = "<PointToPoint>";
            this.linkPointToPoint.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkReversing
            // 
            this.linkReversing.AutoSize = true;
            this.linkReversing.BackColor = System.Drawing.Color.SteelBlue;
            this.linkReversing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkReversing.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkReversing.Location = new System.Drawing.Point(399, 168);
            this.linkReversing.Name = "linkReversing";
            this.linkReversing.Size = new System.Drawing.Size(95, 16);
            this.linkReversing.TabIndex = 54;
            this.linkReversing.TabStop = true;
            this.linkReversing.Tag = "\\Motion Setup\\Manual Operation\\Reversing";
            this.linkReversing.Text = "<Reversing>";
            this.linkReversing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // AxisSetupManualOperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkReversing);
            this.Controls.Add(this.linkPointToPoint);
            this.Controls.Add(this.linkReferencing);
            this.Controls.Add(this.linkCommutation);
            this.Controls.Add(this.picReversing);
            this.Controls.Add(this.picReferencing);
            this.Controls.Add(this.picCommOffset);
            this.Controls.Add(this.picPointToPoint);
            this.Controls.Add(this.roundRectangle4);
            this.Controls.Add(this.roundRectangle5);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.roundRectangle1);
            this.Controls.Add(this.roundRectangle2);
            this.Name = "AxisSetupManualOperations";
            this.Size = new System.Drawing.Size(648, 216);
            ((System.ComponentModel.ISupportInitialize)(this.picPointToPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCommOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReferencing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
    }
}
