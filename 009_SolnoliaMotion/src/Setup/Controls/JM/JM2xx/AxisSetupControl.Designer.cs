using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSetupControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle1;
        private System.Windows.Forms.LinkLabel linkCurrentController;
        private System.Windows.Forms.LinkLabel linkVelocityController;
        private System.Windows.Forms.LinkLabel linkPositionController;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle3;
        private SymbolLimitation symbolLimitation4;
        private SymbolLimitation symbolLimitation5;
        private SymbolLimitation symbolLimitation6;
        private ZenriLixLabel zenriLixLabel5;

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
            this.roundRectangle1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.roundRectangle3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.symbolLimitation6 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation5 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLimitation4 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.linkCurrentController = new System.Windows.Forms.LinkLabel();
            this.linkVelocityController = new System.Windows.Forms.LinkLabel();
            this.linkPositionController = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // roundRectangle1
            // 
            this.roundRectangle1.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle1.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle1.Location = new System.Drawing.Point(12, 53);
            this.roundRectangle1.Name = "roundRectangle1";
            this.roundRectangle1.Radius = 30;
            this.roundRectangle1.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle1.TabIndex = 0;
            this.roundRectangle1.TabStop = false;
            // 
            // roundRectangle2
            // 
            this.roundRectangle2.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle2.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle2.Location = new System.Drawing.Point(12, 156);
            this.roundRectangle2.Name = "roundRectangle2";
            this.roundRectangle2.Radius = 30;
            this.roundRectangle2.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle2.TabIndex = 4;
            this.roundRectangle2.TabStop = false;
            // 
            // roundRectangle3
            // 
            this.roundRectangle3.BackColor = System.Drawing.SystemColors.Control;
            this.roundRectangle3.FillColor = System.Drawing.Color.SteelBlue;
            this.roundRectangle3.Location = new System.Drawing.Point(12, 258);
            this.roundRectangle3.Name = "roundRectangle3";
            this.roundRectangle3.Radius = 30;
            this.roundRectangle3.Size = new System.Drawing.Size(250, 40);
            this.roundRectangle3.TabIndex = 5;
            this.roundRectangle3.TabStop = false;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixLabel5.DefaultText = "Bremse";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
            this.zenriLixLabel5.LabelNo = 10100;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixLabel5.TabIndex = 9;
            this.zenriLixLabel5.TabStop = false;
            // 
            // symbolLimitation6
            // 
            this.symbolLimitation6.JetID = null;
            this.symbolLimitation6.Location = new System.Drawing.Point(23, 267);
            this.symbolLimitation6.Name = "symbolLimitation6";
            this.symbolLimitation6.Size = new System.Drawing.Size(24, 24);
            this.symbolLimitation6.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinearFlat;
            this.symbolLimitation6.TabIndex = 8;
            this.symbolLimitation6.Visible = false;
            // 
            // symbolLimitation5
            // 
            this.symbolLimitation5.JetID = null;
            this.symbolLimitation5.Location = new System.Drawing.Point(23, 165);
            this.symbolLimitation5.Name = "symbolLimitation5";
            this.symbolLimitation5.Size = new System.Drawing.Size(24, 24);
            this.symbolLimitation5.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation5.TabIndex = 7;
            this.symbolLimitation5.Visible = false;
            // 
            // symbolLimitation4
            // 
            this.symbolLimitation4.JetID = null;
            this.symbolLimitation4.Location = new System.Drawing.Point(23, 62);
            this.symbolLimitation4.Name = "symbolLimitation4";
            this.symbolLimitation4.Size = new System.Drawing.Size(24, 24);
            this.symbolLimitation4.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation4.TabIndex = 6;
            this.symbolLimitation4.Visible = false;
            // 
            // linkCurrentController
            // 
            this.linkCurrentController.AutoSize = true;
            this.linkCurrentController.BackColor = System.Drawing.Color.SteelBlue;
            this.linkCurrentController.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkCurrentController.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkCurrentController.Location = new System.Drawing.Point(23, 65);
            this.linkCurrentController.Name = "linkCurrentController";
            this.linkCurrentController.Size = new System.Drawing.Size(140, 16);
            this.linkCurrentController.TabIndex = 1;
            this.linkCurrentController.TabStop = true;
            this.linkCurrentController.Tag = "\\Motion Setup\\Drive\\Control\\Current";
            this.linkCurrentController.Text = "<CurrentController>";
            this.linkCurrentController.LinkClicked += LinkClicked;
            // 
            // linkVelocityController
            // 
            this.linkVelocityController.AutoSize = true;
            this.linkVelocityController.BackColor = System.Drawing.Color.SteelBlue;
            this.linkVelocityController.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkVelocityController.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkVelocityController.Location = new System.Drawing.Point(23, 169);
            this.linkVelocityController.Name = "linkVelocityController";
            this.linkVelocityController.Size = new System.Drawing.Size(147, 16);
            this.linkVelocityController.TabIndex = 2;
            this.linkVelocityController.TabStop = true;
            this.linkVelocityController.Tag = "\\Motion Setup\\Drive\\Control\\Velocity";
            this.linkVelocityController.Text = "<VelocityController>";
            this.linkVelocityController.LinkClicked += LinkClicked;
            // 
            // linkPositionController
            // 
            this.linkPositionController.AutoSize = true;
            this.linkPositionController.BackColor = System.Drawing.Color.SteelBlue;
            this.linkPositionController.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkPositionController.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkPositionController.Location = new System.Drawing.Point(23, 271);
            this.linkPositionController.Name = "linkPositionController";
            this.linkPositionController.Size = new System.Drawing.Size(147, 16);
            this.linkPositionController.TabIndex = 3;
            this.linkPositionController.TabStop = true;
            this.linkPositionController.Tag = "\\Motion Setup\\Drive\\Control\\Position";
            this.linkPositionController.Text = "<PositionController>";
            this.linkPositionController.LinkClicked += LinkClicked;
            // 
            // AxisSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkPositionController);
            this.Controls.Add(this.linkVelocityController);
            this.Controls.Add(this.linkCurrentController);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.symbolLimitation6);
            this.Controls.Add(this.symbolLimitation5);
            this.Controls.Add(this.symbolLimitation4);
            this.Controls.Add(this.roundRectangle1);
            this.Controls.Add(this.roundRectangle2);
            this.Controls.Add(this.roundRectangle3);
            this.Name = "AxisSetupControl";
            this.Size = new System.Drawing.Size(283, 317);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
