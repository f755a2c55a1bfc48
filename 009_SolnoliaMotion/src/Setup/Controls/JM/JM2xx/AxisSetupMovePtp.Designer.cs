namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSetupMovePtp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSetupMovePtp));
            this.btnMoveToTargetPosition = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnMoveStepForward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnMoveStepBackward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnSetReferenceToTargetPos = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnMoveEndlessBackward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton();
            this.btnMoveEndlessForward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton();
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.zenriLixLabel6 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.jetDoubleBox1 = new Solnolia.Motion.Setup.Controls.ZenriLixDoubleBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.jetGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.btnStop = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetSlopeState1 = new Solnolia.Motion.Setup.Controls.JetSlopeState();
            this.jetMiniOsci1 = new Solnolia.Motion.Setup.Controls.JetMiniOsci();
            this.axisPanel1 = new Solnolia.Motion.Setup.Controls.JetAxisAnimation();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMoveToTargetPosition
            // 
            this.btnMoveToTargetPosition.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnMoveToTargetPosition.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnMoveToTargetPosition.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveToTargetPosition.Image")));
            this.btnMoveToTargetPosition.JetID = "MoveToTargetPosition";
            this.btnMoveToTargetPosition.Location = new System.Drawing.Point(230, 12);
            this.btnMoveToTargetPosition.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMoveToTargetPosition.Name = "btnMoveToTargetPosition";
            this.btnMoveToTargetPosition.Size = new System.Drawing.Size(39, 20);
            this.btnMoveToTargetPosition.TabIndex = 2;
            // 
            // btnMoveStepForward
            // 
            this.btnMoveStepForward.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnMoveStepForward.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnMoveStepForward.Image = null;
            this.btnMoveStepForward.JetID = "MoveStepForward";
            this.btnMoveStepForward.Location = new System.Drawing.Point(230, 12);
            this.btnMoveStepForward.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMoveStepForward.Name = "btnMoveStepForward";
            this.btnMoveStepForward.Size = new System.Drawing.Size(39, 20);
            this.btnMoveStepForward.TabIndex = 4;
            // 
            // btnMoveStepBackward
            // 
            this.btnMoveStepBackward.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnMoveStepBackward.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnMoveStepBackward.Image = null;
            this.btnMoveStepBackward.JetID = "MoveStepBackward";
            this.btnMoveStepBackward.Location = new System.Drawing.Point(0, 12);
            this.btnMoveStepBackward.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMoveStepBackward.Name = "btnMoveStepBackward";
            this.btnMoveStepBackward.Size = new System.Drawing.Size(39, 20);
            this.btnMoveStepBackward.TabIndex = 1;
            // 
            // btnSetReferenceToTargetPos
            // 
            this.btnSetReferenceToTargetPos.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnSetReferenceToTargetPos.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnSetReferenceToTargetPos.Image = null;
            this.btnSetReferenceToTargetPos.JetID = "SetReferenceToTargetPos";
            this.btnSetReferenceToTargetPos.Location = new System.Drawing.Point(209, 198);
            this.btnSetReferenceToTargetPos.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSetReferenceToTargetPos.Name = "btnSetReferenceToTargetPos";
            this.btnSetReferenceToTargetPos.Size = new System.Drawing.Size(130, 20);
            this.btnSetReferenceToTargetPos.TabIndex = 14;
            // 
            // btnMoveEndlessBackward
            // 
            this.btnMoveEndlessBackward.Location = new System.Drawing.Point(0, 12);
            this.btnMoveEndlessBackward.Margin = new System.Windows.Forms.Padding(4);
            this.btnMoveEndlessBackward.Name = "btnMoveEndlessBackward";
            this.btnMoveEndlessBackward.Size = new System.Drawing.Size(40, 20);
            this.btnMoveEndlessBackward.StartCmdJetID = "MoveEndlessBackward";
            this.btnMoveEndlessBackward.StopCmdJetID = "Stop";
            this.btnMoveEndlessBackward.TabIndex = 1;
            // 
            // btnMoveEndlessForward
            // 
            this.btnMoveEndlessForward.Location = new System.Drawing.Point(90, 12);
            this.btnMoveEndlessForward.Margin = new System.Windows.Forms.Padding(4);
            this.btnMoveEndlessForward.Name = "btnMoveEndlessForward";
            this.btnMoveEndlessForward.Size = new System.Drawing.Size(40, 20);
            this.btnMoveEndlessForward.StartCmdJetID = "MoveEndlessForward";
            this.btnMoveEndlessForward.StopCmdJetID = "Stop";
            this.btnMoveEndlessForward.TabIndex = 2;
            // 
            // jetUnitLabel1
            // 
            this.jetUnitLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jetUnitLabel1.JetID = "VIRT.Setup.MovePtpStep";
            this.jetUnitLabel1.Location = new System.Drawing.Point(167, 12);
            this.jetUnitLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new System.Drawing.Size(57, 20);
            this.jetUnitLabel1.TabIndex = 3;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pnlBorder);
            this.panel1.Controls.Add(this.zenriLixLabel6);
            this.panel1.Controls.Add(this.zenriLixLabel5);
            this.panel1.Controls.Add(this.zenriLixGenericControl4);
            this.panel1.Controls.Add(this.btnSetReferenceToTargetPos);
            this.panel1.Controls.Add(this.zenriLixLabel3);
            this.panel1.Controls.Add(this.jetGenericControl2);
            this.panel1.Controls.Add(this.jetGenericControl3);
            this.panel1.Controls.Add(this.zenriLixGenericControl5);
            this.panel1.Controls.Add(this.jetGenericControl4);
            this.panel1.Controls.Add(this.jetGenericControl5);
            this.panel1.Controls.Add(this.jetGenericControl6);
            this.panel1.Controls.Add(this.jetGenericControl7);
            this.panel1.Controls.Add(this.jetGenericControl8);
            this.panel1.Controls.Add(this.jetGenericControl9);
            this.panel1.Controls.Add(this.jetGenericControl10);
            this.panel1.Controls.Add(this.jetGenericControl13);
            this.panel1.Controls.Add(this.jetGenericControl11);
            this.panel1.Controls.Add(this.zenriLixGenericControl3);
            this.panel1.Controls.Add(this.zenriLixLabel2);
            this.panel1.Controls.Add(this.zenriLixGenericControl2);
            this.panel1.Controls.Add(this.zenriLixLabel4);
            this.panel1.Controls.Add(this.zenriLixGenericControl1);
            this.panel1.Location = new System.Drawing.Point(382, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(390, 406);
            this.panel1.TabIndex = 81;
            // 
            // pnlBorder
            // 
            this.pnlBorder.Location = new System.Drawing.Point(5, 604);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(350, 8);
            this.pnlBorder.TabIndex = 93;
            // 
            // zenriLixLabel6
            // 
            this.zenriLixLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel6.DefaultText = "";
            this.zenriLixLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel6.LabelNo = 2124;
            this.zenriLixLabel6.Location = new System.Drawing.Point(4, 174);
            this.zenriLixLabel6.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel6.Name = "zenriLixLabel6";
            this.zenriLixLabel6.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel6.TabIndex = 12;
            this.zenriLixLabel6.TabStop = false;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "Lageregelung";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 82253;
            this.zenriLixLabel5.Location = new System.Drawing.Point(4, 526);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 25;
            this.zenriLixLabel5.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR550";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(4, 578);
            this.zenriLixGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 200;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 27;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 12004;
            this.zenriLixLabel3.Location = new System.Drawing.Point(4, 4);
            this.zenriLixLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 6;
            this.zenriLixLabel3.TabStop = false;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DR103";
            this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(4, 264);
            this.jetGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 200;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 16;
            this.jetGenericControl2.Tag = "DR103";
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DR105";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(4, 290);
            this.jetGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 200;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl3.TabIndex = 17;
            this.jetGenericControl3.Tag = "DR105";
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "DR112";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(4, 108);
            this.zenriLixGenericControl5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 200;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 10;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DR106";
            this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(4, 316);
            this.jetGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 200;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 18;
            this.jetGenericControl4.Tag = "DR106";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR107";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(4, 342);
            this.jetGenericControl5.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 200;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 19;
            this.jetGenericControl5.Tag = "DR107";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DR140";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(4, 368);
            this.jetGenericControl6.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 200;
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl6.TabIndex = 20;
            this.jetGenericControl6.Tag = "DR140";
            this.jetGenericControl6.UnitWidth = 25;
            this.jetGenericControl6.ValueWidth = 125;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR109";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(4, 30);
            this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 200;
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 7;
            this.jetGenericControl7.TabStop = false;
            this.jetGenericControl7.Tag = "DR109";
            this.jetGenericControl7.UnitWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR119";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(4, 134);
            this.jetGenericControl8.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 200;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 11;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "DR119";
            this.jetGenericControl8.UnitWidth = 50;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR129";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(4, 56);
            this.jetGenericControl9.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 200;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 8;
            this.jetGenericControl9.TabStop = false;
            this.jetGenericControl9.Tag = "DR129";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR572";
            this.jetGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl10.Location = new System.Drawing.Point(4, 394);
            this.jetGenericControl10.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.NameWidth = 200;
            this.jetGenericControl10.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl10.TabIndex = 21;
            this.jetGenericControl10.Tag = "DR572";
            this.jetGenericControl10.UnitWidth = 25;
            this.jetGenericControl10.ValueWidth = 125;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR100.0";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(4, 198);
            this.jetGenericControl13.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 178;
            this.jetGenericControl13.Size = new System.Drawing.Size(198, 22);
            this.jetGenericControl13.TabIndex = 13;
            this.jetGenericControl13.TabStop = false;
            this.jetGenericControl13.Tag = "DR100.0";
            this.jetGenericControl13.UnitWidth = 0;
            this.jetGenericControl13.ValueWidth = 20;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DR561";
            this.jetGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl11.Location = new System.Drawing.Point(4, 82);
            this.jetGenericControl11.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.NameWidth = 200;
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl11.TabIndex = 9;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.Tag = "DR561";
            this.jetGenericControl11.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR110";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(4, 552);
            this.zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 200;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 26;
            this.zenriLixGenericControl3.Tag = "DR103";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 2536;
            this.zenriLixLabel2.Location = new System.Drawing.Point(4, 238);
            this.zenriLixLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 15;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DR126";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(4, 486);
            this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 200;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 24;
            this.zenriLixGenericControl2.Tag = "DR103";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Drehzahl-Regelung";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 82252;
            this.zenriLixLabel4.Location = new System.Drawing.Point(4, 434);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 22;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DR124";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(4, 460);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 200;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 23;
            this.zenriLixGenericControl1.Tag = "DR103";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 350);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(280, 68);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btnMoveStepForward);
            this.tabPage1.Controls.Add(this.btnMoveStepBackward);
            this.tabPage1.Controls.Add(this.jetUnitLabel1);
            this.tabPage1.Controls.Add(this.jetDoubleBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(272, 42);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Step";
            // 
            // jetDoubleBox1
            // 
            this.jetDoubleBox1.JetID = "VIRT.Setup.MovePtpStep";
            this.jetDoubleBox1.Location = new System.Drawing.Point(54, 12);
            this.jetDoubleBox1.Margin = new System.Windows.Forms.Padding(5);
            this.jetDoubleBox1.Name = "jetDoubleBox1";
            this.jetDoubleBox1.Size = new System.Drawing.Size(107, 20);
            this.jetDoubleBox1.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btnMoveEndlessBackward);
            this.tabPage2.Controls.Add(this.btnMoveEndlessForward);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(272, 42);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Endless";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.jetGenericControl1);
            this.tabPage3.Controls.Add(this.btnMoveToTargetPosition);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(272, 42);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Target";
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DR102";
            this.jetGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(3, 12);
            this.jetGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 100;
            this.jetGenericControl1.Size = new System.Drawing.Size(210, 20);
            this.jetGenericControl1.TabIndex = 1;
            this.jetGenericControl1.Tag = "";
            this.jetGenericControl1.UnitWidth = 30;
            this.jetGenericControl1.ValueWidth = 80;
            // 
            // btnStop
            // 
            this.btnStop.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.JetID = "Stop";
            this.btnStop.Location = new System.Drawing.Point(312, 366);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(50, 20);
            this.btnStop.TabIndex = 5;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Mechanik / Last";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 11001;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // jetSlopeState1
            // 
            this.jetSlopeState1.BackColor = System.Drawing.SystemColors.Control;
            this.jetSlopeState1.Location = new System.Drawing.Point(17, 224);
            this.jetSlopeState1.Margin = new System.Windows.Forms.Padding(4);
            this.jetSlopeState1.MotionObject = Solnolia.Motion.Setup.Controls.JetSlopeState.MotionObjectType.JM2xx;
            this.jetSlopeState1.Name = "jetSlopeState1";
            this.jetSlopeState1.Size = new System.Drawing.Size(34, 14);
            this.jetSlopeState1.TabIndex = 74;
            // 
            // jetMiniOsci1
            // 
            this.jetMiniOsci1.AxCategory = Solnolia.Motion.Setup.Controls.AxisCategory.JM2xx;
            this.jetMiniOsci1.Location = new System.Drawing.Point(12, 38);
            this.jetMiniOsci1.Margin = new System.Windows.Forms.Padding(4);
            this.jetMiniOsci1.Name = "jetMiniOsci1";
            this.jetMiniOsci1.Size = new System.Drawing.Size(350, 150);
            this.jetMiniOsci1.TabIndex = 2;
            // 
            // axisPanel1
            // 
            this.axisPanel1.AxCategory = Solnolia.Motion.Setup.Controls.AxisCategory.JM2xx;
            this.axisPanel1.Location = new System.Drawing.Point(12, 220);
            this.axisPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.axisPanel1.Name = "axisPanel1";
            this.axisPanel1.Size = new System.Drawing.Size(350, 120);
            this.axisPanel1.SwitchesSupported = true;
            this.axisPanel1.TabIndex = 3;
            this.axisPanel1.TabStop = false;
            // 
            // AxisSetupMovePtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetSlopeState1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.jetMiniOsci1);
            this.Controls.Add(this.axisPanel1);
            this.Name = "AxisSetupMovePtp";
            this.Size = new System.Drawing.Size(790, 430);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Solnolia.Motion.Setup.Controls.JetAxisAnimation axisPanel1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl5;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl6;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl7;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl8;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl9;
        private Solnolia.Motion.Setup.Controls.JetMiniOsci jetMiniOsci1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl10;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl11;        
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl13;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnStop;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMoveToTargetPosition;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMoveStepForward;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMoveStepBackward;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel3;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl3;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnSetReferenceToTargetPos;
		private Solnolia.Motion.Setup.Controls.JetSlopeState jetSlopeState1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel1;
        private Setup.View.WinForms.ItemControls.JetCommandStartStopButton btnMoveEndlessBackward;
        private Setup.View.WinForms.ItemControls.JetCommandStartStopButton btnMoveEndlessForward;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
        private Solnolia.Motion.Setup.Controls.ZenriLixDoubleBox jetDoubleBox1;
        private System.Windows.Forms.Panel panel1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel6;
        private System.Windows.Forms.Panel pnlBorder;
	}
}
