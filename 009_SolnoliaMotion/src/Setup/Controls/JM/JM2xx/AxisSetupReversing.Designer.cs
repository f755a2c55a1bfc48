using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSetupReversing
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSetupReversing));
            this.btnStartReversing = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.btnStopReversing = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetIntegerBox1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox();
            this.jetUnitLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetSlopeState1 = new JetSlopeState();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.jetGenericControl14 = new ZenriLixGenericControl();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.jetDoubleBox2 = new ZenriLixDoubleBox();
            this.jetDoubleBox1 = new ZenriLixDoubleBox();
            this.jetGenericControl10 = new ZenriLixGenericControl();
            this.jetMiniOsci1 = new JetMiniOsci();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.axisPanel1 = new JetAxisAnimation();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.pnlScrollArea = new System.Windows.Forms.Panel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.pnlScrollArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartReversing
            // 
            this.btnStartReversing.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStartReversing.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStartReversing.Image = ((System.Drawing.Image)(resources.GetObject("btnStartReversing.Image")));
            this.btnStartReversing.JetID = "StartReversing";
            this.btnStartReversing.Location = new System.Drawing.Point(304, 376);
            this.btnStartReversing.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStartReversing.Name = "btnStartReversing";
            this.btnStartReversing.Size = new System.Drawing.Size(27, 20);
            this.btnStartReversing.TabIndex = 10;
            // 
            // jetUnitLabel1
            // 
            this.jetUnitLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel1.JetID = "DR132";
            this.jetUnitLabel1.Location = new System.Drawing.Point(108, 350);
            this.jetUnitLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new System.Drawing.Size(35, 20);
            this.jetUnitLabel1.TabIndex = 5;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStopReversing
            // 
            this.btnStopReversing.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStopReversing.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStopReversing.Image = ((System.Drawing.Image)(resources.GetObject("btnStopReversing.Image")));
            this.btnStopReversing.JetID = "StopReversing";
            this.btnStopReversing.Location = new System.Drawing.Point(337, 376);
            this.btnStopReversing.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStopReversing.Name = "btnStopReversing";
            this.btnStopReversing.Size = new System.Drawing.Size(25, 20);
            this.btnStopReversing.TabIndex = 11;
            // 
            // jetUnitLabel2
            // 
            this.jetUnitLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel2.JetID = "DR133";
            this.jetUnitLabel2.Location = new System.Drawing.Point(326, 350);
            this.jetUnitLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new System.Drawing.Size(35, 20);
            this.jetUnitLabel2.TabIndex = 7;
            this.jetUnitLabel2.TabStop = false;
            this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetIntegerBox1
            // 
            this.jetIntegerBox1.JetID = "DR131";
            this.jetIntegerBox1.Location = new System.Drawing.Point(143, 376);
            this.jetIntegerBox1.Margin = new System.Windows.Forms.Padding(4);
            this.jetIntegerBox1.Name = "jetIntegerBox1";
            this.jetIntegerBox1.Size = new System.Drawing.Size(48, 20);
            this.jetIntegerBox1.TabIndex = 8;
            // 
            // jetUnitLabel3
            // 
            this.jetUnitLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel3.JetID = "DR131";
            this.jetUnitLabel3.Location = new System.Drawing.Point(197, 376);
            this.jetUnitLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel3.Name = "jetUnitLabel3";
            this.jetUnitLabel3.Size = new System.Drawing.Size(35, 20);
            this.jetUnitLabel3.TabIndex = 9;
            this.jetUnitLabel3.TabStop = false;
            this.jetUnitLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetSlopeState1
            // 
            this.jetSlopeState1.BackColor = System.Drawing.SystemColors.Control;
            this.jetSlopeState1.Location = new System.Drawing.Point(17, 224);
            this.jetSlopeState1.Margin = new System.Windows.Forms.Padding(4);
            this.jetSlopeState1.MotionObject = JetSlopeState.MotionObjectType.JM2xx;
            this.jetSlopeState1.Name = "jetSlopeState1";
            this.jetSlopeState1.Size = new System.Drawing.Size(34, 14);
            this.jetSlopeState1.TabIndex = 79;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 2536;
            this.zenriLixLabel2.Location = new System.Drawing.Point(4, 217);
            this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 21;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 12004;
            this.zenriLixLabel3.Location = new System.Drawing.Point(4, 1);
            this.zenriLixLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 12;
            this.zenriLixLabel3.TabStop = false;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Mechanik / Last";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 11002;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DR561";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(4, 77);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 16;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "DR100.6";
            this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(140, 183);
            this.jetGenericControl14.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 194;
            this.jetGenericControl14.Size = new System.Drawing.Size(214, 20);
            this.jetGenericControl14.TabIndex = 20;
            this.jetGenericControl14.TabStop = false;
            this.jetGenericControl14.Tag = "";
            this.jetGenericControl14.UnitWidth = 0;
            this.jetGenericControl14.ValueWidth = 20;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR100.5";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(140, 157);
            this.jetGenericControl13.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 194;
            this.jetGenericControl13.Size = new System.Drawing.Size(214, 20);
            this.jetGenericControl13.TabIndex = 19;
            this.jetGenericControl13.TabStop = false;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 0;
            this.jetGenericControl13.ValueWidth = 20;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR100.4";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(140, 131);
            this.jetGenericControl12.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 194;
            this.jetGenericControl12.Size = new System.Drawing.Size(214, 20);
            this.jetGenericControl12.TabIndex = 18;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 0;
            this.jetGenericControl12.ValueWidth = 20;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DR572";
            this.jetGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(4, 373);
            this.jetGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 180;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl1.TabIndex = 27;
            this.jetGenericControl1.Tag = "";
            this.jetGenericControl1.UnitWidth = 25;
            this.jetGenericControl1.ValueWidth = 125;
            // 
            // jetDoubleBox2
            // 
            this.jetDoubleBox2.JetID = "DR133";
            this.jetDoubleBox2.Location = new System.Drawing.Point(230, 350);
            this.jetDoubleBox2.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox2.Name = "jetDoubleBox2";
            this.jetDoubleBox2.Size = new System.Drawing.Size(90, 20);
            this.jetDoubleBox2.TabIndex = 6;
            // 
            // jetDoubleBox1
            // 
            this.jetDoubleBox1.JetID = "DR132";
            this.jetDoubleBox1.Location = new System.Drawing.Point(12, 350);
            this.jetDoubleBox1.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox1.Name = "jetDoubleBox1";
            this.jetDoubleBox1.Size = new System.Drawing.Size(90, 20);
            this.jetDoubleBox1.TabIndex = 4;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR100.2";
            this.jetGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl10.Location = new System.Drawing.Point(4, 131);
            this.jetGenericControl10.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.NameWidth = 110;
            this.jetGenericControl10.Size = new System.Drawing.Size(130, 28);
            this.jetGenericControl10.TabIndex = 17;
            this.jetGenericControl10.TabStop = false;
            this.jetGenericControl10.Tag = "";
            this.jetGenericControl10.UnitWidth = 0;
            this.jetGenericControl10.ValueWidth = 20;
            // 
            // jetMiniOsci1
            // 
            this.jetMiniOsci1.AxCategory = AxisCategory.JM2xx;
            this.jetMiniOsci1.Location = new System.Drawing.Point(12, 38);
            this.jetMiniOsci1.Margin = new System.Windows.Forms.Padding(4);
            this.jetMiniOsci1.Name = "jetMiniOsci1";
            this.jetMiniOsci1.Size = new System.Drawing.Size(350, 150);
            this.jetMiniOsci1.TabIndex = 2;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR129";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(4, 52);
            this.jetGenericControl9.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 180;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 15;
            this.jetGenericControl9.TabStop = false;
            this.jetGenericControl9.Tag = "";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR119";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(4, 102);
            this.jetGenericControl8.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 180;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 14;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 50;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR109";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(4, 27);
            this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 180;
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 13;
            this.jetGenericControl7.TabStop = false;
            this.jetGenericControl7.Tag = "";
            this.jetGenericControl7.UnitWidth = 50;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DR140";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(4, 347);
            this.jetGenericControl6.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 180;
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl6.TabIndex = 26;
            this.jetGenericControl6.Tag = "";
            this.jetGenericControl6.UnitWidth = 25;
            this.jetGenericControl6.ValueWidth = 125;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DR107";
            this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(4, 321);
            this.jetGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 180;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 25;
            this.jetGenericControl4.Tag = "";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DR105";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(4, 269);
            this.jetGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 180;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl3.TabIndex = 23;
            this.jetGenericControl3.Tag = "";
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DR103";
            this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(4, 243);
            this.jetGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 180;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 22;
            this.jetGenericControl2.Tag = "";
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = AxisCategory.JM2xx;
            this.axisPanel1.Location = new System.Drawing.Point(12, 220);
            this.axisPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.axisPanel1.Mode = JetAxisAnimation.AnimationMode.Reversing;
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new System.Drawing.Size(350, 120);
            this.axisPanel1.SwitchesSupported = true;
            this.axisPanel1.TabIndex = 3;
            this.axisPanel1.TabStop = false;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DR106";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(4, 295);
            this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 24;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // pnlScrollArea
            // 
            this.pnlScrollArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlScrollArea.AutoScroll = true;
            this.pnlScrollArea.Controls.Add(this.pnlBorder);
            this.pnlScrollArea.Controls.Add(this.zenriLixGenericControl2);
            this.pnlScrollArea.Controls.Add(this.zenriLixLabel5);
            this.pnlScrollArea.Controls.Add(this.zenriLixLabel4);
            this.pnlScrollArea.Controls.Add(this.zenriLixLabel2);
            this.pnlScrollArea.Controls.Add(this.zenriLixGenericControl4);
            this.pnlScrollArea.Controls.Add(this.zenriLixLabel3);
            this.pnlScrollArea.Controls.Add(this.zenriLixGenericControl6);
            this.pnlScrollArea.Controls.Add(this.zenriLixGenericControl1);
            this.pnlScrollArea.Controls.Add(this.zenriLixGenericControl3);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl14);
            this.pnlScrollArea.Controls.Add(this.zenriLixGenericControl5);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl13);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl2);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl12);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl3);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl1);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl4);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl6);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl7);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl8);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl9);
            this.pnlScrollArea.Controls.Add(this.jetGenericControl10);
            this.pnlScrollArea.Location = new System.Drawing.Point(382, 12);
            this.pnlScrollArea.Name = "pnlScrollArea";
            this.pnlScrollArea.Size = new System.Drawing.Size(390, 406);
            this.pnlScrollArea.TabIndex = 80;
            // 
            // pnlBorder
            // 
            this.pnlBorder.Location = new System.Drawing.Point(5, 577);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(350, 8);
            this.pnlBorder.TabIndex = 93;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "Lageregelung";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 82253;
            this.zenriLixLabel5.Location = new System.Drawing.Point(4, 498);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 84;
            this.zenriLixLabel5.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Drehzahl-Regelung";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 82252;
            this.zenriLixLabel4.Location = new System.Drawing.Point(4, 411);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 81;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR550";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(4, 550);
            this.zenriLixGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 86;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DR124";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(4, 437);
            this.zenriLixGenericControl6.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 82;
            this.zenriLixGenericControl6.Tag = "DR103";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR110";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(4, 524);
            this.zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 85;
            this.zenriLixGenericControl3.Tag = "DR103";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "DR126";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(4, 463);
            this.zenriLixGenericControl5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 180;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 83;
            this.zenriLixGenericControl5.Tag = "DR103";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // AxisSetupReversing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetSlopeState1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetUnitLabel3);
            this.Controls.Add(this.jetIntegerBox1);
            this.Controls.Add(this.jetUnitLabel2);
            this.Controls.Add(this.jetDoubleBox2);
            this.Controls.Add(this.btnStopReversing);
            this.Controls.Add(this.jetUnitLabel1);
            this.Controls.Add(this.jetDoubleBox1);
            this.Controls.Add(this.btnStartReversing);
            this.Controls.Add(this.jetMiniOsci1);
            this.Controls.Add(this.axisPanel1);
            this.Controls.Add(this.pnlScrollArea);
            this.Name = "AxisSetupReversing";
            this.Size = new System.Drawing.Size(790, 427);
            this.pnlScrollArea.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private JetAxisAnimation axisPanel1;
        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl6;
        private ZenriLixGenericControl jetGenericControl7;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl9;
        private JetMiniOsci jetMiniOsci1;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl14;
        private ZenriLixGenericControl jetGenericControl10;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStartReversing;
        private ZenriLixDoubleBox jetDoubleBox1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStopReversing;
        private ZenriLixDoubleBox jetDoubleBox2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox jetIntegerBox1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel3;
        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixLabel zenriLixLabel2;
        private JetSlopeState jetSlopeState1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private System.Windows.Forms.Panel pnlScrollArea;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private System.Windows.Forms.Panel pnlBorder;
    }
}
