using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSetupControlVelocity
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl10 = new ZenriLixGenericControl();
            this.jetNameLabel1 = new ZenriLixNameLabel();
            this.jetNameLabel2 = new ZenriLixNameLabel();
            this.jetDoubleBox2 = new ZenriLixDoubleBox();
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetNameLabel3 = new ZenriLixNameLabel();
            this.jetDoubleBox3 = new ZenriLixDoubleBox();
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.jetIntegerBox1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
            this.symbolLine5 = new SymbolLine();
            this.symbolLine4 = new SymbolLine();
            this.symbolLine3 = new SymbolLine();
            this.symbolLine2 = new SymbolLine();
            this.symbolLimitation1 = new SymbolLimitation();
            this.symbolLimitation3 = new SymbolLimitation();
            this.symbolLine1 = new SymbolLine();
            this.symbolLimitation2 = new SymbolLimitation();
            this.symbolLine6 = new SymbolLine();
            this.jetUnitLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetDoubleBox1 = new ZenriLixDoubleBox();
            this.jetNameLabel4 = new ZenriLixNameLabel();
            this.symbolLine7 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.SuspendLayout();
            //
            // jetGenericControl5
            //
            this.jetGenericControl5.JetID = "DR118";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(18, 378);
            this.jetGenericControl5.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 160;
            this.jetGenericControl5.Size = new System.Drawing.Size(525, 31);
            this.jetGenericControl5.TabIndex = 6;
            this.jetGenericControl5.Tag = "";
            this.jetGenericControl5.UnitWidth = 50;
            this.jetGenericControl5.ValueWidth = 80;
            //
            // jetGenericControl6
            //
            this.jetGenericControl6.JetID = "DR506";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(18, 418);
            this.jetGenericControl6.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 160;
            this.jetGenericControl6.Size = new System.Drawing.Size(525, 31);
            this.jetGenericControl6.TabIndex = 7;
            this.jetGenericControl6.Tag = "";
            this.jetGenericControl6.UnitWidth = 50;
            this.jetGenericControl6.ValueWidth = 80;
            //
            // jetGenericControl7
            //
            this.jetGenericControl7.JetID = "DR628";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(18, 498);
            this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 160;
            this.jetGenericControl7.Size = new System.Drawing.Size(525, 31);
            this.jetGenericControl7.TabIndex = 9;
            this.jetGenericControl7.Tag = "";
            this.jetGenericControl7.UnitWidth = 50;
            this.jetGenericControl7.ValueWidth = 80;
            //
            // jetGenericControl8
            //
            this.jetGenericControl8.JetID = "DR112";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(579, 378);
            this.jetGenericControl8.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 160;
            this.jetGenericControl8.Size = new System.Drawing.Size(525, 31);
            this.jetGenericControl8.TabIndex = 11;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 50;
            this.jetGenericControl8.ValueWidth = 80;
            //
            // jetGenericControl10
            //
            this.jetGenericControl10.JetID = "DR507";
            this.jetGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl10.Location = new System.Drawing.Point(579, 418);
            this.jetGenericControl10.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.NameWidth = 160;
            this.jetGenericControl10.Size = new System.Drawing.Size(525, 31);
            this.jetGenericControl10.TabIndex = 12;
            this.jetGenericControl10.TabStop = false;
            this.jetGenericControl10.Tag = "";
            this.jetGenericControl10.UnitWidth = 50;
            this.jetGenericControl10.ValueWidth = 80;
            //
            // jetNameLabel1
            //
            this.jetNameLabel1.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel1.DragDropText = null;
            this.jetNameLabel1.JetID = "DR111";
            this.jetNameLabel1.Location = new System.Drawing.Point(81, 162);
            this.jetNameLabel1.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetNameLabel1.Name = "jetNameLabel1";
            this.jetNameLabel1.Size = new System.Drawing.Size(189, 28);
            this.jetNameLabel1.TabIndex = 11;
            this.jetNameLabel1.TabStop = false;
            this.jetNameLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // jetNameLabel2
            //
            this.jetNameLabel2.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel2.DragDropText = null;
            this.jetNameLabel2.JetID = "DR124";
            this.jetNameLabel2.Location = new System.Drawing.Point(478, 192);
            this.jetNameLabel2.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetNameLabel2.Name = "jetNameLabel2";
            this.jetNameLabel2.Size = new System.Drawing.Size(182, 28);
            this.jetNameLabel2.TabIndex = 13;
            this.jetNameLabel2.TabStop = false;
            this.jetNameLabel2.Tag = "DR124";
            this.jetNameLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // jetDoubleBox2
            //
            this.jetDoubleBox2.BackColor = System.Drawing.SystemColors.Control;
            this.jetDoubleBox2.JetID = "DR124";
            this.jetDoubleBox2.Location = new System.Drawing.Point(478, 223);
            this.jetDoubleBox2.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetDoubleBox2.Name = "jetDoubleBox2";
            this.jetDoubleBox2.Size = new System.Drawing.Size(69, 31);
            this.jetDoubleBox2.TabIndex = 2;
            this.jetDoubleBox2.Tag = "DR124";
            //
            // jetUnitLabel1
            //
            this.jetUnitLabel1.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel1.JetID = "DR126";
            this.jetUnitLabel1.Location = new System.Drawing.Point(689, 225);
            this.jetUnitLabel1.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new System.Drawing.Size(72, 31);
            this.jetUnitLabel1.TabIndex = 15;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // jetUnitLabel2
            //
            this.jetUnitLabel2.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel2.JetID = "DR111";
            this.jetUnitLabel2.Location = new System.Drawing.Point(164, 192);
            this.jetUnitLabel2.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new System.Drawing.Size(70, 31);
            this.jetUnitLabel2.TabIndex = 16;
            this.jetUnitLabel2.TabStop = false;
            this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // jetNameLabel3
            //
            this.jetNameLabel3.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel3.DragDropText = null;
            this.jetNameLabel3.JetID = "DR126";
            this.jetNameLabel3.Location = new System.Drawing.Point(604, 192);
            this.jetNameLabel3.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetNameLabel3.Name = "jetNameLabel3";
            this.jetNameLabel3.Size = new System.Drawing.Size(152, 28);
            this.jetNameLabel3.TabIndex = 17;
            this.jetNameLabel3.TabStop = false;
            this.jetNameLabel3.Tag = "DR126";
            this.jetNameLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // jetDoubleBox3
            //
            this.jetDoubleBox3.BackColor = System.Drawing.SystemColors.Control;
            this.jetDoubleBox3.JetID = "DR126";
            this.jetDoubleBox3.Location = new System.Drawing.Point(604, 223);
            this.jetDoubleBox3.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetDoubleBox3.Name = "jetDoubleBox3";
            this.jetDoubleBox3.Size = new System.Drawing.Size(69, 31);
            this.jetDoubleBox3.TabIndex = 3;
            this.jetDoubleBox3.Tag = "DR126";
            //
            // jetGenericControl1
            //
            this.jetGenericControl1.JetID = "DR113";
            this.jetGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(18, 458);
            this.jetGenericControl1.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 160;
            this.jetGenericControl1.Size = new System.Drawing.Size(525, 31);
            this.jetGenericControl1.TabIndex = 8;
            this.jetGenericControl1.Tag = "DriveControlVelocity.Tf";
            this.jetGenericControl1.UnitWidth = 50;
            this.jetGenericControl1.ValueWidth = 80;
            //
            // jetIntegerBox1
            //
            this.jetIntegerBox1.BackColor = System.Drawing.SystemColors.Control;
            this.jetIntegerBox1.JetID = "DR111";
            this.jetIntegerBox1.Location = new System.Drawing.Point(81, 192);
            this.jetIntegerBox1.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetIntegerBox1.Name = "jetIntegerBox1";
            this.jetIntegerBox1.Size = new System.Drawing.Size(74, 31);
            this.jetIntegerBox1.TabIndex = 1;
            //
            // zenriLixLabel4
            //
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 82252;
            this.zenriLixLabel4.Location = new System.Drawing.Point(18, 338);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(525, 25);
            this.zenriLixLabel4.TabIndex = 5;
            this.zenriLixLabel4.TabStop = false;
            //
            // zenriLixLabel1
            //
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 12004;
            this.zenriLixLabel1.Location = new System.Drawing.Point(579, 338);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(525, 25);
            this.zenriLixLabel1.TabIndex = 10;
            this.zenriLixLabel1.TabStop = false;
            //
            // colorPanel1
            //
            this.colorPanel1.BackColor = System.Drawing.Color.Azure;
            this.colorPanel1.Location = new System.Drawing.Point(18, 18);
            this.colorPanel1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new System.Drawing.Size(1080, 292);
            this.colorPanel1.TabIndex = 32;
            this.colorPanel1.TabStop = false;
            //
            // symbolLine5
            //
            this.symbolLine5.ArrowBotRight = false;
            this.symbolLine5.ArrowTopLeft = true;
            this.symbolLine5.BackColor = System.Drawing.Color.Azure;
            this.symbolLine5.Horizontal = false;
            this.symbolLine5.Location = new System.Drawing.Point(458, 162);
            this.symbolLine5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new System.Drawing.Size(15, 105);
            this.symbolLine5.TabIndex = 56;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 2F;
            //
            // symbolLine4
            //
            this.symbolLine4.ArrowBotRight = false;
            this.symbolLine4.ArrowTopLeft = false;
            this.symbolLine4.BackColor = System.Drawing.Color.Azure;
            this.symbolLine4.Horizontal = true;
            this.symbolLine4.Location = new System.Drawing.Point(464, 260);
            this.symbolLine4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.symbolLine4.Name = "symbolLine4";
            this.symbolLine4.Size = new System.Drawing.Size(634, 15);
            this.symbolLine4.TabIndex = 55;
            this.symbolLine4.TabStop = false;
            this.symbolLine4.Thickness = 2F;
            //
            // symbolLine3
            //
            this.symbolLine3.ArrowBotRight = false;
            this.symbolLine3.ArrowTopLeft = false;
            this.symbolLine3.BackColor = System.Drawing.Color.Azure;
            this.symbolLine3.Horizontal = true;
            this.symbolLine3.Location = new System.Drawing.Point(18, 51);
            this.symbolLine3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.symbolLine3.Name = "symbolLine3";
            this.symbolLine3.Size = new System.Drawing.Size(705, 15);
            this.symbolLine3.TabIndex = 54;
            this.symbolLine3.TabStop = false;
            this.symbolLine3.Thickness = 2F;
            //
            // symbolLine2
            //
            this.symbolLine2.ArrowBotRight = false;
            this.symbolLine2.ArrowTopLeft = false;
            this.symbolLine2.BackColor = System.Drawing.Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new System.Drawing.Point(464, 137);
            this.symbolLine2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new System.Drawing.Size(634, 15);
            this.symbolLine2.TabIndex = 53;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2F;
            //
            // symbolLimitation1
            //
            this.symbolLimitation1.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation1.JetID = null;
            this.symbolLimitation1.Location = new System.Drawing.Point(452, 129);
            this.symbolLimitation1.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new System.Drawing.Size(30, 31);
            this.symbolLimitation1.Symbol = SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation1.TabIndex = 52;
            this.symbolLimitation1.TabStop = false;
            //
            // symbolLimitation3
            //
            this.symbolLimitation3.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new System.Drawing.Point(706, 129);
            this.symbolLimitation3.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.symbolLimitation3.Name = "symbolLimitation3";
            this.symbolLimitation3.Size = new System.Drawing.Size(30, 31);
            this.symbolLimitation3.Symbol = SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation3.TabIndex = 51;
            this.symbolLimitation3.TabStop = false;
            //
            // symbolLine1
            //
            this.symbolLine1.ArrowBotRight = true;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = System.Drawing.Color.Azure;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new System.Drawing.Point(18, 135);
            this.symbolLine1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new System.Drawing.Size(432, 15);
            this.symbolLine1.TabIndex = 50;
            this.symbolLine1.TabStop = false;
            this.symbolLine1.Thickness = 2F;
            //
            // symbolLimitation2
            //
            this.symbolLimitation2.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new System.Drawing.Point(556, 109);
            this.symbolLimitation2.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new System.Drawing.Size(71, 73);
            this.symbolLimitation2.Symbol = SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation2.TabIndex = 57;
            this.symbolLimitation2.TabStop = false;
            //
            // symbolLine6
            //
            this.symbolLine6.ArrowBotRight = true;
            this.symbolLine6.ArrowTopLeft = false;
            this.symbolLine6.BackColor = System.Drawing.Color.Azure;
            this.symbolLine6.Horizontal = false;
            this.symbolLine6.Location = new System.Drawing.Point(714, 62);
            this.symbolLine6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.symbolLine6.Name = "symbolLine6";
            this.symbolLine6.Size = new System.Drawing.Size(15, 66);
            this.symbolLine6.TabIndex = 58;
            this.symbolLine6.TabStop = false;
            this.symbolLine6.Thickness = 2F;
            //
            // jetUnitLabel3
            //
            this.jetUnitLabel3.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel3.JetID = "DR629";
            this.jetUnitLabel3.Location = new System.Drawing.Point(832, 65);
            this.jetUnitLabel3.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetUnitLabel3.Name = "jetUnitLabel3";
            this.jetUnitLabel3.Size = new System.Drawing.Size(70, 31);
            this.jetUnitLabel3.TabIndex = 61;
            this.jetUnitLabel3.TabStop = false;
            this.jetUnitLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // jetDoubleBox1
            //
            this.jetDoubleBox1.BackColor = System.Drawing.SystemColors.Control;
            this.jetDoubleBox1.JetID = "DR629";
            this.jetDoubleBox1.Location = new System.Drawing.Point(732, 65);
            this.jetDoubleBox1.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetDoubleBox1.Name = "jetDoubleBox1";
            this.jetDoubleBox1.Size = new System.Drawing.Size(92, 31);
            this.jetDoubleBox1.TabIndex = 4;
            //
            // jetNameLabel4
            //
            this.jetNameLabel4.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel4.DragDropText = null;
            this.jetNameLabel4.JetID = "DR629";
            this.jetNameLabel4.Location = new System.Drawing.Point(732, 31);
            this.jetNameLabel4.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.jetNameLabel4.Name = "jetNameLabel4";
            this.jetNameLabel4.Size = new System.Drawing.Size(189, 31);
            this.jetNameLabel4.TabIndex = 59;
            this.jetNameLabel4.TabStop = false;
            this.jetNameLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // symbolLine7
            //
            this.symbolLine7.ArrowBotRight = false;
            this.symbolLine7.ArrowTopLeft = false;
            this.symbolLine7.BackColor = System.Drawing.Color.Azure;
            this.symbolLine7.Horizontal = true;
            this.symbolLine7.Location = new System.Drawing.Point(482, 168);
            this.symbolLine7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.symbolLine7.Name = "symbolLine7";
            this.symbolLine7.Size = new System.Drawing.Size(12, 15);
            this.symbolLine7.TabIndex = 62;
            this.symbolLine7.TabStop = false;
            this.symbolLine7.Thickness = 2F;
            //
            // AxisSetupControlVelocity
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.symbolLimitation3);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.symbolLine7);
            this.Controls.Add(this.jetUnitLabel3);
            this.Controls.Add(this.jetDoubleBox1);
            this.Controls.Add(this.jetNameLabel4);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.symbolLine6);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLine4);
            this.Controls.Add(this.symbolLine3);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.jetIntegerBox1);
            this.Controls.Add(this.jetGenericControl1);
            this.Controls.Add(this.jetDoubleBox3);
            this.Controls.Add(this.jetNameLabel3);
            this.Controls.Add(this.jetUnitLabel2);
            this.Controls.Add(this.jetUnitLabel1);
            this.Controls.Add(this.jetDoubleBox2);
            this.Controls.Add(this.jetNameLabel2);
            this.Controls.Add(this.jetNameLabel1);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.colorPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AxisSetupControlVelocity";
            this.Size = new System.Drawing.Size(1119, 543);
            this.ResumeLayout(false);
        }

        #endregion

        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl6;
        private ZenriLixGenericControl jetGenericControl7;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl10;
        private ZenriLixNameLabel jetNameLabel1;
        private ZenriLixNameLabel jetNameLabel2;
        private ZenriLixDoubleBox jetDoubleBox2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
        private ZenriLixNameLabel jetNameLabel3;
        private ZenriLixDoubleBox jetDoubleBox3;
        private ZenriLixGenericControl jetGenericControl1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox jetIntegerBox1;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixLabel zenriLixLabel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel colorPanel1;
        private SymbolLine symbolLine5;
        private SymbolLine symbolLine4;
        private SymbolLine symbolLine3;
        private SymbolLine symbolLine2;
        private SymbolLimitation symbolLimitation1;
        private SymbolLimitation symbolLimitation3;
        private SymbolLine symbolLine1;
        private SymbolLimitation symbolLimitation2;
        private SymbolLine symbolLine6;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel3;
        private ZenriLixDoubleBox jetDoubleBox1;
        private ZenriLixNameLabel jetNameLabel4;
        private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine7;
    }
}
