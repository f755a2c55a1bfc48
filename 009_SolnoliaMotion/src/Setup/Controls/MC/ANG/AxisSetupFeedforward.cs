/*
 * Builds a setup page showing a fixed block diagram on a coloured panel. The diagram is made of a
 * box, a circle, linear-curve symbols and arrow lines, and the page has one parameter field bound
 * by JetID and a header label chosen by LabelNo. The constructor builds the layout first and then
 * sets the captions of three link labels from MotionResources. Each link label's Tag holds a setup
 * path, and all three send their clicks through LinkClicked to the base page's OnLinkClicked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using ZenriLix;

namespace Solnolia.Motion.Setup.Controls.MC.ANG
{
    /// <summary>
    /// Control for Setup page feed forward
    /// </summary>
    public class AxisSetupFeedforward : MotionSetupPage
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Diagram symbols; every SymbolLimitation on this page gets a null JetID.
        /// </summary>
        private SymbolLimitation symbolLimitation6;
        /// <summary>
        /// The only control here with a non-null JetID.
        /// </summary>
        private ZenriLixGenericControl zenriLixGenericControl1;
        private SymbolLimitation symbolLimitation1;
        private SymbolLine symbolLine2;
        private SymbolLimitation symbolLimitation7;
        private SymbolLimitation symbolLimitation8;
        private SymbolLimitation symbolLimitation9;
        private SymbolLimitation symbolLimitation3;
        private SymbolLine symbolLine5;
        private SymbolLine symbolLine6;
        private SymbolLine symbolLine7;
        private SymbolLine symbolLine8;
        private SymbolLine symbolLine9;
        private SymbolLine symbolLine10;
        private SymbolLine symbolLine11;
        /// <summary>
        /// Added last to Controls, so it sits at the back of the z-order with the diagram drawn on
        /// top of it.
        /// </summary>
        private ColorPanel colorPanel1;
        private LinkLabel linkPositionControl;
        private LinkLabel linkSpeedControl;
        private LinkLabel linkCurrentControl;
        private ZenriLixLabel zenriLixLabel4;

        /// <summary>
        /// Constructor for AxisSetupFeedforward
        /// </summary>
        public AxisSetupFeedforward()
        {
            // Must run first, because it creates the link labels that the next lines write to.
            this.InitializeComponent();

            // Replaces the designer captions with resource strings picked by the number passed to
            // GetString.
            this.linkPositionControl.Text = MotionResources.Strings.GetString(2132);
            this.linkSpeedControl.Text = MotionResources.Strings.GetString(2131);
            this.linkCurrentControl.Text = MotionResources.Strings.GetString(2137);
        }

        /// <summary>
        /// Shared by all three link labels; the sender, whose Tag holds the setup path, is passed
        /// on unchanged.
        /// </summary>
        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OnLinkClicked(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips, and base.Dispose
            // still disposes the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkCurrentControl = new System.Windows.Forms.LinkLabel();
            this.linkSpeedControl = new System.Windows.Forms.LinkLabel();
            this.linkPositionControl = new System.Windows.Forms.LinkLabel();
            this.symbolLimitation1 = new SymbolLimitation();
            this.symbolLine10 = new SymbolLine();
            this.symbolLine11 = new SymbolLine();
            this.symbolLine9 = new SymbolLine();
            this.symbolLine8 = new SymbolLine();
            this.symbolLine7 = new SymbolLine();
            this.symbolLine6 = new SymbolLine();
            this.symbolLine5 = new SymbolLine();
            this.symbolLimitation3 = new SymbolLimitation();
            this.symbolLimitation7 = new SymbolLimitation();
            this.symbolLimitation8 = new SymbolLimitation();
            this.symbolLimitation9 = new SymbolLimitation();
            this.symbolLine2 = new SymbolLine();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.symbolLimitation6 = new SymbolLimitation();
            this.colorPanel1 = new ColorPanel();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // linkCurrentControl
            // 
            this.linkCurrentControl.AutoSize = true;
            this.linkCurrentControl.BackColor = System.Drawing.Color.Azure;
            this.linkCurrentControl.Location = new System.Drawing.Point(485, 279);
            this.linkCurrentControl.Name = "linkCurrentControl";
            this.linkCurrentControl.Size = new System.Drawing.Size(116, 13);
            this.linkCurrentControl.TabIndex = 126;
            this.linkCurrentControl.TabStop = true;
            this.linkCurrentControl.Tag = "\\Motion Setup\\Drive\\Control\\Current Torque";
            this.linkCurrentControl.Text = "Current/Torque Control";
            this.linkCurrentControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkSpeedControl
            // 
            this.linkSpeedControl.AutoSize = true;
            this.linkSpeedControl.BackColor = System.Drawing.Color.Azure;
            this.linkSpeedControl.Location = new System.Drawing.Point(357, 279);
            this.linkSpeedControl.Name = "linkSpeedControl";
            this.linkSpeedControl.Size = new System.Drawing.Size(74, 13);
            this.linkSpeedControl.TabIndex = 125;
            this.linkSpeedControl.TabStop = true;
            this.linkSpeedControl.Tag = "\\Motion Setup\\Drive\\Control\\Velocity";
            this.linkSpeedControl.Text = "Speed Control";
            this.linkSpeedControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkPositionControl
            // 
            this.linkPositionControl.AutoSize = true;
            this.linkPositionControl.BackColor = System.Drawing.Color.Azure;
            this.linkPositionControl.Location = new System.Drawing.Point(157, 279);
            this.linkPositionControl.Name = "linkPositionControl";
            this.linkPositionControl.Size = new System.Drawing.Size(80, 13);
            this.linkPositionControl.TabIndex = 124;
            this.linkPositionControl.TabStop = true;
            this.linkPositionControl.Tag = "\\Motion Setup\\Drive\\Control\\Position";
            this.linkPositionControl.Text = "Position Control";
            this.linkPositionControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // symbolLimitation1
            // 
            this.symbolLimitation1.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation1.JetID = null;
            this.symbolLimitation1.Location = new System.Drawing.Point(24, 66);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new System.Drawing.Size(36, 221);
            this.symbolLimitation1.Symbol = SymbolLimitation.SymbolType.Box;
            this.symbolLimitation1.TabIndex = 97;
            this.symbolLimitation1.TabStop = false;
            // 
            // symbolLine10
            // 
            this.symbolLine10.ArrowBotRight = true;
            this.symbolLine10.ArrowTopLeft = false;
            this.symbolLine10.BackColor = System.Drawing.Color.Azure;
            this.symbolLine10.Horizontal = false;
            this.symbolLine10.Location = new System.Drawing.Point(280, 120);
            this.symbolLine10.Name = "symbolLine10";
            this.symbolLine10.Size = new System.Drawing.Size(10, 110);
            this.symbolLine10.TabIndex = 116;
            this.symbolLine10.TabStop = false;
            this.symbolLine10.Thickness = 2F;
            // 
            // symbolLine11
            // 
            this.symbolLine11.ArrowBotRight = false;
            this.symbolLine11.ArrowTopLeft = false;
            this.symbolLine11.BackColor = System.Drawing.Color.Azure;
            this.symbolLine11.Horizontal = true;
            this.symbolLine11.Location = new System.Drawing.Point(216, 116);
            this.symbolLine11.Name = "symbolLine11";
            this.symbolLine11.Size = new System.Drawing.Size(68, 10);
            this.symbolLine11.TabIndex = 115;
            this.symbolLine11.TabStop = false;
            this.symbolLine11.Thickness = 2F;
            // 
            // symbolLine9
            // 
            this.symbolLine9.ArrowBotRight = true;
            this.symbolLine9.ArrowTopLeft = false;
            this.symbolLine9.BackColor = System.Drawing.Color.Azure;
            this.symbolLine9.Horizontal = true;
            this.symbolLine9.Location = new System.Drawing.Point(546, 236);
            this.symbolLine9.Name = "symbolLine9";
            this.symbolLine9.Size = new System.Drawing.Size(81, 10);
            this.symbolLine9.TabIndex = 114;
            this.symbolLine9.TabStop = false;
            this.symbolLine9.Thickness = 2F;
            // 
            // symbolLine8
            // 
            this.symbolLine8.ArrowBotRight = true;
            this.symbolLine8.ArrowTopLeft = false;
            this.symbolLine8.BackColor = System.Drawing.Color.Azure;
            this.symbolLine8.Horizontal = true;
            this.symbolLine8.Location = new System.Drawing.Point(300, 236);
            this.symbolLine8.Name = "symbolLine8";
            this.symbolLine8.Size = new System.Drawing.Size(56, 10);
            this.symbolLine8.TabIndex = 113;
            this.symbolLine8.TabStop = false;
            this.symbolLine8.Thickness = 2F;
            // 
            // symbolLine7
            // 
            this.symbolLine7.ArrowBotRight = true;
            this.symbolLine7.ArrowTopLeft = false;
            this.symbolLine7.BackColor = System.Drawing.Color.Azure;
            this.symbolLine7.Horizontal = true;
            this.symbolLine7.Location = new System.Drawing.Point(216, 236);
            this.symbolLine7.Name = "symbolLine7";
            this.symbolLine7.Size = new System.Drawing.Size(56, 10);
            this.symbolLine7.TabIndex = 112;
            this.symbolLine7.TabStop = false;
            this.symbolLine7.Thickness = 2F;
            // 
            // symbolLine6
            // 
            this.symbolLine6.ArrowBotRight = true;
            this.symbolLine6.ArrowTopLeft = false;
            this.symbolLine6.BackColor = System.Drawing.Color.Azure;
            this.symbolLine6.Horizontal = true;
            this.symbolLine6.Location = new System.Drawing.Point(50, 236);
            this.symbolLine6.Name = "symbolLine6";
            this.symbolLine6.Size = new System.Drawing.Size(108, 10);
            this.symbolLine6.TabIndex = 111;
            this.symbolLine6.TabStop = false;
            this.symbolLine6.Thickness = 2F;
            // 
            // symbolLine5
            // 
            this.symbolLine5.ArrowBotRight = true;
            this.symbolLine5.ArrowTopLeft = false;
            this.symbolLine5.BackColor = System.Drawing.Color.Azure;
            this.symbolLine5.Horizontal = true;
            this.symbolLine5.Location = new System.Drawing.Point(415, 236);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new System.Drawing.Size(58, 10);
            this.symbolLine5.TabIndex = 110;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 2F;
            // 
            // symbolLimitation3
            // 
            this.symbolLimitation3.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new System.Drawing.Point(275, 233);
            this.symbolLimitation3.Name = "symbolLimitation3";
            this.symbolLimitation3.Size = new System.Drawing.Size(20, 20);
            this.symbolLimitation3.Symbol = SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation3.TabIndex = 109;
            this.symbolLimitation3.TabStop = false;
            // 
            // symbolLimitation7
            // 
            this.symbolLimitation7.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation7.JetID = null;
            this.symbolLimitation7.Location = new System.Drawing.Point(160, 216);
            this.symbolLimitation7.Name = "symbolLimitation7";
            this.symbolLimitation7.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation7.Symbol = SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation7.TabIndex = 105;
            // 
            // symbolLimitation8
            // 
            this.symbolLimitation8.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation8.JetID = null;
            this.symbolLimitation8.Location = new System.Drawing.Point(488, 216);
            this.symbolLimitation8.Name = "symbolLimitation8";
            this.symbolLimitation8.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation8.Symbol = SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation8.TabIndex = 104;
            // 
            // symbolLimitation9
            // 
            this.symbolLimitation9.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation9.JetID = null;
            this.symbolLimitation9.Location = new System.Drawing.Point(360, 216);
            this.symbolLimitation9.Name = "symbolLimitation9";
            this.symbolLimitation9.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation9.Symbol = SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation9.TabIndex = 103;
            // 
            // symbolLine2
            // 
            this.symbolLine2.ArrowBotRight = true;
            this.symbolLine2.ArrowTopLeft = false;
            this.symbolLine2.BackColor = System.Drawing.Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new System.Drawing.Point(50, 116);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new System.Drawing.Size(108, 10);
            this.symbolLine2.TabIndex = 98;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2F;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl1.JetID = "DM040901";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(70, 66);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(270, 28);
            this.zenriLixGenericControl1.TabIndex = 2;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 30;
            this.zenriLixGenericControl1.ValueWidth = 60;
            // 
            // symbolLimitation6
            // 
            this.symbolLimitation6.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation6.JetID = null;
            this.symbolLimitation6.Location = new System.Drawing.Point(160, 96);
            this.symbolLimitation6.Name = "symbolLimitation6";
            this.symbolLimitation6.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation6.Symbol = SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation6.TabIndex = 8;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = System.Drawing.Color.Azure;
            this.colorPanel1.Location = new System.Drawing.Point(12, 40);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new System.Drawing.Size(720, 266);
            this.colorPanel1.TabIndex = 123;
            this.colorPanel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 10160;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 18);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(720, 16);
            this.zenriLixLabel4.TabIndex = 127;
            this.zenriLixLabel4.TabStop = false;
            // 
            // AxisSetupFeedforward
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.symbolLine11);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.linkCurrentControl);
            this.Controls.Add(this.linkSpeedControl);
            this.Controls.Add(this.linkPositionControl);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.symbolLine10);
            this.Controls.Add(this.symbolLine9);
            this.Controls.Add(this.symbolLine8);
            this.Controls.Add(this.symbolLine7);
            this.Controls.Add(this.symbolLine6);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLimitation3);
            this.Controls.Add(this.symbolLimitation7);
            this.Controls.Add(this.symbolLimitation8);
            this.Controls.Add(this.symbolLimitation9);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.symbolLimitation6);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupFeedforward";
            this.Size = new System.Drawing.Size(747, 327);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
