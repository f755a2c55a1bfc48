using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupControl
    {
        private System.ComponentModel.IContainer components = null;
		private SymbolLimitation symbolLimitation4;
		private SymbolLimitation symbolLimitation5;
		private SymbolLimitation symbolLimitation6;
		private SymbolLine symbolLine3;
		private SymbolLine symbolLine4;
		private SymbolLine symbolLine5;
		private SymbolLine symbolLine1;
		private SymbolLimitation symbolLimitation1;
		private SymbolLimitation symbolLimitation2;
		private SymbolLimitation symbolLimitation3;
		private SymbolLine symbolLine2;
		private SymbolLine symbolLine6;
		private SymbolLine symbolLine7;
		private SymbolLimitation symbolLimitation7;
		private System.Windows.Forms.LinkLabel linkCurrentControl;
		private System.Windows.Forms.LinkLabel linkSpeedControl;
		private System.Windows.Forms.LinkLabel linkPositionControl;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel colorPanel1;
		private System.Windows.Forms.LinkLabel linkLimitations;
		private ZenriLixLabel zenriLixLabel4;
        private SymbolLine symbolLine8;
		private SymbolLine symbolLine9;
        private SymbolLine symbolLine10;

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
			this.symbolLimitation7 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
			this.symbolLine7 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine6 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine2 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLimitation3 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
			this.symbolLimitation2 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
			this.symbolLimitation1 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
			this.symbolLine1 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine5 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine4 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine3 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLimitation6 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
			this.symbolLimitation5 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
			this.symbolLimitation4 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
			this.linkCurrentControl = new System.Windows.Forms.LinkLabel();
			this.linkSpeedControl = new System.Windows.Forms.LinkLabel();
			this.linkPositionControl = new System.Windows.Forms.LinkLabel();
			this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
			this.linkLimitations = new System.Windows.Forms.LinkLabel();
			this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.symbolLine8 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine9 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine10 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.SuspendLayout();
			// 
			// symbolLimitation7
			// 
			this.symbolLimitation7.BackColor = System.Drawing.Color.Transparent;
			this.symbolLimitation7.JetID = null;
			this.symbolLimitation7.Location = new System.Drawing.Point(340, 218);
			this.symbolLimitation7.Name = "symbolLimitation7";
			this.symbolLimitation7.Size = new System.Drawing.Size(50, 50);
			this.symbolLimitation7.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramFilter;
			this.symbolLimitation7.TabIndex = 109;
			// 
			// symbolLine7
			// 
			this.symbolLine7.ArrowBotRight = false;
			this.symbolLine7.ArrowTopLeft = true;
			this.symbolLine7.BackColor = System.Drawing.Color.Azure;
			this.symbolLine7.Horizontal = false;
			this.symbolLine7.Location = new System.Drawing.Point(462, 142);
			this.symbolLine7.Name = "symbolLine7";
			this.symbolLine7.Size = new System.Drawing.Size(10, 48);
			this.symbolLine7.TabIndex = 108;
			this.symbolLine7.TabStop = false;
			this.symbolLine7.Thickness = 2F;
			// 
			// symbolLine6
			// 
			this.symbolLine6.ArrowBotRight = false;
			this.symbolLine6.ArrowTopLeft = true;
			this.symbolLine6.BackColor = System.Drawing.Color.Azure;
			this.symbolLine6.Horizontal = false;
			this.symbolLine6.Location = new System.Drawing.Point(259, 143);
			this.symbolLine6.Name = "symbolLine6";
			this.symbolLine6.Size = new System.Drawing.Size(10, 106);
			this.symbolLine6.TabIndex = 107;
			this.symbolLine6.TabStop = false;
			this.symbolLine6.Thickness = 2F;
			// 
			// symbolLine2
			// 
			this.symbolLine2.ArrowBotRight = false;
			this.symbolLine2.ArrowTopLeft = true;
			this.symbolLine2.BackColor = System.Drawing.Color.Azure;
			this.symbolLine2.Horizontal = false;
			this.symbolLine2.Location = new System.Drawing.Point(65, 142);
			this.symbolLine2.Name = "symbolLine2";
			this.symbolLine2.Size = new System.Drawing.Size(10, 168);
			this.symbolLine2.TabIndex = 106;
			this.symbolLine2.TabStop = false;
			this.symbolLine2.Thickness = 2F;
			// 
			// symbolLimitation3
			// 
			this.symbolLimitation3.BackColor = System.Drawing.Color.Azure;
			this.symbolLimitation3.JetID = null;
			this.symbolLimitation3.Location = new System.Drawing.Point(458, 118);
			this.symbolLimitation3.Name = "symbolLimitation3";
			this.symbolLimitation3.Size = new System.Drawing.Size(20, 20);
			this.symbolLimitation3.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Ellipse;
			this.symbolLimitation3.TabIndex = 105;
			this.symbolLimitation3.TabStop = false;
			// 
			// symbolLimitation2
			// 
			this.symbolLimitation2.BackColor = System.Drawing.Color.Azure;
			this.symbolLimitation2.JetID = null;
			this.symbolLimitation2.Location = new System.Drawing.Point(255, 118);
			this.symbolLimitation2.Name = "symbolLimitation2";
			this.symbolLimitation2.Size = new System.Drawing.Size(20, 20);
			this.symbolLimitation2.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Ellipse;
			this.symbolLimitation2.TabIndex = 104;
			this.symbolLimitation2.TabStop = false;
			// 
			// symbolLimitation1
			// 
			this.symbolLimitation1.BackColor = System.Drawing.Color.Azure;
			this.symbolLimitation1.JetID = null;
			this.symbolLimitation1.Location = new System.Drawing.Point(61, 118);
			this.symbolLimitation1.Name = "symbolLimitation1";
			this.symbolLimitation1.Size = new System.Drawing.Size(20, 20);
			this.symbolLimitation1.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Ellipse;
			this.symbolLimitation1.TabIndex = 103;
			this.symbolLimitation1.TabStop = false;
			// 
			// symbolLine1
			// 
			this.symbolLine1.ArrowBotRight = true;
			this.symbolLine1.ArrowTopLeft = false;
			this.symbolLine1.BackColor = System.Drawing.Color.Azure;
			this.symbolLine1.Horizontal = true;
			this.symbolLine1.Location = new System.Drawing.Point(596, 122);
			this.symbolLine1.Name = "symbolLine1";
			this.symbolLine1.Size = new System.Drawing.Size(115, 10);
			this.symbolLine1.TabIndex = 94;
			this.symbolLine1.TabStop = false;
			this.symbolLine1.Thickness = 2F;
			// 
			// symbolLine5
			// 
			this.symbolLine5.ArrowBotRight = true;
			this.symbolLine5.ArrowTopLeft = false;
			this.symbolLine5.BackColor = System.Drawing.Color.Azure;
			this.symbolLine5.Horizontal = true;
			this.symbolLine5.Location = new System.Drawing.Point(397, 122);
			this.symbolLine5.Name = "symbolLine5";
			this.symbolLine5.Size = new System.Drawing.Size(138, 10);
			this.symbolLine5.TabIndex = 93;
			this.symbolLine5.TabStop = false;
			this.symbolLine5.Thickness = 2F;
			// 
			// symbolLine4
			// 
			this.symbolLine4.ArrowBotRight = true;
			this.symbolLine4.ArrowTopLeft = false;
			this.symbolLine4.BackColor = System.Drawing.Color.Azure;
			this.symbolLine4.Horizontal = true;
			this.symbolLine4.Location = new System.Drawing.Point(196, 122);
			this.symbolLine4.Name = "symbolLine4";
			this.symbolLine4.Size = new System.Drawing.Size(138, 10);
			this.symbolLine4.TabIndex = 92;
			this.symbolLine4.TabStop = false;
			this.symbolLine4.Thickness = 2F;
			// 
			// symbolLine3
			// 
			this.symbolLine3.ArrowBotRight = true;
			this.symbolLine3.ArrowTopLeft = false;
			this.symbolLine3.BackColor = System.Drawing.Color.Azure;
			this.symbolLine3.Horizontal = true;
			this.symbolLine3.Location = new System.Drawing.Point(29, 122);
			this.symbolLine3.Name = "symbolLine3";
			this.symbolLine3.Size = new System.Drawing.Size(102, 10);
			this.symbolLine3.TabIndex = 65;
			this.symbolLine3.TabStop = false;
			this.symbolLine3.Thickness = 2F;
			// 
			// symbolLimitation6
			// 
			this.symbolLimitation6.BackColor = System.Drawing.Color.Transparent;
			this.symbolLimitation6.JetID = null;
			this.symbolLimitation6.Location = new System.Drawing.Point(140, 100);
			this.symbolLimitation6.Name = "symbolLimitation6";
			this.symbolLimitation6.Size = new System.Drawing.Size(50, 50);
			this.symbolLimitation6.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinearFlat;
			this.symbolLimitation6.TabIndex = 8;
			// 
			// symbolLimitation5
			// 
			this.symbolLimitation5.BackColor = System.Drawing.Color.Transparent;
			this.symbolLimitation5.JetID = null;
			this.symbolLimitation5.Location = new System.Drawing.Point(540, 100);
			this.symbolLimitation5.Name = "symbolLimitation5";
			this.symbolLimitation5.Size = new System.Drawing.Size(50, 50);
			this.symbolLimitation5.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
			this.symbolLimitation5.TabIndex = 7;
			// 
			// symbolLimitation4
			// 
			this.symbolLimitation4.BackColor = System.Drawing.Color.Transparent;
			this.symbolLimitation4.JetID = null;
			this.symbolLimitation4.Location = new System.Drawing.Point(340, 100);
			this.symbolLimitation4.Name = "symbolLimitation4";
			this.symbolLimitation4.Size = new System.Drawing.Size(50, 50);
			this.symbolLimitation4.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
			this.symbolLimitation4.TabIndex = 6;
			// 
			// linkCurrentControl
			// 
			this.linkCurrentControl.AutoSize = true;
			this.linkCurrentControl.BackColor = System.Drawing.Color.Azure;
			this.linkCurrentControl.Location = new System.Drawing.Point(537, 65);
			this.linkCurrentControl.Name = "linkCurrentControl";
			this.linkCurrentControl.Size = new System.Drawing.Size(116, 13);
			this.linkCurrentControl.TabIndex = 130;
			this.linkCurrentControl.TabStop = true;
			this.linkCurrentControl.Tag = "\\Motion Setup\\Drive\\Control\\Current Torque";
			this.linkCurrentControl.Text = "Current/Torque Control";
			this.linkCurrentControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
			// 
			// linkSpeedControl
			// 
			this.linkSpeedControl.AutoSize = true;
			this.linkSpeedControl.BackColor = System.Drawing.Color.Azure;
			this.linkSpeedControl.Location = new System.Drawing.Point(337, 65);
			this.linkSpeedControl.Name = "linkSpeedControl";
			this.linkSpeedControl.Size = new System.Drawing.Size(74, 13);
			this.linkSpeedControl.TabIndex = 129;
			this.linkSpeedControl.TabStop = true;
			this.linkSpeedControl.Tag = "\\Motion Setup\\Drive\\Control\\Velocity";
			this.linkSpeedControl.Text = "Speed Control";
			this.linkSpeedControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
			// 
			// linkPositionControl
			// 
			this.linkPositionControl.AutoSize = true;
			this.linkPositionControl.BackColor = System.Drawing.Color.Azure;
			this.linkPositionControl.Location = new System.Drawing.Point(137, 65);
			this.linkPositionControl.Name = "linkPositionControl";
			this.linkPositionControl.Size = new System.Drawing.Size(80, 13);
			this.linkPositionControl.TabIndex = 128;
			this.linkPositionControl.TabStop = true;
			this.linkPositionControl.Tag = "\\Motion Setup\\Drive\\Control\\Position";
			this.linkPositionControl.Text = "Position Control";
			this.linkPositionControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
			// 
			// colorPanel1
			// 
			this.colorPanel1.BackColor = System.Drawing.Color.Azure;
			this.colorPanel1.Location = new System.Drawing.Point(12, 40);
			this.colorPanel1.Name = "colorPanel1";
			this.colorPanel1.Size = new System.Drawing.Size(720, 313);
			this.colorPanel1.TabIndex = 127;
			this.colorPanel1.TabStop = false;
			// 
			// linkLimitations
			// 
			this.linkLimitations.AutoSize = true;
			this.linkLimitations.BackColor = System.Drawing.Color.Azure;
			this.linkLimitations.Location = new System.Drawing.Point(593, 329);
			this.linkLimitations.Name = "linkLimitations";
			this.linkLimitations.Size = new System.Drawing.Size(56, 13);
			this.linkLimitations.TabIndex = 131;
			this.linkLimitations.TabStop = true;
			this.linkLimitations.Tag = "\\Motion Setup\\Drive\\Control\\Limitations";
			this.linkLimitations.Text = "Limitations";
			this.linkLimitations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
			// 
			// zenriLixLabel4
			// 
			this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.zenriLixLabel4.DefaultText = "";
			this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel4.LabelNo = 10100;
			this.zenriLixLabel4.Location = new System.Drawing.Point(12, 18);
			this.zenriLixLabel4.Name = "zenriLixLabel4";
			this.zenriLixLabel4.Size = new System.Drawing.Size(720, 16);
			this.zenriLixLabel4.TabIndex = 132;
			this.zenriLixLabel4.TabStop = false;
			// 
			// symbolLine8
			// 
			this.symbolLine8.ArrowBotRight = false;
			this.symbolLine8.ArrowTopLeft = false;
			this.symbolLine8.BackColor = System.Drawing.Color.Azure;
			this.symbolLine8.Horizontal = true;
			this.symbolLine8.Location = new System.Drawing.Point(469, 183);
			this.symbolLine8.Name = "symbolLine8";
			this.symbolLine8.Size = new System.Drawing.Size(240, 10);
			this.symbolLine8.TabIndex = 133;
			this.symbolLine8.TabStop = false;
			this.symbolLine8.Thickness = 2F;
			// 
			// symbolLine9
			// 
			this.symbolLine9.ArrowBotRight = false;
			this.symbolLine9.ArrowTopLeft = false;
			this.symbolLine9.BackColor = System.Drawing.Color.Azure;
			this.symbolLine9.Horizontal = true;
			this.symbolLine9.Location = new System.Drawing.Point(266, 242);
			this.symbolLine9.Name = "symbolLine9";
			this.symbolLine9.Size = new System.Drawing.Size(442, 10);
			this.symbolLine9.TabIndex = 134;
			this.symbolLine9.TabStop = false;
			this.symbolLine9.Thickness = 2F;
			// 
			// symbolLine10
			// 
			this.symbolLine10.ArrowBotRight = false;
			this.symbolLine10.ArrowTopLeft = false;
			this.symbolLine10.BackColor = System.Drawing.Color.Azure;
			this.symbolLine10.Horizontal = true;
			this.symbolLine10.Location = new System.Drawing.Point(72, 303);
			this.symbolLine10.Name = "symbolLine10";
			this.symbolLine10.Size = new System.Drawing.Size(635, 10);
			this.symbolLine10.TabIndex = 135;
			this.symbolLine10.TabStop = false;
			this.symbolLine10.Thickness = 2F;
			// 
			// AxisSetupControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.symbolLimitation7);
			this.Controls.Add(this.symbolLine10);
			this.Controls.Add(this.symbolLine9);
			this.Controls.Add(this.symbolLine8);
			this.Controls.Add(this.zenriLixLabel4);
			this.Controls.Add(this.linkLimitations);
			this.Controls.Add(this.symbolLine7);
			this.Controls.Add(this.symbolLine6);
			this.Controls.Add(this.symbolLine2);
			this.Controls.Add(this.symbolLimitation3);
			this.Controls.Add(this.symbolLimitation2);
			this.Controls.Add(this.symbolLimitation1);
			this.Controls.Add(this.symbolLine1);
			this.Controls.Add(this.symbolLine5);
			this.Controls.Add(this.symbolLine4);
			this.Controls.Add(this.symbolLine3);
			this.Controls.Add(this.symbolLimitation6);
			this.Controls.Add(this.symbolLimitation5);
			this.Controls.Add(this.symbolLimitation4);
			this.Controls.Add(this.linkCurrentControl);
			this.Controls.Add(this.linkSpeedControl);
			this.Controls.Add(this.linkPositionControl);
			this.Controls.Add(this.colorPanel1);
			this.Name = "AxisSetupControl";
			this.Size = new System.Drawing.Size(742, 366);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
