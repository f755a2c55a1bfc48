using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class AxisSetupReversing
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSetupReversing));
            this.btnStartReversing = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetDoubleBox1 = new ZenriLixDoubleBox();
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.btnStopReversing = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetDoubleBox2 = new ZenriLixDoubleBox();
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetIntegerBox1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox();
            this.jetUnitLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetMC019008B2 = new ZenriLixGenericControl();
            this.jetMC019008B0 = new ZenriLixGenericControl();
            this.jetMC019008B1 = new ZenriLixGenericControl();
            this.jetMC015001 = new ZenriLixGenericControl();
            this.jetMC019009B0 = new ZenriLixGenericControl();
            this.jetMiniOsci1 = new JetMiniOsci();
            this.jetMC019206 = new ZenriLixGenericControl();
            this.jetMC019209 = new ZenriLixGenericControl();
            this.jetDR561 = new ZenriLixGenericControl();
            this.jetMC019208 = new ZenriLixGenericControl();
            this.jetMC014001 = new ZenriLixGenericControl();
            this.jetMC010506 = new ZenriLixGenericControl();
            this.jetMC010505 = new ZenriLixGenericControl();
            this.jetMC010503 = new ZenriLixGenericControl();
            this.axisPanel1 = new JetAxisAnimation();
            this.lblReversing = new ZenriLixLabel();
            this.lblStatus = new ZenriLixLabel();
            this.lblSlope = new ZenriLixLabel();
            this.jetMC010504 = new ZenriLixGenericControl();
            this.pnlScrollArea = new System.Windows.Forms.Panel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.lblPositionController = new ZenriLixLabel();
            this.lblSpeedController = new ZenriLixLabel();
            this.jetDR550 = new ZenriLixGenericControl();
            this.jetDR124 = new ZenriLixGenericControl();
            this.jetDR110 = new ZenriLixGenericControl();
            this.jetDR126 = new ZenriLixGenericControl();
            this.jetSlopeState = new JetSlopeState();
            this.pnlScrollArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartReversing
            // 
            this.btnStartReversing.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStartReversing.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStartReversing.Image = ((System.Drawing.Image)(resources.GetObject("btnStartReversing.Image")));
            this.btnStartReversing.JetID = "MCStartReversing";
            this.btnStartReversing.Location = new System.Drawing.Point(304, 376);
            this.btnStartReversing.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStartReversing.Name = "btnStartReversing";
            this.btnStartReversing.Size = new System.Drawing.Size(27, 20);
            this.btnStartReversing.TabIndex = 5;
            // 
            // jetDoubleBox1
            // 
            this.jetDoubleBox1.JetID = "VIRT.MCAxis.ReversingLimitMin";
            this.jetDoubleBox1.Location = new System.Drawing.Point(12, 350);
            this.jetDoubleBox1.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox1.Name = "jetDoubleBox1";
            this.jetDoubleBox1.Size = new System.Drawing.Size(90, 20);
            this.jetDoubleBox1.TabIndex = 2;
            // 
            // jetUnitLabel1
            // 
            this.jetUnitLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel1.JetID = "VIRT.MCAxis.ReversingLimitMin";
            this.jetUnitLabel1.Location = new System.Drawing.Point(108, 350);
            this.jetUnitLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new System.Drawing.Size(35, 20);
            this.jetUnitLabel1.TabIndex = 45;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStopReversing
            // 
            this.btnStopReversing.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStopReversing.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStopReversing.Image = ((System.Drawing.Image)(resources.GetObject("btnStopReversing.Image")));
            this.btnStopReversing.JetID = "MCStopReversing";
            this.btnStopReversing.Location = new System.Drawing.Point(337, 376);
            this.btnStopReversing.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStopReversing.Name = "btnStopReversing";
            this.btnStopReversing.Size = new System.Drawing.Size(25, 20);
            this.btnStopReversing.TabIndex = 6;
            // 
            // jetDoubleBox2
            // 
            this.jetDoubleBox2.JetID = "VIRT.MCAxis.ReversingLimitMax";
            this.jetDoubleBox2.Location = new System.Drawing.Point(230, 350);
            this.jetDoubleBox2.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox2.Name = "jetDoubleBox2";
            this.jetDoubleBox2.Size = new System.Drawing.Size(90, 20);
            this.jetDoubleBox2.TabIndex = 3;
            // 
            // jetUnitLabel2
            // 
            this.jetUnitLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel2.JetID = "VIRT.MCAxis.ReversingLimitMax";
            this.jetUnitLabel2.Location = new System.Drawing.Point(326, 350);
            this.jetUnitLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new System.Drawing.Size(35, 20);
            this.jetUnitLabel2.TabIndex = 51;
            this.jetUnitLabel2.TabStop = false;
            this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetIntegerBox1
            // 
            this.jetIntegerBox1.JetID = "VIRT.MCAxis.ReversingTime";
            this.jetIntegerBox1.Location = new System.Drawing.Point(143, 376);
            this.jetIntegerBox1.Margin = new System.Windows.Forms.Padding(4);
            this.jetIntegerBox1.Name = "jetIntegerBox1";
            this.jetIntegerBox1.Size = new System.Drawing.Size(48, 20);
            this.jetIntegerBox1.TabIndex = 4;
            // 
            // jetUnitLabel3
            // 
            this.jetUnitLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel3.JetID = "VIRT.MCAxis.ReversingTime";
            this.jetUnitLabel3.Location = new System.Drawing.Point(197, 376);
            this.jetUnitLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel3.Name = "jetUnitLabel3";
            this.jetUnitLabel3.Size = new System.Drawing.Size(35, 20);
            this.jetUnitLabel3.TabIndex = 53;
            this.jetUnitLabel3.TabStop = false;
            this.jetUnitLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetMC019008B2
            // 
            this.jetMC019008B2.JetID = "MC019008.2";
            this.jetMC019008B2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019008B2.Location = new System.Drawing.Point(140, 196);
            this.jetMC019008B2.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC019008B2.Name = "jetMC019008B2";
            this.jetMC019008B2.NameWidth = 194;
            this.jetMC019008B2.Size = new System.Drawing.Size(214, 20);
            this.jetMC019008B2.TabIndex = 40;
            this.jetMC019008B2.TabStop = false;
            this.jetMC019008B2.Tag = "";
            this.jetMC019008B2.UnitWidth = 0;
            this.jetMC019008B2.ValueWidth = 20;
            // 
            // jetMC019008B0
            // 
            this.jetMC019008B0.JetID = "MC019008.0";
            this.jetMC019008B0.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019008B0.Location = new System.Drawing.Point(140, 170);
            this.jetMC019008B0.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC019008B0.Name = "jetMC019008B0";
            this.jetMC019008B0.NameWidth = 194;
            this.jetMC019008B0.Size = new System.Drawing.Size(214, 20);
            this.jetMC019008B0.TabIndex = 39;
            this.jetMC019008B0.TabStop = false;
            this.jetMC019008B0.Tag = "";
            this.jetMC019008B0.UnitWidth = 0;
            this.jetMC019008B0.ValueWidth = 20;
            // 
            // jetMC019008B1
            // 
            this.jetMC019008B1.JetID = "MC019008.1";
            this.jetMC019008B1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019008B1.Location = new System.Drawing.Point(140, 144);
            this.jetMC019008B1.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC019008B1.Name = "jetMC019008B1";
            this.jetMC019008B1.NameWidth = 194;
            this.jetMC019008B1.Size = new System.Drawing.Size(214, 20);
            this.jetMC019008B1.TabIndex = 38;
            this.jetMC019008B1.TabStop = false;
            this.jetMC019008B1.Tag = "";
            this.jetMC019008B1.UnitWidth = 0;
            this.jetMC019008B1.ValueWidth = 20;
            // 
            // jetMC015001
            // 
            this.jetMC015001.JetID = "MC015001";
            this.jetMC015001.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC015001.Location = new System.Drawing.Point(5, 378);
            this.jetMC015001.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC015001.Name = "jetMC015001";
            this.jetMC015001.NameWidth = 200;
            this.jetMC015001.Size = new System.Drawing.Size(350, 24);
            this.jetMC015001.TabIndex = 6;
            this.jetMC015001.Tag = "";
            this.jetMC015001.UnitWidth = 50;
            // 
            // jetMC019009B0
            // 
            this.jetMC019009B0.JetID = "MC019009.0";
            this.jetMC019009B0.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019009B0.Location = new System.Drawing.Point(5, 144);
            this.jetMC019009B0.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC019009B0.Name = "jetMC019009B0";
            this.jetMC019009B0.NameWidth = 110;
            this.jetMC019009B0.Size = new System.Drawing.Size(130, 28);
            this.jetMC019009B0.TabIndex = 41;
            this.jetMC019009B0.TabStop = false;
            this.jetMC019009B0.Tag = "";
            this.jetMC019009B0.UnitWidth = 0;
            this.jetMC019009B0.ValueWidth = 20;
            // 
            // jetMiniOsci1
            // 
            this.jetMiniOsci1.AxCategory = AxisCategory.MC_JM2xx;
            this.jetMiniOsci1.Location = new System.Drawing.Point(12, 38);
            this.jetMiniOsci1.Margin = new System.Windows.Forms.Padding(4);
            this.jetMiniOsci1.Name = "jetMiniOsci1";
            this.jetMiniOsci1.Size = new System.Drawing.Size(350, 150);
            this.jetMiniOsci1.TabIndex = 1;
            // 
            // jetMC019206
            // 
            this.jetMC019206.JetID = "MC019206";
            this.jetMC019206.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019206.Location = new System.Drawing.Point(4, 53);
            this.jetMC019206.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC019206.Name = "jetMC019206";
            this.jetMC019206.NameWidth = 200;
            this.jetMC019206.Size = new System.Drawing.Size(350, 20);
            this.jetMC019206.TabIndex = 24;
            this.jetMC019206.TabStop = false;
            this.jetMC019206.Tag = "";
            this.jetMC019206.UnitWidth = 50;
            // 
            // jetMC019209
            // 
            this.jetMC019209.JetID = "MC019209";
            this.jetMC019209.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019209.Location = new System.Drawing.Point(5, 81);
            this.jetMC019209.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC019209.Name = "jetMC019209";
            this.jetMC019209.NameWidth = 180;
            this.jetMC019209.Size = new System.Drawing.Size(350, 20);
            this.jetMC019209.TabIndex = 23;
            this.jetMC019209.TabStop = false;
            this.jetMC019209.Tag = "";
            this.jetMC019209.UnitWidth = 50;
            // 
            // jetDR561
            // 
            this.jetDR561.JetID = "DR561";
            this.jetDR561.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR561.Location = new System.Drawing.Point(4, 81);
            this.jetDR561.Margin = new System.Windows.Forms.Padding(4);
            this.jetDR561.Name = "jetDR561";
            this.jetDR561.NameWidth = 200;
            this.jetDR561.Size = new System.Drawing.Size(350, 20);
            this.jetDR561.TabIndex = 23;
            this.jetDR561.TabStop = false;
            this.jetDR561.Tag = "";
            this.jetDR561.UnitWidth = 50;
            // 
            // jetMC019208
            // 
            this.jetMC019208.JetID = "MC019208";
            this.jetMC019208.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019208.Location = new System.Drawing.Point(4, 27);
            this.jetMC019208.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC019208.Name = "jetMC019208";
            this.jetMC019208.NameWidth = 200;
            this.jetMC019208.Size = new System.Drawing.Size(350, 20);
            this.jetMC019208.TabIndex = 22;
            this.jetMC019208.TabStop = false;
            this.jetMC019208.Tag = "";
            this.jetMC019208.UnitWidth = 50;
            // 
            // jetMC014001
            // 
            this.jetMC014001.JetID = "MC014001";
            this.jetMC014001.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC014001.Location = new System.Drawing.Point(5, 352);
            this.jetMC014001.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC014001.Name = "jetMC014001";
            this.jetMC014001.NameWidth = 200;
            this.jetMC014001.Size = new System.Drawing.Size(350, 24);
            this.jetMC014001.TabIndex = 5;
            this.jetMC014001.Tag = "";
            this.jetMC014001.UnitWidth = 50;
            // 
            // jetMC010506
            // 
            this.jetMC010506.JetID = "MC010506";
            this.jetMC010506.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC010506.Location = new System.Drawing.Point(5, 326);
            this.jetMC010506.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC010506.Name = "jetMC010506";
            this.jetMC010506.NameWidth = 200;
            this.jetMC010506.Size = new System.Drawing.Size(349, 20);
            this.jetMC010506.TabIndex = 4;
            this.jetMC010506.Tag = "";
            this.jetMC010506.UnitWidth = 50;
            // 
            // jetMC010505
            // 
            this.jetMC010505.JetID = "MC010505";
            this.jetMC010505.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC010505.Location = new System.Drawing.Point(5, 300);
            this.jetMC010505.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC010505.Name = "jetMC010505";
            this.jetMC010505.NameWidth = 200;
            this.jetMC010505.Size = new System.Drawing.Size(349, 20);
            this.jetMC010505.TabIndex = 3;
            this.jetMC010505.Tag = "";
            this.jetMC010505.UnitWidth = 50;
            // 
            // jetMC010503
            // 
            this.jetMC010503.JetID = "MC010503";
            this.jetMC010503.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC010503.Location = new System.Drawing.Point(5, 248);
            this.jetMC010503.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC010503.Name = "jetMC010503";
            this.jetMC010503.NameWidth = 200;
            this.jetMC010503.Size = new System.Drawing.Size(349, 20);
            this.jetMC010503.TabIndex = 1;
            this.jetMC010503.Tag = "";
            this.jetMC010503.UnitWidth = 50;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = AxisCategory.MC_JM2xx;
            this.axisPanel1.Location = new System.Drawing.Point(12, 220);
            this.axisPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.axisPanel1.Mode = JetAxisAnimation.AnimationMode.Reversing;
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new System.Drawing.Size(350, 120);
            this.axisPanel1.SwitchesSupported = true;
            this.axisPanel1.TabIndex = 1;
            this.axisPanel1.TabStop = false;
            // 
            // lblReversing
            // 
            this.lblReversing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblReversing.DefaultText = "Mechanik / Last";
            this.lblReversing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReversing.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblReversing.LabelNo = 11002;
            this.lblReversing.Location = new System.Drawing.Point(12, 12);
            this.lblReversing.Margin = new System.Windows.Forms.Padding(4);
            this.lblReversing.Name = "lblReversing";
            this.lblReversing.Size = new System.Drawing.Size(350, 16);
            this.lblReversing.TabIndex = 77;
            this.lblReversing.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblStatus.DefaultText = "";
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblStatus.LabelNo = 12004;
            this.lblStatus.Location = new System.Drawing.Point(4, 1);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(350, 16);
            this.lblStatus.TabIndex = 78;
            this.lblStatus.TabStop = false;
            // 
            // lblSlope
            // 
            this.lblSlope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblSlope.DefaultText = "";
            this.lblSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlope.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblSlope.LabelNo = 2536;
            this.lblSlope.Location = new System.Drawing.Point(4, 222);
            this.lblSlope.Margin = new System.Windows.Forms.Padding(4);
            this.lblSlope.Name = "lblSlope";
            this.lblSlope.Size = new System.Drawing.Size(350, 16);
            this.lblSlope.TabIndex = 79;
            this.lblSlope.TabStop = false;
            // 
            // jetMC010504
            // 
            this.jetMC010504.JetID = "MC010504";
            this.jetMC010504.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC010504.Location = new System.Drawing.Point(5, 274);
            this.jetMC010504.Margin = new System.Windows.Forms.Padding(4);
            this.jetMC010504.Name = "jetMC010504";
            this.jetMC010504.NameWidth = 200;
            this.jetMC010504.Size = new System.Drawing.Size(349, 20);
            this.jetMC010504.TabIndex = 2;
            this.jetMC010504.Tag = "";
            this.jetMC010504.UnitWidth = 50;
            // 
            // pnlScrollArea
            // 
            this.pnlScrollArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlScrollArea.AutoScroll = true;
            this.pnlScrollArea.Controls.Add(this.pnlBorder);
            this.pnlScrollArea.Controls.Add(this.zenriLixGenericControl1);
            this.pnlScrollArea.Controls.Add(this.lblPositionController);
            this.pnlScrollArea.Controls.Add(this.lblSpeedController);
            this.pnlScrollArea.Controls.Add(this.jetDR550);
            this.pnlScrollArea.Controls.Add(this.jetDR124);
            this.pnlScrollArea.Controls.Add(this.jetDR110);
            this.pnlScrollArea.Controls.Add(this.jetDR126);
            this.pnlScrollArea.Controls.Add(this.jetMC010504);
            this.pnlScrollArea.Controls.Add(this.lblStatus);
            this.pnlScrollArea.Controls.Add(this.lblSlope);
            this.pnlScrollArea.Controls.Add(this.jetMC010503);
            this.pnlScrollArea.Controls.Add(this.jetMC010505);
            this.pnlScrollArea.Controls.Add(this.jetMC010506);
            this.pnlScrollArea.Controls.Add(this.jetMC019008B2);
            this.pnlScrollArea.Controls.Add(this.jetMC014001);
            this.pnlScrollArea.Controls.Add(this.jetMC019008B0);
            this.pnlScrollArea.Controls.Add(this.jetMC019208);
            this.pnlScrollArea.Controls.Add(this.jetMC019008B1);
            this.pnlScrollArea.Controls.Add(this.jetDR561);
            this.pnlScrollArea.Controls.Add(this.jetMC015001);
            this.pnlScrollArea.Controls.Add(this.jetMC019206);
            this.pnlScrollArea.Controls.Add(this.jetMC019009B0);
            this.pnlScrollArea.Location = new System.Drawing.Point(382, 12);
            this.pnlScrollArea.Name = "pnlScrollArea";
            this.pnlScrollArea.Size = new System.Drawing.Size(390, 406);
            this.pnlScrollArea.TabIndex = 7;
            // 
            // pnlBorder
            // 
            this.pnlBorder.Location = new System.Drawing.Point(5, 577);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(350, 8);
            this.pnlBorder.TabIndex = 92;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019209";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(5, 109);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 200;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 91;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // lblPositionController
            // 
            this.lblPositionController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblPositionController.DefaultText = "Lageregelung";
            this.lblPositionController.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPositionController.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblPositionController.LabelNo = 82253;
            this.lblPositionController.Location = new System.Drawing.Point(5, 499);
            this.lblPositionController.Margin = new System.Windows.Forms.Padding(4);
            this.lblPositionController.Name = "lblPositionController";
            this.lblPositionController.Size = new System.Drawing.Size(350, 16);
            this.lblPositionController.TabIndex = 90;
            this.lblPositionController.TabStop = false;
            // 
            // lblSpeedController
            // 
            this.lblSpeedController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblSpeedController.DefaultText = "Drehzahl-Regelung";
            this.lblSpeedController.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeedController.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblSpeedController.LabelNo = 82252;
            this.lblSpeedController.Location = new System.Drawing.Point(5, 412);
            this.lblSpeedController.Margin = new System.Windows.Forms.Padding(4);
            this.lblSpeedController.Name = "lblSpeedController";
            this.lblSpeedController.Size = new System.Drawing.Size(350, 16);
            this.lblSpeedController.TabIndex = 87;
            this.lblSpeedController.TabStop = false;
            // 
            // jetDR550
            // 
            this.jetDR550.JetID = "DR550";
            this.jetDR550.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR550.Location = new System.Drawing.Point(5, 551);
            this.jetDR550.Margin = new System.Windows.Forms.Padding(4);
            this.jetDR550.Name = "jetDR550";
            this.jetDR550.NameWidth = 200;
            this.jetDR550.Size = new System.Drawing.Size(350, 20);
            this.jetDR550.TabIndex = 10;
            this.jetDR550.Tag = "";
            this.jetDR550.UnitWidth = 50;
            // 
            // jetDR124
            // 
            this.jetDR124.JetID = "DR124";
            this.jetDR124.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR124.Location = new System.Drawing.Point(5, 438);
            this.jetDR124.Margin = new System.Windows.Forms.Padding(4);
            this.jetDR124.Name = "jetDR124";
            this.jetDR124.NameWidth = 200;
            this.jetDR124.Size = new System.Drawing.Size(350, 20);
            this.jetDR124.TabIndex = 7;
            this.jetDR124.Tag = "";
            this.jetDR124.UnitWidth = 50;
            // 
            // jetDR110
            // 
            this.jetDR110.JetID = "DR110";
            this.jetDR110.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR110.Location = new System.Drawing.Point(5, 525);
            this.jetDR110.Margin = new System.Windows.Forms.Padding(4);
            this.jetDR110.Name = "jetDR110";
            this.jetDR110.NameWidth = 200;
            this.jetDR110.Size = new System.Drawing.Size(350, 20);
            this.jetDR110.TabIndex = 9;
            this.jetDR110.Tag = "";
            this.jetDR110.UnitWidth = 50;
            // 
            // jetDR126
            // 
            this.jetDR126.JetID = "DR126";
            this.jetDR126.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR126.Location = new System.Drawing.Point(5, 464);
            this.jetDR126.Margin = new System.Windows.Forms.Padding(4);
            this.jetDR126.Name = "jetDR126";
            this.jetDR126.NameWidth = 200;
            this.jetDR126.Size = new System.Drawing.Size(350, 20);
            this.jetDR126.TabIndex = 8;
            this.jetDR126.Tag = "";
            this.jetDR126.UnitWidth = 50;
            // 
            // jetSlopeState
            // 
            this.jetSlopeState.BackColor = System.Drawing.SystemColors.Control;
            this.jetSlopeState.Location = new System.Drawing.Point(17, 224);
            this.jetSlopeState.Margin = new System.Windows.Forms.Padding(4);
            this.jetSlopeState.MotionObject = JetSlopeState.MotionObjectType.MCJM2xx;
            this.jetSlopeState.Name = "jetSlopeState";
            this.jetSlopeState.Size = new System.Drawing.Size(34, 14);
            this.jetSlopeState.TabIndex = 78;
            // 
            // AxisSetupReversing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetSlopeState);
            this.Controls.Add(this.lblReversing);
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
        private ZenriLixGenericControl jetMC010503;
        private ZenriLixGenericControl jetMC010505;
        private ZenriLixGenericControl jetMC010506;
        private ZenriLixGenericControl jetMC014001;
        private ZenriLixGenericControl jetMC019208;
        private ZenriLixGenericControl jetMC019209;
        private ZenriLixGenericControl jetDR561;
        private ZenriLixGenericControl jetMC019206;
        private JetMiniOsci jetMiniOsci1;
        private ZenriLixGenericControl jetMC019008B1;
        private ZenriLixGenericControl jetMC019008B0;
        private ZenriLixGenericControl jetMC019008B2;
        private ZenriLixGenericControl jetMC019009B0;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStartReversing;
        private ZenriLixDoubleBox jetDoubleBox1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStopReversing;
        private ZenriLixDoubleBox jetDoubleBox2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox jetIntegerBox1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel3;
        private ZenriLixGenericControl jetMC015001;
        private ZenriLixLabel lblReversing;
        private ZenriLixLabel lblStatus;
        private ZenriLixLabel lblSlope;
        private ZenriLixGenericControl jetMC010504;
        private System.Windows.Forms.Panel pnlScrollArea;
        private ZenriLixLabel lblPositionController;
        private ZenriLixLabel lblSpeedController;
        private ZenriLixGenericControl jetDR550;
        private ZenriLixGenericControl jetDR124;
        private ZenriLixGenericControl jetDR110;
        private ZenriLixGenericControl jetDR126;
        private JetSlopeState jetSlopeState;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private System.Windows.Forms.Panel pnlBorder;
    }
}
