namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    using Solnolia.Motion.Setup.View.WinForms;
    using Solnolia.Motion.Setup.View.WinForms.ItemControls;
    using System.Drawing;
    using System.Windows.Controls;
    using System.Windows.Forms;

    /// <summary>
    /// axis setup control
    /// </summary>
    public class AxisSetupControlCurrent : SetupPage
    {
        private System.ComponentModel.IContainer components;

        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl6;
        private ZenriLixGenericControl jetGenericControl7;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl10;
        private ZenriLixNameLabel jetNameLabel1;
        private ZenriLixDoubleBox jetDoubleBox1;
        private ZenriLixNameLabel jetNameLabel2;
        private ZenriLixDoubleBox jetDoubleBox2;
        private JetUnitLabel jetUnitLabel1;
        private JetUnitLabel jetUnitLabel2;
        private ColorPanel colorPanel1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixDoubleBox jetDoubleBox3;
        private ZenriLixDoubleBox jetDoubleBox4;
        private JetUnitLabel jetUnitLabel3;
        private SymbolLimitation symbolLimitation1;
        private SymbolLine symbolLine1;
        private SymbolLimitation symbolLimitation2;
        private SymbolLine symbolLine2;
        private SymbolLine symbolLine3;
        private SymbolLine symbolLine4;
        private SymbolLine symbolLine5;
        private SymbolLimitation symbolLimitation3;
        private SymbolLimitation filterDia;
        private JetUnitLabel filterUnit;
        private ZenriLixDoubleBox filterValue;
        private ZenriLixNameLabel filterName;
        private JetCommandButton btnCalculateKp;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixNameLabel jetNameLabel3;
        private ZenriLixNameLabel jetNameLabel4;

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisSetupControlCurrent"/> class.
        /// </summary>
        public AxisSetupControlCurrent()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
            this.jetUnitLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.filterUnit = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.btnCalculateKp = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetNameLabel4 = new ZenriLixNameLabel();
            this.jetNameLabel3 = new ZenriLixNameLabel();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.symbolLimitation2 = new SymbolLimitation();
            this.symbolLimitation1 = new SymbolLimitation();
            this.filterDia = new SymbolLimitation();
            this.filterValue = new ZenriLixDoubleBox();
            this.filterName = new ZenriLixNameLabel();
            this.symbolLimitation3 = new SymbolLimitation();
            this.symbolLine5 = new SymbolLine();
            this.symbolLine4 = new SymbolLine();
            this.symbolLine3 = new SymbolLine();
            this.symbolLine2 = new SymbolLine();
            this.jetDoubleBox4 = new ZenriLixDoubleBox();
            this.jetDoubleBox3 = new ZenriLixDoubleBox();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.jetDoubleBox2 = new ZenriLixDoubleBox();
            this.jetNameLabel2 = new ZenriLixNameLabel();
            this.jetDoubleBox1 = new ZenriLixDoubleBox();
            this.jetNameLabel1 = new ZenriLixNameLabel();
            this.jetGenericControl10 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.symbolLine1 = new SymbolLine();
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
            this.colorPanel1.Location = new System.Drawing.Point(12, 11);
            this.colorPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new System.Drawing.Size(724, 190);
            this.colorPanel1.TabIndex = 18;
            this.colorPanel1.TabStop = false;
            // 
            // jetUnitLabel3
            // 
            this.jetUnitLabel3.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel3.JetID = "DR504";
            this.jetUnitLabel3.Location = new System.Drawing.Point(624, 123);
            this.jetUnitLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel3.Name = "jetUnitLabel3";
            this.jetUnitLabel3.Size = new System.Drawing.Size(35, 20);
            this.jetUnitLabel3.TabIndex = 32;
            this.jetUnitLabel3.TabStop = false;
            this.jetUnitLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filterUnit
            // 
            this.filterUnit.BackColor = System.Drawing.Color.Azure;
            this.filterUnit.JetID = "DR497";
            this.filterUnit.Location = new System.Drawing.Point(247, 115);
            this.filterUnit.Margin = new System.Windows.Forms.Padding(4);
            this.filterUnit.Name = "filterUnit";
            this.filterUnit.Size = new System.Drawing.Size(47, 20);
            this.filterUnit.TabIndex = 43;
            this.filterUnit.TabStop = false;
            this.filterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCalculateKp
            // 
            this.btnCalculateKp.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnCalculateKp.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnCalculateKp.Image = null;
            this.btnCalculateKp.JetID = "CalculateKp";
            this.btnCalculateKp.Location = new System.Drawing.Point(200, 324);
            this.btnCalculateKp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCalculateKp.Name = "btnCalculateKp";
            this.btnCalculateKp.Size = new System.Drawing.Size(80, 20);
            this.btnCalculateKp.TabIndex = 11;
            // 
            // jetNameLabel4
            // 
            this.jetNameLabel4.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel4.DragDropText = null;
            this.jetNameLabel4.JetID = "DR504";
            this.jetNameLabel4.Location = new System.Drawing.Point(568, 101);
            this.jetNameLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.jetNameLabel4.Name = "jetNameLabel4";
            this.jetNameLabel4.Size = new System.Drawing.Size(57, 18);
            this.jetNameLabel4.TabIndex = 49;
            this.jetNameLabel4.TabStop = false;
            this.jetNameLabel4.Tag = "";
            this.jetNameLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetNameLabel3
            // 
            this.jetNameLabel3.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel3.DragDropText = null;
            this.jetNameLabel3.JetID = "DR503";
            this.jetNameLabel3.Location = new System.Drawing.Point(505, 101);
            this.jetNameLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.jetNameLabel3.Name = "jetNameLabel3";
            this.jetNameLabel3.Size = new System.Drawing.Size(57, 18);
            this.jetNameLabel3.TabIndex = 48;
            this.jetNameLabel3.TabStop = false;
            this.jetNameLabel3.Tag = "";
            this.jetNameLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.LabelNo = 81074;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 324);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(183, 20);
            this.zenriLixLabel4.TabIndex = 10;
            this.zenriLixLabel4.TabStop = false;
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
            this.symbolLimitation2.BackColor = Color.Azure;
            this.symbolLimitation2.BorderStyle = BorderStyle.FixedSingle;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new System.Drawing.Point(587, 39);
            this.symbolLimitation2.Margin = new System.Windows.Forms.Padding(4);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new System.Drawing.Size(48, 48);
            this.symbolLimitation2.Symbol = SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation2.TabIndex = 35;
            this.symbolLimitation2.TabStop = false;
            // 
            // symbolLimitation1
            // 
            this.symbolLimitation1.BackColor = Color.Azure;
            this.symbolLimitation1.BorderStyle = BorderStyle.FixedSingle;
            this.symbolLimitation1.JetID = "DR127";
            this.symbolLimitation1.Location = new System.Drawing.Point(46, 39);
            this.symbolLimitation1.Margin = new System.Windows.Forms.Padding(4);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new System.Drawing.Size(48, 48);
            this.symbolLimitation1.Symbol = SymbolLimitation.SymbolType.DiagramLimitation;
            this.symbolLimitation1.TabIndex = 33;
            this.symbolLimitation1.TabStop = false;
            // 
            // filterDia
            // 
            this.filterDia.BackColor = System.Drawing.Color.Azure;
            this.filterDia.BorderStyle = BorderStyle.FixedSingle;
            this.filterDia.JetID = "DR497";
            this.filterDia.Location = new System.Drawing.Point(190, 39);
            this.filterDia.Margin = new System.Windows.Forms.Padding(4);
            this.filterDia.Name = "filterDia";
            this.filterDia.Size = new System.Drawing.Size(48, 48);
            this.filterDia.Symbol = SymbolLimitation.SymbolType.DiagramFilter;
            this.filterDia.TabIndex = 44;
            this.filterDia.TabStop = false;
            // 
            // filterValue
            // 
            this.filterValue.BackColor = SystemColors.Control;
            this.filterValue.JetID = "DR497";
            this.filterValue.Location = new System.Drawing.Point(168, 123);
            this.filterValue.Margin = new System.Windows.Forms.Padding(5);
            this.filterValue.Name = "filterValue";
            this.filterValue.Size = new System.Drawing.Size(73, 20);
            this.filterValue.TabIndex = 2;
            // 
            // filterName
            // 
            this.filterName.BackColor = System.Drawing.Color.Azure;
            this.filterName.DragDropText = null;
            this.filterName.JetID = "DR497";
            this.filterName.Location = new System.Drawing.Point(168, 91);
            this.filterName.Margin = new System.Windows.Forms.Padding(4);
            this.filterName.Name = "filterName";
            this.filterName.Size = new System.Drawing.Size(126, 26);
            this.filterName.TabIndex = 41;
            this.filterName.TabStop = false;
            this.filterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // symbolLimitation3
            // 
            this.symbolLimitation3.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new System.Drawing.Point(441, 51);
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
            this.symbolLine5.Location = new System.Drawing.Point(459, 82);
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
            this.symbolLine4.Location = new System.Drawing.Point(446, 71);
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
            this.symbolLine3.Location = new System.Drawing.Point(450, 174);
            this.symbolLine3.Name = "symbolLine3";
            this.symbolLine3.Size = new System.Drawing.Size(286, 4);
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
            this.symbolLine2.Location = new System.Drawing.Point(462, 56);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new System.Drawing.Size(274, 10);
            this.symbolLine2.TabIndex = 36;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2F;
            // 
            // jetDoubleBox4
            // 
            this.jetDoubleBox4.BackColor = SystemColors.Control;
            this.jetDoubleBox4.JetID = "DR504";
            this.jetDoubleBox4.Location = new System.Drawing.Point(568, 123);
            this.jetDoubleBox4.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox4.Name = "jetDoubleBox4";
            this.jetDoubleBox4.Size = new System.Drawing.Size(50, 20);
            this.jetDoubleBox4.TabIndex = 5;
            // 
            // jetDoubleBox3
            // 
            this.jetDoubleBox3.BackColor = SystemColors.Control;
            this.jetDoubleBox3.JetID = "DR503";
            this.jetDoubleBox3.Location = new System.Drawing.Point(505, 123);
            this.jetDoubleBox3.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox3.Name = "jetDoubleBox3";
            this.jetDoubleBox3.Size = new System.Drawing.Size(48, 20);
            this.jetDoubleBox3.TabIndex = 4;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.zenriLixLabel2.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 12004;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 220);
            this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 12;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.zenriLixLabel1.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 82251;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 220);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 6;
            this.zenriLixLabel1.TabStop = false;
            // 
            // jetDoubleBox2
            // 
            this.jetDoubleBox2.BackColor = SystemColors.Control;
            this.jetDoubleBox2.JetID = "DR125";
            this.jetDoubleBox2.Location = new System.Drawing.Point(314, 123);
            this.jetDoubleBox2.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox2.Name = "jetDoubleBox2";
            this.jetDoubleBox2.Size = new System.Drawing.Size(72, 20);
            this.jetDoubleBox2.TabIndex = 3;
            // 
            // jetNameLabel2
            // 
            this.jetNameLabel2.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel2.DragDropText = null;
            this.jetNameLabel2.JetID = "DR125";
            this.jetNameLabel2.Location = new System.Drawing.Point(314, 91);
            this.jetNameLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.jetNameLabel2.Name = "jetNameLabel2";
            this.jetNameLabel2.Size = new System.Drawing.Size(126, 26);
            this.jetNameLabel2.TabIndex = 13;
            this.jetNameLabel2.TabStop = false;
            this.jetNameLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetDoubleBox1
            // 
            this.jetDoubleBox1.BackColor = SystemColors.Control;
            this.jetDoubleBox1.JetID = "DR127";
            this.jetDoubleBox1.Location = new System.Drawing.Point(23, 123);
            this.jetDoubleBox1.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox1.Name = "jetDoubleBox1";
            this.jetDoubleBox1.Size = new System.Drawing.Size(73, 20);
            this.jetDoubleBox1.TabIndex = 1;
            // 
            // jetNameLabel1
            // 
            this.jetNameLabel1.BackColor = System.Drawing.Color.Azure;
            this.jetNameLabel1.DragDropText = null;
            this.jetNameLabel1.JetID = "DR127";
            this.jetNameLabel1.Location = new System.Drawing.Point(23, 91);
            this.jetNameLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.jetNameLabel1.Name = "jetNameLabel1";
            this.jetNameLabel1.Size = new System.Drawing.Size(126, 26);
            this.jetNameLabel1.TabIndex = 11;
            this.jetNameLabel1.TabStop = false;
            this.jetNameLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR621";
            this.jetGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl10.Location = new System.Drawing.Point(386, 298);
            this.jetGenericControl10.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.NameWidth = 160;
            this.jetGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl10.TabIndex = 15;
            this.jetGenericControl10.TabStop = false;
            this.jetGenericControl10.Tag = "DriveControlCurrent.ActualTorque";
            this.jetGenericControl10.UnitWidth = 50; 
            this.jetGenericControl10.ValueWidth = 80;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR620";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(386, 272);
            this.jetGenericControl9.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 160;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 14;
            this.jetGenericControl9.TabStop = false;
            this.jetGenericControl9.Tag = "DriveControlCurrent.ActualCurrentPercent";
            this.jetGenericControl9.UnitWidth = 50;
            this.jetGenericControl9.ValueWidth = 80;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR561";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(386, 246);
            this.jetGenericControl8.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 160;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 13;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "DriveControlCurrent.ActualCurrent";
            this.jetGenericControl8.UnitWidth = 50;
            this.jetGenericControl8.ValueWidth = 80;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR502";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(12, 298);
            this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 190;
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 9;
            this.jetGenericControl7.Tag = "DR502";
            this.jetGenericControl7.UnitWidth = 60;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "VIRT.Drive.OverloadFactor";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(12, 272);
            this.jetGenericControl6.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 190;
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl6.TabIndex = 8;
            this.jetGenericControl6.Tag = "DriveControlCurrent.OverloadFactor";
            this.jetGenericControl6.UnitWidth = 60;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "VIRT.Drive.NominalCurrent";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 246);
            this.jetGenericControl5.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 190;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 7;
            this.jetGenericControl5.Tag = "DriveControlCurrent.NominalCurrent";
            this.jetGenericControl5.UnitWidth = 60;
            // 
            // symbolLine1
            // 
            this.symbolLine1.ArrowBotRight = true;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = System.Drawing.Color.Azure;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new System.Drawing.Point(12, 56);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new System.Drawing.Size(428, 10);
            this.symbolLine1.TabIndex = 34;
            this.symbolLine1.TabStop = false;
            this.symbolLine1.Thickness = 2F;
            // 
            // AxisSetupControlCurrent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetNameLabel4);
            this.Controls.Add(this.jetNameLabel3);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.btnCalculateKp);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.filterDia);
            this.Controls.Add(this.filterUnit);
            this.Controls.Add(this.filterValue);
            this.Controls.Add(this.filterName);
            this.Controls.Add(this.symbolLimitation3);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLine4);
            this.Controls.Add(this.symbolLine3);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.jetUnitLabel3);
            this.Controls.Add(this.jetDoubleBox4);
            this.Controls.Add(this.jetDoubleBox3);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetUnitLabel2);
            this.Controls.Add(this.jetUnitLabel1);
            this.Controls.Add(this.jetDoubleBox2);
            this.Controls.Add(this.jetNameLabel2);
            this.Controls.Add(this.jetDoubleBox1);
            this.Controls.Add(this.jetNameLabel1);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupControlCurrent";
            this.Size = new System.Drawing.Size(752, 354);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
