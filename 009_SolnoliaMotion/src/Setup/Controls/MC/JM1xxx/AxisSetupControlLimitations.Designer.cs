
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupControlLimitations
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            this.jetGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.symbolLimitation1 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation2 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation6 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.linkPositionControl = new System.Windows.Forms.LinkLabel();
            this.symbolLimitation4 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.linkSpeedControl = new System.Windows.Forms.LinkLabel();
            this.symbolLine1 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine5 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLimitation5 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.linkCurrentControl = new System.Windows.Forms.LinkLabel();
            this.symbolLine3 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine4 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine6 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine7 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine8 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine9 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine10 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine16 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine17 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLimitation8 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation3 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLine23 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine24 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine28 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine29 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine30 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine31 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine32 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine33 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLimitation10 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation11 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.symbolLine34 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
            this.symbolLine11 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine2 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.SuspendLayout();
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.BackColor = System.Drawing.Color.Azure;
            this.jetGenericControl14.JetID = "DM040502";
            this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(12, 142);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 60;
            this.jetGenericControl14.Size = new System.Drawing.Size(170, 30);
            this.jetGenericControl14.TabIndex = 3;
            this.jetGenericControl14.TabStop = false;
            this.jetGenericControl14.Tag = "";
            this.jetGenericControl14.UnitWidth = 40;
            this.jetGenericControl14.ValueWidth = 70;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.BackColor = System.Drawing.Color.Azure;
            this.jetGenericControl13.JetID = "DM040501";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.jetGenericControl13.Location = new System.Drawing.Point(171, 91);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 210;
            this.jetGenericControl13.Size = new System.Drawing.Size(210, 42);
            this.jetGenericControl13.TabIndex = 2;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 140;
            this.jetGenericControl13.ValueWidth = 70;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.BackColor = System.Drawing.Color.Azure;
            this.jetGenericControl12.JetID = "DM041108";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.jetGenericControl12.Location = new System.Drawing.Point(70, 38);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 140;
            this.jetGenericControl12.Size = new System.Drawing.Size(140, 42);
            this.jetGenericControl12.TabIndex = 1;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 70;
            this.jetGenericControl12.ValueWidth = 70;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl4.JetID = "DM040503";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(171, 193);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 200;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(150, 42);
            this.zenriLixGenericControl4.TabIndex = 4;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            this.zenriLixGenericControl4.ValueWidth = 70;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "*** Maximalwerte";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 2136;
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(766, 16);
            this.zenriLixLabel2.TabIndex = 33;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl5.JetID = "MC013503";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(26, 371);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 120;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(230, 49);
            this.zenriLixGenericControl5.TabIndex = 5;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 30;
            this.zenriLixGenericControl5.ValueWidth = 80;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl7.JetID = "DM040506";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(341, 371);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 270;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(280, 49);
            this.zenriLixGenericControl7.TabIndex = 10;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 190;
            this.zenriLixGenericControl7.ValueWidth = 80;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl8.JetID = "DM040302";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(652, 141);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 120;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(120, 42);
            this.zenriLixGenericControl8.TabIndex = 11;
            this.zenriLixGenericControl8.TabStop = false;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 30;
            this.zenriLixGenericControl8.ValueWidth = 70;
            // 
            // symbolLimitation1
            // 
            this.symbolLimitation1.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation1.JetID = null;
            this.symbolLimitation1.Location = new System.Drawing.Point(104, 102);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new System.Drawing.Size(15, 16);
            this.symbolLimitation1.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.EllipseMultiply;
            this.symbolLimitation1.TabIndex = 129;
            // 
            // symbolLimitation2
            // 
            this.symbolLimitation2.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new System.Drawing.Point(169, 276);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new System.Drawing.Size(53, 62);
            this.symbolLimitation2.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Limitation;
            this.symbolLimitation2.TabIndex = 130;
            // 
            // symbolLimitation6
            // 
            this.symbolLimitation6.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation6.JetID = null;
            this.symbolLimitation6.Location = new System.Drawing.Point(26, 280);
            this.symbolLimitation6.Name = "symbolLimitation6";
            this.symbolLimitation6.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation6.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation6.TabIndex = 131;
            // 
            // linkPositionControl
            // 
            this.linkPositionControl.BackColor = System.Drawing.Color.Azure;
            this.linkPositionControl.Location = new System.Drawing.Point(16, 246);
            this.linkPositionControl.Name = "linkPositionControl";
            this.linkPositionControl.Size = new System.Drawing.Size(80, 31);
            this.linkPositionControl.TabIndex = 132;
            this.linkPositionControl.TabStop = true;
            this.linkPositionControl.Tag = "\\Motion Setup\\Drive\\Control\\Position";
            this.linkPositionControl.Text = "Position Control";
            this.linkPositionControl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkPositionControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // symbolLimitation4
            // 
            this.symbolLimitation4.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation4.JetID = null;
            this.symbolLimitation4.Location = new System.Drawing.Point(337, 280);
            this.symbolLimitation4.Name = "symbolLimitation4";
            this.symbolLimitation4.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation4.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation4.TabIndex = 133;
            // 
            // linkSpeedControl
            // 
            this.linkSpeedControl.BackColor = System.Drawing.Color.Azure;
            this.linkSpeedControl.Location = new System.Drawing.Point(324, 246);
            this.linkSpeedControl.Name = "linkSpeedControl";
            this.linkSpeedControl.Size = new System.Drawing.Size(74, 31);
            this.linkSpeedControl.TabIndex = 134;
            this.linkSpeedControl.TabStop = true;
            this.linkSpeedControl.Tag = "\\Motion Setup\\Drive\\Control\\Velocity";
            this.linkSpeedControl.Text = "Speed Control";
            this.linkSpeedControl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkSpeedControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // symbolLine1
            // 
            this.symbolLine1.ArrowBotRight = true;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = System.Drawing.Color.Azure;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new System.Drawing.Point(82, 302);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new System.Drawing.Size(250, 10);
            this.symbolLine1.TabIndex = 135;
            this.symbolLine1.TabStop = false;
            this.symbolLine1.Thickness = 1F;
            // 
            // symbolLine5
            // 
            this.symbolLine5.ArrowBotRight = true;
            this.symbolLine5.ArrowTopLeft = false;
            this.symbolLine5.BackColor = System.Drawing.Color.Azure;
            this.symbolLine5.Horizontal = false;
            this.symbolLine5.Location = new System.Drawing.Point(49, 334);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new System.Drawing.Size(10, 34);
            this.symbolLine5.TabIndex = 136;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 1F;
            // 
            // symbolLimitation5
            // 
            this.symbolLimitation5.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation5.JetID = null;
            this.symbolLimitation5.Location = new System.Drawing.Point(652, 280);
            this.symbolLimitation5.Name = "symbolLimitation5";
            this.symbolLimitation5.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation5.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation5.TabIndex = 138;
            // 
            // linkCurrentControl
            // 
            this.linkCurrentControl.AutoSize = true;
            this.linkCurrentControl.BackColor = System.Drawing.Color.Azure;
            this.linkCurrentControl.Location = new System.Drawing.Point(610, 264);
            this.linkCurrentControl.Name = "linkCurrentControl";
            this.linkCurrentControl.Size = new System.Drawing.Size(116, 13);
            this.linkCurrentControl.TabIndex = 139;
            this.linkCurrentControl.TabStop = true;
            this.linkCurrentControl.Tag = "\\Motion Setup\\Drive\\Control\\Current Torque";
            this.linkCurrentControl.Text = "Current/Torque Control";
            // 
            // symbolLine3
            // 
            this.symbolLine3.ArrowBotRight = true;
            this.symbolLine3.ArrowTopLeft = false;
            this.symbolLine3.BackColor = System.Drawing.Color.Azure;
            this.symbolLine3.Horizontal = false;
            this.symbolLine3.Location = new System.Drawing.Point(358, 334);
            this.symbolLine3.Name = "symbolLine3";
            this.symbolLine3.Size = new System.Drawing.Size(10, 34);
            this.symbolLine3.TabIndex = 140;
            this.symbolLine3.TabStop = false;
            this.symbolLine3.Thickness = 1F;
            // 
            // symbolLine4
            // 
            this.symbolLine4.ArrowBotRight = true;
            this.symbolLine4.ArrowTopLeft = false;
            this.symbolLine4.BackColor = System.Drawing.Color.Azure;
            this.symbolLine4.Horizontal = false;
            this.symbolLine4.Location = new System.Drawing.Point(106, 77);
            this.symbolLine4.Name = "symbolLine4";
            this.symbolLine4.Size = new System.Drawing.Size(10, 24);
            this.symbolLine4.TabIndex = 141;
            this.symbolLine4.TabStop = false;
            this.symbolLine4.Thickness = 1F;
            // 
            // symbolLine6
            // 
            this.symbolLine6.ArrowBotRight = true;
            this.symbolLine6.ArrowTopLeft = false;
            this.symbolLine6.BackColor = System.Drawing.Color.Azure;
            this.symbolLine6.Horizontal = false;
            this.symbolLine6.Location = new System.Drawing.Point(106, 120);
            this.symbolLine6.Name = "symbolLine6";
            this.symbolLine6.Size = new System.Drawing.Size(10, 22);
            this.symbolLine6.TabIndex = 142;
            this.symbolLine6.TabStop = false;
            this.symbolLine6.Thickness = 1F;
            // 
            // symbolLine7
            // 
            this.symbolLine7.ArrowBotRight = false;
            this.symbolLine7.ArrowTopLeft = false;
            this.symbolLine7.BackColor = System.Drawing.Color.Azure;
            this.symbolLine7.Horizontal = false;
            this.symbolLine7.Location = new System.Drawing.Point(106, 160);
            this.symbolLine7.Name = "symbolLine7";
            this.symbolLine7.Size = new System.Drawing.Size(10, 191);
            this.symbolLine7.TabIndex = 144;
            this.symbolLine7.TabStop = false;
            this.symbolLine7.Thickness = 1F;
            // 
            // symbolLine8
            // 
            this.symbolLine8.ArrowBotRight = false;
            this.symbolLine8.ArrowTopLeft = true;
            this.symbolLine8.BackColor = System.Drawing.Color.Azure;
            this.symbolLine8.Horizontal = true;
            this.symbolLine8.Location = new System.Drawing.Point(120, 105);
            this.symbolLine8.Name = "symbolLine8";
            this.symbolLine8.Size = new System.Drawing.Size(50, 10);
            this.symbolLine8.TabIndex = 145;
            this.symbolLine8.TabStop = false;
            this.symbolLine8.Thickness = 1F;
            // 
            // symbolLine9
            // 
            this.symbolLine9.ArrowBotRight = false;
            this.symbolLine9.ArrowTopLeft = false;
            this.symbolLine9.BackColor = System.Drawing.Color.Azure;
            this.symbolLine9.Horizontal = true;
            this.symbolLine9.Location = new System.Drawing.Point(112, 346);
            this.symbolLine9.Name = "symbolLine9";
            this.symbolLine9.Size = new System.Drawing.Size(82, 10);
            this.symbolLine9.TabIndex = 146;
            this.symbolLine9.TabStop = false;
            this.symbolLine9.Thickness = 1F;
            // 
            // symbolLine10
            // 
            this.symbolLine10.ArrowBotRight = false;
            this.symbolLine10.ArrowTopLeft = true;
            this.symbolLine10.BackColor = System.Drawing.Color.Azure;
            this.symbolLine10.Horizontal = false;
            this.symbolLine10.Location = new System.Drawing.Point(188, 323);
            this.symbolLine10.Name = "symbolLine10";
            this.symbolLine10.Size = new System.Drawing.Size(10, 28);
            this.symbolLine10.TabIndex = 147;
            this.symbolLine10.TabStop = false;
            this.symbolLine10.Thickness = 1F;
            // 
            // symbolLine16
            // 
            this.symbolLine16.ArrowBotRight = false;
            this.symbolLine16.ArrowTopLeft = false;
            this.symbolLine16.BackColor = System.Drawing.Color.Azure;
            this.symbolLine16.Horizontal = true;
            this.symbolLine16.Location = new System.Drawing.Point(112, 267);
            this.symbolLine16.Name = "symbolLine16";
            this.symbolLine16.Size = new System.Drawing.Size(81, 10);
            this.symbolLine16.TabIndex = 158;
            this.symbolLine16.TabStop = false;
            this.symbolLine16.Thickness = 1F;
            // 
            // symbolLine17
            // 
            this.symbolLine17.ArrowBotRight = true;
            this.symbolLine17.ArrowTopLeft = false;
            this.symbolLine17.BackColor = System.Drawing.Color.Azure;
            this.symbolLine17.Horizontal = false;
            this.symbolLine17.Location = new System.Drawing.Point(188, 272);
            this.symbolLine17.Name = "symbolLine17";
            this.symbolLine17.Size = new System.Drawing.Size(10, 25);
            this.symbolLine17.TabIndex = 159;
            this.symbolLine17.TabStop = false;
            this.symbolLine17.Thickness = 1F;
            // 
            // symbolLimitation8
            // 
            this.symbolLimitation8.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation8.JetID = null;
            this.symbolLimitation8.Location = new System.Drawing.Point(104, 207);
            this.symbolLimitation8.Name = "symbolLimitation8";
            this.symbolLimitation8.Size = new System.Drawing.Size(15, 16);
            this.symbolLimitation8.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.EllipseMultiply;
            this.symbolLimitation8.TabIndex = 160;
            // 
            // symbolLimitation3
            // 
            this.symbolLimitation3.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new System.Drawing.Point(418, 204);
            this.symbolLimitation3.Name = "symbolLimitation3";
            this.symbolLimitation3.Size = new System.Drawing.Size(15, 16);
            this.symbolLimitation3.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.EllipseMultiply;
            this.symbolLimitation3.TabIndex = 188;
            // 
            // symbolLine23
            // 
            this.symbolLine23.ArrowBotRight = false;
            this.symbolLine23.ArrowTopLeft = false;
            this.symbolLine23.BackColor = System.Drawing.Color.Azure;
            this.symbolLine23.Horizontal = true;
            this.symbolLine23.Location = new System.Drawing.Point(426, 267);
            this.symbolLine23.Name = "symbolLine23";
            this.symbolLine23.Size = new System.Drawing.Size(81, 10);
            this.symbolLine23.TabIndex = 186;
            this.symbolLine23.TabStop = false;
            this.symbolLine23.Thickness = 1F;
            // 
            // symbolLine24
            // 
            this.symbolLine24.ArrowBotRight = true;
            this.symbolLine24.ArrowTopLeft = false;
            this.symbolLine24.BackColor = System.Drawing.Color.Azure;
            this.symbolLine24.Horizontal = false;
            this.symbolLine24.Location = new System.Drawing.Point(502, 272);
            this.symbolLine24.Name = "symbolLine24";
            this.symbolLine24.Size = new System.Drawing.Size(10, 25);
            this.symbolLine24.TabIndex = 187;
            this.symbolLine24.TabStop = false;
            this.symbolLine24.Thickness = 1F;
            // 
            // symbolLine28
            // 
            this.symbolLine28.ArrowBotRight = false;
            this.symbolLine28.ArrowTopLeft = false;
            this.symbolLine28.BackColor = System.Drawing.Color.Azure;
            this.symbolLine28.Horizontal = true;
            this.symbolLine28.Location = new System.Drawing.Point(426, 346);
            this.symbolLine28.Name = "symbolLine28";
            this.symbolLine28.Size = new System.Drawing.Size(82, 10);
            this.symbolLine28.TabIndex = 176;
            this.symbolLine28.TabStop = false;
            this.symbolLine28.Thickness = 1F;
            // 
            // symbolLine29
            // 
            this.symbolLine29.ArrowBotRight = false;
            this.symbolLine29.ArrowTopLeft = true;
            this.symbolLine29.BackColor = System.Drawing.Color.Azure;
            this.symbolLine29.Horizontal = false;
            this.symbolLine29.Location = new System.Drawing.Point(502, 323);
            this.symbolLine29.Name = "symbolLine29";
            this.symbolLine29.Size = new System.Drawing.Size(10, 28);
            this.symbolLine29.TabIndex = 177;
            this.symbolLine29.TabStop = false;
            this.symbolLine29.Thickness = 1F;
            // 
            // symbolLine30
            // 
            this.symbolLine30.ArrowBotRight = false;
            this.symbolLine30.ArrowTopLeft = true;
            this.symbolLine30.BackColor = System.Drawing.Color.Azure;
            this.symbolLine30.Horizontal = true;
            this.symbolLine30.Location = new System.Drawing.Point(434, 105);
            this.symbolLine30.Name = "symbolLine30";
            this.symbolLine30.Size = new System.Drawing.Size(50, 10);
            this.symbolLine30.TabIndex = 175;
            this.symbolLine30.TabStop = false;
            this.symbolLine30.Thickness = 1F;
            // 
            // symbolLine31
            // 
            this.symbolLine31.ArrowBotRight = false;
            this.symbolLine31.ArrowTopLeft = false;
            this.symbolLine31.BackColor = System.Drawing.Color.Azure;
            this.symbolLine31.Horizontal = false;
            this.symbolLine31.Location = new System.Drawing.Point(420, 160);
            this.symbolLine31.Name = "symbolLine31";
            this.symbolLine31.Size = new System.Drawing.Size(10, 191);
            this.symbolLine31.TabIndex = 174;
            this.symbolLine31.TabStop = false;
            this.symbolLine31.Thickness = 1F;
            // 
            // symbolLine32
            // 
            this.symbolLine32.ArrowBotRight = true;
            this.symbolLine32.ArrowTopLeft = false;
            this.symbolLine32.BackColor = System.Drawing.Color.Azure;
            this.symbolLine32.Horizontal = false;
            this.symbolLine32.Location = new System.Drawing.Point(420, 77);
            this.symbolLine32.Name = "symbolLine32";
            this.symbolLine32.Size = new System.Drawing.Size(10, 24);
            this.symbolLine32.TabIndex = 172;
            this.symbolLine32.TabStop = false;
            this.symbolLine32.Thickness = 1F;
            // 
            // symbolLine33
            // 
            this.symbolLine33.ArrowBotRight = true;
            this.symbolLine33.ArrowTopLeft = false;
            this.symbolLine33.BackColor = System.Drawing.Color.Azure;
            this.symbolLine33.Horizontal = true;
            this.symbolLine33.Location = new System.Drawing.Point(396, 302);
            this.symbolLine33.Name = "symbolLine33";
            this.symbolLine33.Size = new System.Drawing.Size(250, 10);
            this.symbolLine33.TabIndex = 171;
            this.symbolLine33.TabStop = false;
            this.symbolLine33.Thickness = 1F;
            // 
            // symbolLimitation10
            // 
            this.symbolLimitation10.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation10.JetID = null;
            this.symbolLimitation10.Location = new System.Drawing.Point(483, 276);
            this.symbolLimitation10.Name = "symbolLimitation10";
            this.symbolLimitation10.Size = new System.Drawing.Size(53, 62);
            this.symbolLimitation10.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Limitation;
            this.symbolLimitation10.TabIndex = 170;
            // 
            // symbolLimitation11
            // 
            this.symbolLimitation11.BackColor = System.Drawing.Color.Transparent;
            this.symbolLimitation11.JetID = null;
            this.symbolLimitation11.Location = new System.Drawing.Point(418, 102);
            this.symbolLimitation11.Name = "symbolLimitation11";
            this.symbolLimitation11.Size = new System.Drawing.Size(15, 16);
            this.symbolLimitation11.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.EllipseMultiply;
            this.symbolLimitation11.TabIndex = 169;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl9.JetID = "DM040603";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(485, 193);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 200;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(150, 42);
            this.zenriLixGenericControl9.TabIndex = 9;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 50;
            this.zenriLixGenericControl9.ValueWidth = 70;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl10.JetID = "DM040602";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(316, 142);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 80;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(180, 30);
            this.zenriLixGenericControl10.TabIndex = 8;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 30;
            this.zenriLixGenericControl10.ValueWidth = 70;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl11.JetID = "DM040601";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(485, 91);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 210;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(210, 42);
            this.zenriLixGenericControl11.TabIndex = 7;
            this.zenriLixGenericControl11.Tag = "";
            this.zenriLixGenericControl11.UnitWidth = 140;
            this.zenriLixGenericControl11.ValueWidth = 70;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl12.JetID = "DM041109";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.TwoLines;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 140;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(140, 42);
            this.zenriLixGenericControl12.TabIndex = 6;
            this.zenriLixGenericControl12.TabStop = false;
            this.zenriLixGenericControl12.Tag = "";
            this.zenriLixGenericControl12.UnitWidth = 70;
            this.zenriLixGenericControl12.ValueWidth = 70;
            // 
            // symbolLine34
            // 
            this.symbolLine34.ArrowBotRight = true;
            this.symbolLine34.ArrowTopLeft = false;
            this.symbolLine34.BackColor = System.Drawing.Color.Azure;
            this.symbolLine34.Horizontal = false;
            this.symbolLine34.Location = new System.Drawing.Point(420, 119);
            this.symbolLine34.Name = "symbolLine34";
            this.symbolLine34.Size = new System.Drawing.Size(10, 22);
            this.symbolLine34.TabIndex = 173;
            this.symbolLine34.TabStop = false;
            this.symbolLine34.Thickness = 1F;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = System.Drawing.Color.Azure;
            this.colorPanel1.Location = new System.Drawing.Point(12, 34);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new System.Drawing.Size(766, 391);
            this.colorPanel1.TabIndex = 128;
            this.colorPanel1.TabStop = false;
            // 
            // symbolLine11
            // 
            this.symbolLine11.ArrowBotRight = false;
            this.symbolLine11.ArrowTopLeft = true;
            this.symbolLine11.BackColor = System.Drawing.Color.Azure;
            this.symbolLine11.Horizontal = true;
            this.symbolLine11.Location = new System.Drawing.Point(433, 207);
            this.symbolLine11.Name = "symbolLine11";
            this.symbolLine11.Size = new System.Drawing.Size(50, 10);
            this.symbolLine11.TabIndex = 191;
            this.symbolLine11.TabStop = false;
            this.symbolLine11.Thickness = 1F;
            // 
            // symbolLine2
            // 
            this.symbolLine2.ArrowBotRight = false;
            this.symbolLine2.ArrowTopLeft = true;
            this.symbolLine2.BackColor = System.Drawing.Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new System.Drawing.Point(120, 210);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new System.Drawing.Size(50, 10);
            this.symbolLine2.TabIndex = 192;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 1F;
            // 
            // AxisSetupControlLimitations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.symbolLine11);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.symbolLimitation8);
            this.Controls.Add(this.symbolLimitation3);
            this.Controls.Add(this.symbolLine23);
            this.Controls.Add(this.symbolLine16);
            this.Controls.Add(this.symbolLine10);
            this.Controls.Add(this.symbolLine29);
            this.Controls.Add(this.symbolLine9);
            this.Controls.Add(this.symbolLine28);
            this.Controls.Add(this.symbolLine31);
            this.Controls.Add(this.symbolLine7);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.symbolLimitation11);
            this.Controls.Add(this.symbolLine24);
            this.Controls.Add(this.symbolLine30);
            this.Controls.Add(this.symbolLine32);
            this.Controls.Add(this.symbolLine33);
            this.Controls.Add(this.symbolLimitation10);
            this.Controls.Add(this.symbolLine34);
            this.Controls.Add(this.symbolLine17);
            this.Controls.Add(this.symbolLine8);
            this.Controls.Add(this.symbolLine4);
            this.Controls.Add(this.symbolLine3);
            this.Controls.Add(this.symbolLimitation5);
            this.Controls.Add(this.linkCurrentControl);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.symbolLimitation4);
            this.Controls.Add(this.linkSpeedControl);
            this.Controls.Add(this.symbolLimitation6);
            this.Controls.Add(this.linkPositionControl);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.symbolLine6);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupControlLimitations";
            this.Size = new System.Drawing.Size(790, 428);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenriLixGenericControl jetGenericControl14;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private SymbolLimitation symbolLimitation1;
        private SymbolLimitation symbolLimitation2;
        private SymbolLimitation symbolLimitation6;
        private System.Windows.Forms.LinkLabel linkPositionControl;
        private SymbolLimitation symbolLimitation4;
        private System.Windows.Forms.LinkLabel linkSpeedControl;
        private SymbolLine symbolLine1;
        private SymbolLine symbolLine5;
        private SymbolLimitation symbolLimitation5;
        private System.Windows.Forms.LinkLabel linkCurrentControl;
        private SymbolLine symbolLine3;
        private SymbolLine symbolLine4;
        private SymbolLine symbolLine6;
        private SymbolLine symbolLine7;
        private SymbolLine symbolLine8;
        private SymbolLine symbolLine9;
        private SymbolLine symbolLine10;
        private SymbolLine symbolLine16;
        private SymbolLine symbolLine17;
        private SymbolLimitation symbolLimitation8;
        private SymbolLimitation symbolLimitation3;
        private SymbolLine symbolLine23;
        private SymbolLine symbolLine24;
        private SymbolLine symbolLine28;
        private SymbolLine symbolLine29;
        private SymbolLine symbolLine30;
        private SymbolLine symbolLine31;
        private SymbolLine symbolLine32;
        private SymbolLine symbolLine33;
        private SymbolLimitation symbolLimitation10;
        private SymbolLimitation symbolLimitation11;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private SymbolLine symbolLine34;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel colorPanel1;
        private SymbolLine symbolLine11;
        private SymbolLine symbolLine2;
    }
}
