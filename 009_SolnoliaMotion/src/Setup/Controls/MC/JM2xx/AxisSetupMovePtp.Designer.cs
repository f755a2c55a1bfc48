using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class AxisSetupMovePtp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSetupMovePtp));
            this.btnStartReferenceRun = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnStop = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnMoveStepForward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnMoveStepBackward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetDoubleBox2 = new ZenriLixDoubleBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnMoveEndlessBackward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton();
            this.btnMoveEndlessForward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.btnMoveToTargetPosition = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.jetMC019209 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.jetDR550 = new ZenriLixGenericControl();
            this.btnSetReferenceToTargetPos = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.zenriLixLabel7 = new ZenriLixLabel();
            this.jetMC011001 = new ZenriLixGenericControl();
            this.jetMC011101 = new ZenriLixGenericControl();
            this.jetMC011201 = new ZenriLixGenericControl();
            this.jetMC010506 = new ZenriLixGenericControl();
            this.jetMC014001 = new ZenriLixGenericControl();
            this.jetMC019208 = new ZenriLixGenericControl();
            this.jetMC019206 = new ZenriLixGenericControl();
            this.jetMC019006EQ4 = new ZenriLixGenericControl();
            this.jetDR561 = new ZenriLixGenericControl();
            this.jetDR110 = new ZenriLixGenericControl();
            this.zenriLixLabel8 = new ZenriLixLabel();
            this.jetDR126 = new ZenriLixGenericControl();
            this.zenriLixLabel9 = new ZenriLixLabel();
            this.jetDR124 = new ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.jetMiniOsci1 = new JetMiniOsci();
            this.axisPanel1 = new JetAxisAnimation();
            this.jetSlopeState = new JetSlopeState();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartReferenceRun
            // 
            this.btnStartReferenceRun.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStartReferenceRun.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStartReferenceRun.Image = null;
            this.btnStartReferenceRun.JetID = "MCStartReferenceRun";
            this.btnStartReferenceRun.Location = new System.Drawing.Point(273, 239);
            this.btnStartReferenceRun.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnStartReferenceRun.Name = "btnStartReferenceRun";
            this.btnStartReferenceRun.Size = new System.Drawing.Size(173, 25);
            this.btnStartReferenceRun.TabIndex = 2;
            // 
            // btnStop
            // 
            this.btnStop.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.JetID = "MCStop";
            this.btnStop.Location = new System.Drawing.Point(416, 450);
            this.btnStop.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(67, 25);
            this.btnStop.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(16, 431);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(373, 84);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btnMoveStepForward);
            this.tabPage1.Controls.Add(this.btnMoveStepBackward);
            this.tabPage1.Controls.Add(this.jetUnitLabel2);
            this.tabPage1.Controls.Add(this.jetDoubleBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(365, 55);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Step";
            // 
            // btnMoveStepForward
            // 
            this.btnMoveStepForward.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnMoveStepForward.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnMoveStepForward.Image = null;
            this.btnMoveStepForward.JetID = "MCMoveStepForward";
            this.btnMoveStepForward.Location = new System.Drawing.Point(307, 15);
            this.btnMoveStepForward.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnMoveStepForward.Name = "btnMoveStepForward";
            this.btnMoveStepForward.Size = new System.Drawing.Size(52, 25);
            this.btnMoveStepForward.TabIndex = 4;
            // 
            // btnMoveStepBackward
            // 
            this.btnMoveStepBackward.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnMoveStepBackward.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnMoveStepBackward.Image = null;
            this.btnMoveStepBackward.JetID = "MCMoveStepBackward";
            this.btnMoveStepBackward.Location = new System.Drawing.Point(0, 15);
            this.btnMoveStepBackward.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnMoveStepBackward.Name = "btnMoveStepBackward";
            this.btnMoveStepBackward.Size = new System.Drawing.Size(52, 25);
            this.btnMoveStepBackward.TabIndex = 1;
            // 
            // jetUnitLabel2
            // 
            this.jetUnitLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel2.JetID = "VIRT.MCAxis.MovePtpStep";
            this.jetUnitLabel2.Location = new System.Drawing.Point(223, 15);
            this.jetUnitLabel2.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new System.Drawing.Size(76, 25);
            this.jetUnitLabel2.TabIndex = 3;
            this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetDoubleBox2
            // 
            this.jetDoubleBox2.JetID = "VIRT.MCAxis.MovePtpStep";
            this.jetDoubleBox2.Location = new System.Drawing.Point(72, 15);
            this.jetDoubleBox2.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetDoubleBox2.Name = "jetDoubleBox2";
            this.jetDoubleBox2.Size = new System.Drawing.Size(143, 25);
            this.jetDoubleBox2.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btnMoveEndlessBackward);
            this.tabPage2.Controls.Add(this.btnMoveEndlessForward);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(365, 55);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Endless";
            // 
            // btnMoveEndlessBackward
            // 
            this.btnMoveEndlessBackward.Location = new System.Drawing.Point(0, 15);
            this.btnMoveEndlessBackward.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.btnMoveEndlessBackward.Name = "btnMoveEndlessBackward";
            this.btnMoveEndlessBackward.Size = new System.Drawing.Size(53, 25);
            this.btnMoveEndlessBackward.StartCmdJetID = "MCMoveEndlessBackward";
            this.btnMoveEndlessBackward.StopCmdJetID = "MCForceStop";
            this.btnMoveEndlessBackward.TabIndex = 1;
            // 
            // btnMoveEndlessForward
            // 
            this.btnMoveEndlessForward.Location = new System.Drawing.Point(120, 15);
            this.btnMoveEndlessForward.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.btnMoveEndlessForward.Name = "btnMoveEndlessForward";
            this.btnMoveEndlessForward.Size = new System.Drawing.Size(53, 25);
            this.btnMoveEndlessForward.StartCmdJetID = "MCMoveEndlessForward";
            this.btnMoveEndlessForward.StopCmdJetID = "MCForceStop";
            this.btnMoveEndlessForward.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.zenriLixGenericControl1);
            this.tabPage3.Controls.Add(this.btnMoveToTargetPosition);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(365, 55);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Target";
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC010502";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(4, 15);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 100;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(280, 25);
            this.zenriLixGenericControl1.TabIndex = 1;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 30;
            this.zenriLixGenericControl1.ValueWidth = 80;
            // 
            // btnMoveToTargetPosition
            // 
            this.btnMoveToTargetPosition.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnMoveToTargetPosition.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnMoveToTargetPosition.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveToTargetPosition.Image")));
            this.btnMoveToTargetPosition.JetID = "MCMoveToTargetPosition";
            this.btnMoveToTargetPosition.Location = new System.Drawing.Point(307, 15);
            this.btnMoveToTargetPosition.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnMoveToTargetPosition.Name = "btnMoveToTargetPosition";
            this.btnMoveToTargetPosition.Size = new System.Drawing.Size(52, 25);
            this.btnMoveToTargetPosition.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.jetMC019209);
            this.panel1.Controls.Add(this.zenriLixLabel4);
            this.panel1.Controls.Add(this.zenriLixLabel5);
            this.panel1.Controls.Add(this.jetDR550);
            this.panel1.Controls.Add(this.btnSetReferenceToTargetPos);
            this.panel1.Controls.Add(this.zenriLixLabel7);
            this.panel1.Controls.Add(this.jetMC011001);
            this.panel1.Controls.Add(this.jetMC011101);
            this.panel1.Controls.Add(this.jetMC011201);
            this.panel1.Controls.Add(this.btnStartReferenceRun);
            this.panel1.Controls.Add(this.jetMC010506);
            this.panel1.Controls.Add(this.jetMC014001);
            this.panel1.Controls.Add(this.jetMC019208);
            this.panel1.Controls.Add(this.jetMC019206);
            this.panel1.Controls.Add(this.jetMC019006EQ4);
            this.panel1.Controls.Add(this.jetDR561);
            this.panel1.Controls.Add(this.jetDR110);
            this.panel1.Controls.Add(this.zenriLixLabel8);
            this.panel1.Controls.Add(this.jetDR126);
            this.panel1.Controls.Add(this.zenriLixLabel9);
            this.panel1.Controls.Add(this.jetDR124);
            this.panel1.Location = new System.Drawing.Point(509, 15);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 497);
            this.panel1.TabIndex = 4;
            // 
            // jetMC019209
            // 
            this.jetMC019209.JetID = "MC019209";
            this.jetMC019209.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019209.Location = new System.Drawing.Point(5, 128);
            this.jetMC019209.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC019209.Name = "jetMC019209";
            this.jetMC019209.NameWidth = 200;
            this.jetMC019209.Size = new System.Drawing.Size(467, 25);
            this.jetMC019209.TabIndex = 82;
            this.jetMC019209.TabStop = false;
            this.jetMC019209.Tag = "";
            this.jetMC019209.UnitWidth = 50;
            // 
            // btnSetReferenceToTargetPos
            // 
            this.btnSetReferenceToTargetPos.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnSetReferenceToTargetPos.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnSetReferenceToTargetPos.Image = null;
            this.btnSetReferenceToTargetPos.JetID = "MCSetReferenceToTargetPos";
            this.btnSetReferenceToTargetPos.Location = new System.Drawing.Point(273, 207);
            this.btnSetReferenceToTargetPos.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnSetReferenceToTargetPos.Name = "btnSetReferenceToTargetPos";
            this.btnSetReferenceToTargetPos.Size = new System.Drawing.Size(173, 25);
            this.btnSetReferenceToTargetPos.TabIndex = 1;
            // 
            // zenriLixLabel7
            // 
            this.zenriLixLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel7.DefaultText = "";
            this.zenriLixLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel7.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel7.LabelNo = 12004;
            this.zenriLixLabel7.Location = new System.Drawing.Point(5, 0);
            this.zenriLixLabel7.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixLabel7.Name = "zenriLixLabel7";
            this.zenriLixLabel7.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel7.TabIndex = 61;
            this.zenriLixLabel7.TabStop = false;
            // 
            // zenriLixLabel8
            // 
            this.zenriLixLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel8.DefaultText = "";
            this.zenriLixLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel8.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel8.LabelNo = 2536;
            this.zenriLixLabel8.Location = new System.Drawing.Point(5, 288);
            this.zenriLixLabel8.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixLabel8.Name = "zenriLixLabel8";
            this.zenriLixLabel8.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel8.TabIndex = 63;
            this.zenriLixLabel8.TabStop = false;
            // 
            // zenriLixLabel9
            // 
            this.zenriLixLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel9.DefaultText = "Drehzahl-Regelung";
            this.zenriLixLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel9.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel9.LabelNo = 2091;
            this.zenriLixLabel9.Location = new System.Drawing.Point(5, 497);
            this.zenriLixLabel9.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixLabel9.Name = "zenriLixLabel9";
            this.zenriLixLabel9.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel9.TabIndex = 64;
            this.zenriLixLabel9.TabStop = false;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Mechanik / Last";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 11001;
            this.zenriLixLabel1.Location = new System.Drawing.Point(16, 15);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel1.TabIndex = 76;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 2124;
            this.zenriLixLabel4.Location = new System.Drawing.Point(5, 172);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel4.TabIndex = 81;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "Lageregelung";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 2092;
            this.zenriLixLabel5.Location = new System.Drawing.Point(5, 610);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(467, 20);
            this.zenriLixLabel5.TabIndex = 80;
            this.zenriLixLabel5.TabStop = false;
            // 
            // jetDR550
            // 
            this.jetDR550.JetID = "DR550";
            this.jetDR550.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR550.Location = new System.Drawing.Point(5, 674);
            this.jetDR550.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetDR550.Name = "jetDR550";
            this.jetDR550.NameWidth = 200;
            this.jetDR550.Size = new System.Drawing.Size(467, 34);
            this.jetDR550.TabIndex = 11;
            this.jetDR550.Tag = "";
            this.jetDR550.UnitWidth = 50;
            // 
            // jetMC011001
            // 
            this.jetMC011001.JetID = "MC011001";
            this.jetMC011001.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC011001.Location = new System.Drawing.Point(5, 320);
            this.jetMC011001.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC011001.Name = "jetMC011001";
            this.jetMC011001.NameWidth = 200;
            this.jetMC011001.Size = new System.Drawing.Size(467, 25);
            this.jetMC011001.TabIndex = 3;
            this.jetMC011001.Tag = "";
            this.jetMC011001.UnitWidth = 50;
            // 
            // jetMC011101
            // 
            this.jetMC011101.JetID = "MC011101";
            this.jetMC011101.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC011101.Location = new System.Drawing.Point(5, 352);
            this.jetMC011101.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC011101.Name = "jetMC011101";
            this.jetMC011101.NameWidth = 200;
            this.jetMC011101.Size = new System.Drawing.Size(467, 25);
            this.jetMC011101.TabIndex = 4;
            this.jetMC011101.Tag = "";
            this.jetMC011101.UnitWidth = 50;
            // 
            // jetMC011201
            // 
            this.jetMC011201.JetID = "MC011201";
            this.jetMC011201.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC011201.Location = new System.Drawing.Point(5, 384);
            this.jetMC011201.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC011201.Name = "jetMC011201";
            this.jetMC011201.NameWidth = 200;
            this.jetMC011201.Size = new System.Drawing.Size(467, 25);
            this.jetMC011201.TabIndex = 5;
            this.jetMC011201.Tag = "";
            this.jetMC011201.UnitWidth = 50;
            // 
            // jetMC010506
            // 
            this.jetMC010506.JetID = "MC010506";
            this.jetMC010506.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC010506.Location = new System.Drawing.Point(5, 416);
            this.jetMC010506.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC010506.Name = "jetMC010506";
            this.jetMC010506.NameWidth = 200;
            this.jetMC010506.Size = new System.Drawing.Size(467, 25);
            this.jetMC010506.TabIndex = 6;
            this.jetMC010506.Tag = "";
            this.jetMC010506.UnitWidth = 50;
            // 
            // jetMC014001
            // 
            this.jetMC014001.JetID = "MC014001";
            this.jetMC014001.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC014001.Location = new System.Drawing.Point(5, 448);
            this.jetMC014001.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC014001.Name = "jetMC014001";
            this.jetMC014001.NameWidth = 200;
            this.jetMC014001.Size = new System.Drawing.Size(467, 27);
            this.jetMC014001.TabIndex = 7;
            this.jetMC014001.Tag = "";
            this.jetMC014001.UnitWidth = 50;
            // 
            // jetMC019208
            // 
            this.jetMC019208.JetID = "MC019208";
            this.jetMC019208.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019208.Location = new System.Drawing.Point(5, 32);
            this.jetMC019208.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC019208.Name = "jetMC019208";
            this.jetMC019208.NameWidth = 200;
            this.jetMC019208.Size = new System.Drawing.Size(467, 25);
            this.jetMC019208.TabIndex = 22;
            this.jetMC019208.TabStop = false;
            this.jetMC019208.Tag = "";
            this.jetMC019208.UnitWidth = 50;
            // 
            // jetMC019206
            // 
            this.jetMC019206.JetID = "MC019206";
            this.jetMC019206.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019206.Location = new System.Drawing.Point(5, 64);
            this.jetMC019206.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC019206.Name = "jetMC019206";
            this.jetMC019206.NameWidth = 200;
            this.jetMC019206.Size = new System.Drawing.Size(467, 25);
            this.jetMC019206.TabIndex = 24;
            this.jetMC019206.TabStop = false;
            this.jetMC019206.Tag = "";
            this.jetMC019206.UnitWidth = 50;
            // 
            // jetMC019006EQ4
            // 
            this.jetMC019006EQ4.JetID = "MC019006=4";
            this.jetMC019006EQ4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetMC019006EQ4.Location = new System.Drawing.Point(5, 204);
            this.jetMC019006EQ4.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetMC019006EQ4.Name = "jetMC019006EQ4";
            this.jetMC019006EQ4.NameWidth = 175;
            this.jetMC019006EQ4.Size = new System.Drawing.Size(260, 27);
            this.jetMC019006EQ4.TabIndex = 39;
            this.jetMC019006EQ4.TabStop = false;
            this.jetMC019006EQ4.Tag = "";
            this.jetMC019006EQ4.UnitWidth = 0;
            this.jetMC019006EQ4.ValueWidth = 20;
            // 
            // jetDR561
            // 
            this.jetDR561.JetID = "DR561";
            this.jetDR561.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR561.Location = new System.Drawing.Point(5, 96);
            this.jetDR561.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetDR561.Name = "jetDR561";
            this.jetDR561.NameWidth = 200;
            this.jetDR561.Size = new System.Drawing.Size(467, 25);
            this.jetDR561.TabIndex = 37;
            this.jetDR561.TabStop = false;
            this.jetDR561.Tag = "";
            this.jetDR561.UnitWidth = 50;
            // 
            // jetDR110
            // 
            this.jetDR110.JetID = "DR110";
            this.jetDR110.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR110.Location = new System.Drawing.Point(5, 642);
            this.jetDR110.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetDR110.Name = "jetDR110";
            this.jetDR110.NameWidth = 200;
            this.jetDR110.Size = new System.Drawing.Size(467, 25);
            this.jetDR110.TabIndex = 10;
            this.jetDR110.Tag = "DR103";
            this.jetDR110.UnitWidth = 50;
            // 
            // jetDR126
            // 
            this.jetDR126.JetID = "DR126";
            this.jetDR126.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR126.Location = new System.Drawing.Point(5, 561);
            this.jetDR126.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetDR126.Name = "jetDR126";
            this.jetDR126.NameWidth = 200;
            this.jetDR126.Size = new System.Drawing.Size(467, 25);
            this.jetDR126.TabIndex = 9;
            this.jetDR126.Tag = "DR103";
            this.jetDR126.UnitWidth = 50;
            // 
            // jetDR124
            // 
            this.jetDR124.JetID = "DR124";
            this.jetDR124.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetDR124.Location = new System.Drawing.Point(5, 529);
            this.jetDR124.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.jetDR124.Name = "jetDR124";
            this.jetDR124.NameWidth = 200;
            this.jetDR124.Size = new System.Drawing.Size(467, 25);
            this.jetDR124.TabIndex = 8;
            this.jetDR124.Tag = "DR103";
            this.jetDR124.UnitWidth = 50;
            // 
            // jetMiniOsci1
            // 
            this.jetMiniOsci1.AxCategory = Solnolia.Motion.Setup.Controls.AxisCategory.MC_JM2xx;
            this.jetMiniOsci1.Location = new System.Drawing.Point(16, 47);
            this.jetMiniOsci1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.jetMiniOsci1.Name = "jetMiniOsci1";
            this.jetMiniOsci1.Size = new System.Drawing.Size(467, 185);
            this.jetMiniOsci1.TabIndex = 1;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = Solnolia.Motion.Setup.Controls.AxisCategory.MC_JM2xx;
            this.axisPanel1.Location = new System.Drawing.Point(16, 271);
            this.axisPanel1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new System.Drawing.Size(467, 148);
            this.axisPanel1.SwitchesSupported = true;
            this.axisPanel1.TabIndex = 1;
            this.axisPanel1.TabStop = false;
            // 
            // jetSlopeState
            // 
            this.jetSlopeState.BackColor = System.Drawing.SystemColors.Control;
            this.jetSlopeState.Location = new System.Drawing.Point(23, 276);
            this.jetSlopeState.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.jetSlopeState.MotionObject = JetSlopeState.MotionObjectType.MCJM2xx;
            this.jetSlopeState.Name = "jetSlopeState";
            this.jetSlopeState.Size = new System.Drawing.Size(45, 17);
            this.jetSlopeState.TabIndex = 77;
            // 
            // AxisSetupMovePtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetSlopeState);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.jetMiniOsci1);
            this.Controls.Add(this.axisPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "AxisSetupMovePtp";
            this.Size = new System.Drawing.Size(1053, 527);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private JetAxisAnimation axisPanel1;
        private JetMiniOsci jetMiniOsci1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStartReferenceRun;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStop;
        private ZenriLixLabel zenriLixLabel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMoveStepForward;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMoveStepBackward;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
        private ZenriLixDoubleBox jetDoubleBox2;
        private System.Windows.Forms.TabPage tabPage2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton btnMoveEndlessBackward;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton btnMoveEndlessForward;
        private System.Windows.Forms.TabPage tabPage3;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMoveToTargetPosition;
        private System.Windows.Forms.Panel panel1;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl jetDR550;
        private ZenriLixLabel zenriLixLabel7;
        private ZenriLixGenericControl jetMC011001;
        private ZenriLixGenericControl jetMC011101;
        private ZenriLixGenericControl jetMC011201;
        private ZenriLixGenericControl jetMC010506;
        private ZenriLixGenericControl jetMC014001;
        private ZenriLixGenericControl jetMC019208;
        private ZenriLixGenericControl jetMC019206;
        private ZenriLixGenericControl jetMC019006EQ4;
        private ZenriLixGenericControl jetDR561;
        private ZenriLixGenericControl jetDR110;
        private ZenriLixLabel zenriLixLabel8;
        private ZenriLixGenericControl jetDR126;
        private ZenriLixLabel zenriLixLabel9;
        private ZenriLixGenericControl jetDR124;
        private JetSlopeState jetSlopeState;
        private ZenriLixGenericControl jetMC019209;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnSetReferenceToTargetPos;
    }
}
