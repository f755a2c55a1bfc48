/*
 * Builds a feedforward setup page on top of MotionSetupPage: a drawn diagram of lines, symbols and
 * three generic parameter controls, each bound to a JetID, plus three link labels. The constructor
 * must run InitializeComponent before anything touches the links, because that is where they are
 * created. All three links share LinkClicked, which hands the click to the base page. Dispose
 * releases the components container, then the base.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    #region using

    using System.Windows.Forms;
    using global::Solnolia.Motion.Setup.View.WinForms.ItemControls;

    #endregion

    //*****************************************************************************
    /// <summary>
    /// Represents the feedforward setup page
    /// </summary>
    //*****************************************************************************
    public class AxisSetupFeedforward : MotionSetupPage
    {
        #region --- private variables ----------------------------

        /// <summary>
        /// Stays null here, since InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SymbolLimitation symbolLimitation6;
        private SymbolLine symbolLine3;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private SymbolLimitation symbolLimitation1;
        private SymbolLine symbolLine2;
        private SymbolLimitation symbolLimitation2;
        private SymbolLimitation symbolLimitation5;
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
        private SymbolLine symbolLine4;
        private SymbolLine symbolLine12;
        private SymbolLine symbolLine13;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private SymbolLimitation symbolLimitation4;
        private ColorPanel colorPanel1;
        private LinkLabel linkPositionControl;
        private LinkLabel linkSpeedControl;
        private LinkLabel linkCurrentControl;
        private ZenriLixLabel zenriLixLabel4;

        #endregion


        #region --- construction ---------------------------------

        public AxisSetupFeedforward()
        {
            this.InitializeComponent();
            // Replaces the English text set by the designer with resource strings. These calls
            // would hit null links if they ran before InitializeComponent.
            this.linkPositionControl.Text = MotionResources.Strings.GetString(2132);
            this.linkSpeedControl.Text = MotionResources.Strings.GetString(2131);
            this.linkCurrentControl.Text = MotionResources.Strings.GetString(2137);

        }

        #endregion


        #region --- events ---------------------------------------

        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender tells the base page which link was clicked. Each link carries its own Tag
            // path.
            base.OnLinkClicked(sender, e);
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            // The null check matters because components is never created on this page.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are created and placed. Controls.Add order sets the
        /// z-order, so colorPanel1, added last, is drawn behind every symbol and link.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkCurrentControl = new global::System.Windows.Forms.LinkLabel();
            this.linkSpeedControl = new global::System.Windows.Forms.LinkLabel();
            this.linkPositionControl = new global::System.Windows.Forms.LinkLabel();
            this.symbolLimitation4 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation2 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation1 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.symbolLine13 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine4 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine12 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine10 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine11 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine9 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine8 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine7 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine6 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine5 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLimitation3 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation7 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation8 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation9 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation5 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLine2 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.symbolLine3 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLimitation6 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.SuspendLayout();
            // 
            // linkCurrentControl
            // 
            this.linkCurrentControl.AutoSize = true;
            this.linkCurrentControl.BackColor = global::System.Drawing.Color.Azure;
            this.linkCurrentControl.Location = new global::System.Drawing.Point(557, 393);
            this.linkCurrentControl.Name = "linkCurrentControl";
            this.linkCurrentControl.Size = new global::System.Drawing.Size(116, 13);
            this.linkCurrentControl.TabIndex = 126;
            this.linkCurrentControl.TabStop = true;
            this.linkCurrentControl.Tag = "\\Motion Setup\\Drive\\Control\\Current Torque";
            this.linkCurrentControl.Text = "Current/Torque Control";
            this.linkCurrentControl.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkSpeedControl
            // 
            this.linkSpeedControl.AutoSize = true;
            this.linkSpeedControl.BackColor = global::System.Drawing.Color.Azure;
            this.linkSpeedControl.Location = new global::System.Drawing.Point(357, 393);
            this.linkSpeedControl.Name = "linkSpeedControl";
            this.linkSpeedControl.Size = new global::System.Drawing.Size(74, 13);
            this.linkSpeedControl.TabIndex = 125;
            this.linkSpeedControl.TabStop = true;
            this.linkSpeedControl.Tag = "\\Motion Setup\\Drive\\Control\\Velocity";
            this.linkSpeedControl.Text = "Speed Control";
            this.linkSpeedControl.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkPositionControl
            // 
            this.linkPositionControl.AutoSize = true;
            this.linkPositionControl.BackColor = global::System.Drawing.Color.Azure;
            this.linkPositionControl.Location = new global::System.Drawing.Point(157, 393);
            this.linkPositionControl.Name = "linkPositionControl";
            this.linkPositionControl.Size = new global::System.Drawing.Size(80, 13);
            this.linkPositionControl.TabIndex = 124;
            this.linkPositionControl.TabStop = true;
            this.linkPositionControl.Tag = "\\Motion Setup\\Drive\\Control\\Position";
            this.linkPositionControl.Text = "Position Control";
            this.linkPositionControl.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // symbolLimitation4
            // 
            this.symbolLimitation4.BackColor = global::System.Drawing.Color.Transparent;
            this.symbolLimitation4.JetID = null;
            this.symbolLimitation4.Location = new global::System.Drawing.Point(360, 90);
            this.symbolLimitation4.Name = "symbolLimitation4";
            this.symbolLimitation4.Size = new global::System.Drawing.Size(50, 50);
            this.symbolLimitation4.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation4.TabIndex = 122;
            // 
            // symbolLimitation2
            // 
            this.symbolLimitation2.BackColor = global::System.Drawing.Color.Transparent;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new global::System.Drawing.Point(160, 90);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new global::System.Drawing.Size(50, 50);
            this.symbolLimitation2.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation2.TabIndex = 99;
            // 
            // symbolLimitation1
            // 
            this.symbolLimitation1.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLimitation1.JetID = null;
            this.symbolLimitation1.Location = new global::System.Drawing.Point(24, 59);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new global::System.Drawing.Size(36, 342);
            this.symbolLimitation1.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Box;
            this.symbolLimitation1.TabIndex = 97;
            this.symbolLimitation1.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.BackColor = global::System.Drawing.Color.Azure;
            this.zenriLixGenericControl4.JetID = "DM041004";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new global::System.Drawing.Point(361, 63);
            this.zenriLixGenericControl4.Margin = new global::System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 160;
            this.zenriLixGenericControl4.Size = new global::System.Drawing.Size(270, 20);
            this.zenriLixGenericControl4.TabIndex = 3;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            this.zenriLixGenericControl4.ValueWidth = 60;
            // 
            // symbolLine13
            // 
            this.symbolLine13.ArrowBotRight = true;
            this.symbolLine13.ArrowTopLeft = false;
            this.symbolLine13.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine13.Horizontal = true;
            this.symbolLine13.Location = new global::System.Drawing.Point(502, 350);
            this.symbolLine13.Name = "symbolLine13";
            this.symbolLine13.Size = new global::System.Drawing.Size(54, 10);
            this.symbolLine13.TabIndex = 120;
            this.symbolLine13.TabStop = false;
            this.symbolLine13.Thickness = 2;
            // 
            // symbolLine4
            // 
            this.symbolLine4.ArrowBotRight = true;
            this.symbolLine4.ArrowTopLeft = false;
            this.symbolLine4.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine4.Horizontal = false;
            this.symbolLine4.Location = new global::System.Drawing.Point(483, 114);
            this.symbolLine4.Name = "symbolLine4";
            this.symbolLine4.Size = new global::System.Drawing.Size(10, 232);
            this.symbolLine4.TabIndex = 118;
            this.symbolLine4.TabStop = false;
            this.symbolLine4.Thickness = 2;
            // 
            // symbolLine12
            // 
            this.symbolLine12.ArrowBotRight = false;
            this.symbolLine12.ArrowTopLeft = false;
            this.symbolLine12.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine12.Horizontal = true;
            this.symbolLine12.Location = new global::System.Drawing.Point(216, 110);
            this.symbolLine12.Name = "symbolLine12";
            this.symbolLine12.Size = new global::System.Drawing.Size(271, 10);
            this.symbolLine12.TabIndex = 117;
            this.symbolLine12.TabStop = false;
            this.symbolLine12.Thickness = 2;
            // 
            // symbolLine10
            // 
            this.symbolLine10.ArrowBotRight = true;
            this.symbolLine10.ArrowTopLeft = false;
            this.symbolLine10.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine10.Horizontal = false;
            this.symbolLine10.Location = new global::System.Drawing.Point(280, 234);
            this.symbolLine10.Name = "symbolLine10";
            this.symbolLine10.Size = new global::System.Drawing.Size(10, 110);
            this.symbolLine10.TabIndex = 116;
            this.symbolLine10.TabStop = false;
            this.symbolLine10.Thickness = 2;
            // 
            // symbolLine11
            // 
            this.symbolLine11.ArrowBotRight = false;
            this.symbolLine11.ArrowTopLeft = false;
            this.symbolLine11.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine11.Horizontal = true;
            this.symbolLine11.Location = new global::System.Drawing.Point(216, 230);
            this.symbolLine11.Name = "symbolLine11";
            this.symbolLine11.Size = new global::System.Drawing.Size(68, 10);
            this.symbolLine11.TabIndex = 115;
            this.symbolLine11.TabStop = false;
            this.symbolLine11.Thickness = 2;
            // 
            // symbolLine9
            // 
            this.symbolLine9.ArrowBotRight = true;
            this.symbolLine9.ArrowTopLeft = false;
            this.symbolLine9.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine9.Horizontal = true;
            this.symbolLine9.Location = new global::System.Drawing.Point(618, 350);
            this.symbolLine9.Name = "symbolLine9";
            this.symbolLine9.Size = new global::System.Drawing.Size(81, 10);
            this.symbolLine9.TabIndex = 114;
            this.symbolLine9.TabStop = false;
            this.symbolLine9.Thickness = 2;
            // 
            // symbolLine8
            // 
            this.symbolLine8.ArrowBotRight = true;
            this.symbolLine8.ArrowTopLeft = false;
            this.symbolLine8.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine8.Horizontal = true;
            this.symbolLine8.Location = new global::System.Drawing.Point(300, 350);
            this.symbolLine8.Name = "symbolLine8";
            this.symbolLine8.Size = new global::System.Drawing.Size(56, 10);
            this.symbolLine8.TabIndex = 113;
            this.symbolLine8.TabStop = false;
            this.symbolLine8.Thickness = 2;
            // 
            // symbolLine7
            // 
            this.symbolLine7.ArrowBotRight = true;
            this.symbolLine7.ArrowTopLeft = false;
            this.symbolLine7.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine7.Horizontal = true;
            this.symbolLine7.Location = new global::System.Drawing.Point(216, 350);
            this.symbolLine7.Name = "symbolLine7";
            this.symbolLine7.Size = new global::System.Drawing.Size(56, 10);
            this.symbolLine7.TabIndex = 112;
            this.symbolLine7.TabStop = false;
            this.symbolLine7.Thickness = 2;
            // 
            // symbolLine6
            // 
            this.symbolLine6.ArrowBotRight = true;
            this.symbolLine6.ArrowTopLeft = false;
            this.symbolLine6.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine6.Horizontal = true;
            this.symbolLine6.Location = new global::System.Drawing.Point(50, 350);
            this.symbolLine6.Name = "symbolLine6";
            this.symbolLine6.Size = new global::System.Drawing.Size(108, 10);
            this.symbolLine6.TabIndex = 111;
            this.symbolLine6.TabStop = false;
            this.symbolLine6.Thickness = 2;
            // 
            // symbolLine5
            // 
            this.symbolLine5.ArrowBotRight = true;
            this.symbolLine5.ArrowTopLeft = false;
            this.symbolLine5.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine5.Horizontal = true;
            this.symbolLine5.Location = new global::System.Drawing.Point(415, 350);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new global::System.Drawing.Size(58, 10);
            this.symbolLine5.TabIndex = 110;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 2;
            // 
            // symbolLimitation3
            // 
            this.symbolLimitation3.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new global::System.Drawing.Point(275, 347);
            this.symbolLimitation3.Name = "symbolLimitation3";
            this.symbolLimitation3.Size = new global::System.Drawing.Size(20, 20);
            this.symbolLimitation3.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation3.TabIndex = 109;
            this.symbolLimitation3.TabStop = false;
            // 
            // symbolLimitation7
            // 
            this.symbolLimitation7.BackColor = global::System.Drawing.Color.Transparent;
            this.symbolLimitation7.JetID = null;
            this.symbolLimitation7.Location = new global::System.Drawing.Point(160, 330);
            this.symbolLimitation7.Name = "symbolLimitation7";
            this.symbolLimitation7.Size = new global::System.Drawing.Size(50, 50);
            this.symbolLimitation7.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation7.TabIndex = 105;
            // 
            // symbolLimitation8
            // 
            this.symbolLimitation8.BackColor = global::System.Drawing.Color.Transparent;
            this.symbolLimitation8.JetID = null;
            this.symbolLimitation8.Location = new global::System.Drawing.Point(560, 330);
            this.symbolLimitation8.Name = "symbolLimitation8";
            this.symbolLimitation8.Size = new global::System.Drawing.Size(50, 50);
            this.symbolLimitation8.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation8.TabIndex = 104;
            // 
            // symbolLimitation9
            // 
            this.symbolLimitation9.BackColor = global::System.Drawing.Color.Transparent;
            this.symbolLimitation9.JetID = null;
            this.symbolLimitation9.Location = new global::System.Drawing.Point(360, 330);
            this.symbolLimitation9.Name = "symbolLimitation9";
            this.symbolLimitation9.Size = new global::System.Drawing.Size(50, 50);
            this.symbolLimitation9.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation9.TabIndex = 103;
            // 
            // symbolLimitation5
            // 
            this.symbolLimitation5.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLimitation5.JetID = null;
            this.symbolLimitation5.Location = new global::System.Drawing.Point(478, 348);
            this.symbolLimitation5.Name = "symbolLimitation5";
            this.symbolLimitation5.Size = new global::System.Drawing.Size(20, 20);
            this.symbolLimitation5.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation5.TabIndex = 102;
            this.symbolLimitation5.TabStop = false;
            // 
            // symbolLine2
            // 
            this.symbolLine2.ArrowBotRight = true;
            this.symbolLine2.ArrowTopLeft = false;
            this.symbolLine2.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new global::System.Drawing.Point(50, 230);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new global::System.Drawing.Size(108, 10);
            this.symbolLine2.TabIndex = 98;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.BackColor = global::System.Drawing.Color.Azure;
            this.zenriLixGenericControl1.JetID = "DM040901";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new global::System.Drawing.Point(70, 180);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new global::System.Drawing.Size(270, 28);
            this.zenriLixGenericControl1.TabIndex = 2;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 30;
            this.zenriLixGenericControl1.ValueWidth = 60;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.BackColor = global::System.Drawing.Color.Azure;
            this.zenriLixGenericControl2.JetID = "DM040902";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new global::System.Drawing.Point(70, 59);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new global::System.Drawing.Size(270, 28);
            this.zenriLixGenericControl2.TabIndex = 1;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 30;
            this.zenriLixGenericControl2.ValueWidth = 60;
            // 
            // symbolLine3
            // 
            this.symbolLine3.ArrowBotRight = true;
            this.symbolLine3.ArrowTopLeft = false;
            this.symbolLine3.BackColor = global::System.Drawing.Color.Azure;
            this.symbolLine3.Horizontal = true;
            this.symbolLine3.Location = new global::System.Drawing.Point(50, 110);
            this.symbolLine3.Name = "symbolLine3";
            this.symbolLine3.Size = new global::System.Drawing.Size(108, 10);
            this.symbolLine3.TabIndex = 65;
            this.symbolLine3.TabStop = false;
            this.symbolLine3.Thickness = 2;
            // 
            // symbolLimitation6
            // 
            this.symbolLimitation6.BackColor = global::System.Drawing.Color.Transparent;
            this.symbolLimitation6.JetID = null;
            this.symbolLimitation6.Location = new global::System.Drawing.Point(160, 210);
            this.symbolLimitation6.Name = "symbolLimitation6";
            this.symbolLimitation6.Size = new global::System.Drawing.Size(50, 50);
            this.symbolLimitation6.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation6.TabIndex = 8;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = global::System.Drawing.Color.Azure;
            this.colorPanel1.Location = new global::System.Drawing.Point(12, 40);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new global::System.Drawing.Size(720, 380);
            this.colorPanel1.TabIndex = 123;
            this.colorPanel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = global::System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 10160;
            this.zenriLixLabel4.Location = new global::System.Drawing.Point(12, 18);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new global::System.Drawing.Size(720, 16);
            this.zenriLixLabel4.TabIndex = 127;
            this.zenriLixLabel4.TabStop = false;
            // 
            // AxisSetupFeedforward
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.symbolLine11);
            this.Controls.Add(this.symbolLimitation4);
            this.Controls.Add(this.symbolLine12);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.linkCurrentControl);
            this.Controls.Add(this.linkSpeedControl);
            this.Controls.Add(this.linkPositionControl);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.symbolLine13);
            this.Controls.Add(this.symbolLine4);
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
            this.Controls.Add(this.symbolLimitation5);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.symbolLine3);
            this.Controls.Add(this.symbolLimitation6);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupFeedforward";
            this.Size = new global::System.Drawing.Size(747, 452);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
