using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupControlCurrent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.symbolLimitation2 = new SymbolLimitation();
            this.filterDia = new SymbolLimitation();
            this.symbolLimitation3 = new SymbolLimitation();
            this.symbolLine5 = new SymbolLine();
            this.symbolLine4 = new SymbolLine();
            this.symbolLine3 = new SymbolLine();
            this.symbolLine2 = new SymbolLine();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.symbolLine1 = new SymbolLine();
            this.btnControlOptimization = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetCommandLbl = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandLabel();
            this.SuspendLayout();
            // 
            // jetUnitLabel1
            // 
            this.jetUnitLabel1.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel1.JetID = "DR125";
            this.jetUnitLabel1.Location = new System.Drawing.Point(392, 115);
            this.jetUnitLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new System.Drawing.Size(48, 20);
            this.jetUnitLabel1.TabIndex = 15;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetUnitLabel2
            // 
            this.jetUnitLabel2.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel2.JetID = "DR127";
            this.jetUnitLabel2.Location = new System.Drawing.Point(102, 115);
            this.jetUnitLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new System.Drawing.Size(47, 20);
            this.jetUnitLabel2.TabIndex = 16;
            this.jetUnitLabel2.TabStop = false;
            this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = System.Drawing.Color.Azure;
            this.colorPanel1.Location = new System.Drawing.Point(12, 12);
            this.colorPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new System.Drawing.Size(720, 190);
            this.colorPanel1.TabIndex = 18;
            this.colorPanel1.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl4.JetID = "DM040305";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(419, 120);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 25;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(175, 20);
            this.zenriLixGenericControl4.TabIndex = 6;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 100;
            this.zenriLixGenericControl4.ValueWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl3.JetID = "DM040304";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(419, 94);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 25;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(175, 20);
            this.zenriLixGenericControl3.TabIndex = 5;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 100;
            this.zenriLixGenericControl3.ValueWidth = 50;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "DM040306";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(386, 269);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 9;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 50;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DM040303";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(12, 269);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 2;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM040605";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(386, 243);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 8;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DM040604";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(12, 243);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 1;
            this.zenriLixGenericControl8.TabStop = false;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.DefaultText = "";
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(-15, -15);
            this.zenriLixLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(150, 20);
            this.zenriLixLabel3.TabIndex = 46;
            this.zenriLixLabel3.TabStop = false;
            // 
            // symbolLimitation2
            // 
            this.symbolLimitation2.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new System.Drawing.Point(419, 39);
            this.symbolLimitation2.Margin = new System.Windows.Forms.Padding(4);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation2.Symbol = SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation2.TabIndex = 35;
            this.symbolLimitation2.TabStop = false;
            // 
            // filterDia
            // 
            this.filterDia.BackColor = System.Drawing.Color.Azure;
            this.filterDia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filterDia.JetID = "";
            this.filterDia.Location = new System.Drawing.Point(43, 39);
            this.filterDia.Margin = new System.Windows.Forms.Padding(4);
            this.filterDia.Name = "filterDia";
            this.filterDia.Size = new System.Drawing.Size(50, 50);
            this.filterDia.Symbol = SymbolLimitation.SymbolType.DiagramFilter;
            this.filterDia.TabIndex = 44;
            this.filterDia.TabStop = false;
            this.filterDia.Visible = false;
            // 
            // symbolLimitation3
            // 
            this.symbolLimitation3.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new System.Drawing.Point(251, 52);
            this.symbolLimitation3.Margin = new System.Windows.Forms.Padding(4);
            this.symbolLimitation3.Name = "symbolLimitation3";
            this.symbolLimitation3.Size = new System.Drawing.Size(20, 20);
            this.symbolLimitation3.Symbol = SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation3.TabIndex = 40;
            this.symbolLimitation3.TabStop = false;
            // 
            // symbolLine5
            // 
            this.symbolLine5.ArrowBotRight = false;
            this.symbolLine5.ArrowTopLeft = false;
            this.symbolLine5.BackColor = System.Drawing.Color.Azure;
            this.symbolLine5.Horizontal = true;
            this.symbolLine5.Location = new System.Drawing.Point(271, 77);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new System.Drawing.Size(8, 10);
            this.symbolLine5.TabIndex = 39;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 2F;
            // 
            // symbolLine4
            // 
            this.symbolLine4.ArrowBotRight = false;
            this.symbolLine4.ArrowTopLeft = true;
            this.symbolLine4.BackColor = System.Drawing.Color.Azure;
            this.symbolLine4.Horizontal = false;
            this.symbolLine4.Location = new System.Drawing.Point(255, 75);
            this.symbolLine4.Name = "symbolLine4";
            this.symbolLine4.Size = new System.Drawing.Size(10, 103);
            this.symbolLine4.TabIndex = 38;
            this.symbolLine4.TabStop = false;
            this.symbolLine4.Thickness = 2F;
            // 
            // symbolLine3
            // 
            this.symbolLine3.ArrowBotRight = false;
            this.symbolLine3.ArrowTopLeft = false;
            this.symbolLine3.BackColor = System.Drawing.Color.Azure;
            this.symbolLine3.Horizontal = true;
            this.symbolLine3.Location = new System.Drawing.Point(262, 171);
            this.symbolLine3.Name = "symbolLine3";
            this.symbolLine3.Size = new System.Drawing.Size(470, 10);
            this.symbolLine3.TabIndex = 37;
            this.symbolLine3.TabStop = false;
            this.symbolLine3.Thickness = 2F;
            // 
            // symbolLine2
            // 
            this.symbolLine2.ArrowBotRight = false;
            this.symbolLine2.ArrowTopLeft = false;
            this.symbolLine2.BackColor = System.Drawing.Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new System.Drawing.Point(274, 55);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new System.Drawing.Size(458, 11);
            this.symbolLine2.TabIndex = 36;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2F;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 12004;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 220);
            this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 7;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 82254;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 220);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 0;
            this.zenriLixLabel1.TabStop = false;
            // 
            // symbolLine1
            // 
            this.symbolLine1.ArrowBotRight = true;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = System.Drawing.Color.Azure;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new System.Drawing.Point(12, 56);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new System.Drawing.Size(236, 10);
            this.symbolLine1.TabIndex = 34;
            this.symbolLine1.TabStop = false;
            this.symbolLine1.Thickness = 2F;
            // 
            // btnControlOptimization
            // 
            this.btnControlOptimization.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnControlOptimization.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnControlOptimization.IgnoreCommandName = false;
            this.btnControlOptimization.Image = null;
            this.btnControlOptimization.JetID = "DMControlOptimization";
            this.btnControlOptimization.Location = new System.Drawing.Point(233, 348);
            this.btnControlOptimization.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnControlOptimization.Name = "btnControlOptimization";
            this.btnControlOptimization.Size = new System.Drawing.Size(63, 22);
            this.btnControlOptimization.TabIndex = 4;
            // 
            // jetCommandLbl
            // 
            this.jetCommandLbl.JetID = "DMControlOptimization";
            this.jetCommandLbl.Location = new System.Drawing.Point(12, 348);
            this.jetCommandLbl.Name = "jetCommandLbl";
            this.jetCommandLbl.Size = new System.Drawing.Size(215, 20);
            this.jetCommandLbl.TabIndex = 3;
            this.jetCommandLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AxisSetupControlCurrent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetCommandLbl);
            this.Controls.Add(this.symbolLine3);
            this.Controls.Add(this.btnControlOptimization);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.filterDia);
            this.Controls.Add(this.symbolLimitation3);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLine4);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetUnitLabel2);
            this.Controls.Add(this.jetUnitLabel1);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupControlCurrent";
            this.Size = new System.Drawing.Size(747, 410);
            this.ResumeLayout(false);
        }

        #endregion

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel colorPanel1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private SymbolLine symbolLine1;
        private SymbolLimitation symbolLimitation2;
        private SymbolLine symbolLine2;
        private SymbolLine symbolLine3;
        private SymbolLine symbolLine4;
        private SymbolLine symbolLine5;
        private SymbolLimitation symbolLimitation3;
        private SymbolLimitation filterDia;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnControlOptimization;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandLabel jetCommandLbl;
    }
}
