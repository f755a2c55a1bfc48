namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupMotor : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AxisSetupMotor()
        {
            InitializeComponent();
        }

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
            this.btnCalculateCurrentControlSettings = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnResetMotorParameters = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetMotorInfoIcon1 = new Solnolia.Motion.Setup.Controls.JetMotorInfoIcon();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl23 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl22 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl21 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl19 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetCommandLbl = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandLabel();
            this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // btnCalculateCurrentControlSettings
            // 
            this.btnCalculateCurrentControlSettings.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnCalculateCurrentControlSettings.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnCalculateCurrentControlSettings.IgnoreCommandName = false;
            this.btnCalculateCurrentControlSettings.Image = null;
            this.btnCalculateCurrentControlSettings.JetID = "DMControlOptimization";
            this.btnCalculateCurrentControlSettings.Location = new System.Drawing.Point(572, 395);
            this.btnCalculateCurrentControlSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCalculateCurrentControlSettings.Name = "btnCalculateCurrentControlSettings";
            this.btnCalculateCurrentControlSettings.Size = new System.Drawing.Size(70, 20);
            this.btnCalculateCurrentControlSettings.TabIndex = 26;
            // 
            // btnResetMotorParameters
            // 
            this.btnResetMotorParameters.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnResetMotorParameters.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnResetMotorParameters.IgnoreCommandName = false;
            this.btnResetMotorParameters.Image = null;
            this.btnResetMotorParameters.JetID = "DMResetMotorParameters";
            this.btnResetMotorParameters.Location = new System.Drawing.Point(12, 395);
            this.btnResetMotorParameters.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnResetMotorParameters.Name = "btnResetMotorParameters";
            this.btnResetMotorParameters.Size = new System.Drawing.Size(200, 20);
            this.btnResetMotorParameters.TabIndex = 15;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "DM041115";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(12, 36);
            this.zenriLixGenericControl7.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 85;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl7.TabIndex = 1;
            this.zenriLixGenericControl7.Tag = "DriveMotor.Design";
            this.zenriLixGenericControl7.UnitWidth = 0;
            this.zenriLixGenericControl7.ValueWidth = 265;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DM041110";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 68);
            this.zenriLixGenericControl6.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 18;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            this.zenriLixGenericControl6.ValueWidth = 120;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "DM040301";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(12, 332);
            this.zenriLixGenericControl5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 145;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 13;
            this.zenriLixGenericControl5.Tag = "DriveMotor.ShaftPosition";
            this.zenriLixGenericControl5.UnitWidth = 85;
            this.zenriLixGenericControl5.ValueWidth = 120;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM041004";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(386, 96);
            this.zenriLixGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 19;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            this.zenriLixGenericControl4.ValueWidth = 120;
            // 
            // jetMotorInfoIcon1
            // 
            this.jetMotorInfoIcon1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jetMotorInfoIcon1.JetID = "DM041116";
            this.jetMotorInfoIcon1.Location = new System.Drawing.Point(129, 65);
            this.jetMotorInfoIcon1.Margin = new System.Windows.Forms.Padding(4);
            this.jetMotorInfoIcon1.Name = "jetMotorInfoIcon1";
            this.jetMotorInfoIcon1.Size = new System.Drawing.Size(20, 20);
            this.jetMotorInfoIcon1.TabIndex = 3;
            this.jetMotorInfoIcon1.TabStop = false;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DM041116";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 63);
            this.zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 145;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl3.TabIndex = 2;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 205;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM041112";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(386, 122);
            this.zenriLixGenericControl1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl1.TabIndex = 20;
            this.zenriLixGenericControl1.Tag = "DriveMotor.TemperatureSensorType";
            this.zenriLixGenericControl1.UnitWidth = 50;
            this.zenriLixGenericControl1.ValueWidth = 120;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DM041119";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(386, 148);
            this.zenriLixGenericControl2.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl2.TabIndex = 21;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.Tag = "DriveMotor.TemperatureSensorType";
            this.zenriLixGenericControl2.UnitWidth = 50;
            this.zenriLixGenericControl2.ValueWidth = 120;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 12004;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 16;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "I²t-Überwachung";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 7236;
            this.zenriLixLabel4.Location = new System.Drawing.Point(386, 200);
            this.zenriLixLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 22;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Motorauswahl";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 2532;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 0;
            this.zenriLixLabel3.TabStop = false;
            // 
            // jetGenericControl23
            // 
            this.jetGenericControl23.JetID = "DM041103";
            this.jetGenericControl23.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl23.Location = new System.Drawing.Point(12, 251);
            this.jetGenericControl23.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl23.Name = "jetGenericControl23";
            this.jetGenericControl23.NameWidth = 145;
            this.jetGenericControl23.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl23.TabIndex = 10;
            this.jetGenericControl23.Tag = "DriveMotor.CommutationOffset";
            this.jetGenericControl23.UnitWidth = 85;
            this.jetGenericControl23.ValueWidth = 120;
            // 
            // jetGenericControl22
            // 
            this.jetGenericControl22.JetID = "DM041102";
            this.jetGenericControl22.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl22.Location = new System.Drawing.Point(12, 225);
            this.jetGenericControl22.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl22.Name = "jetGenericControl22";
            this.jetGenericControl22.NameWidth = 145;
            this.jetGenericControl22.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl22.TabIndex = 9;
            this.jetGenericControl22.Tag = "DriveMotor.Resistance";
            this.jetGenericControl22.UnitWidth = 85;
            this.jetGenericControl22.ValueWidth = 120;
            // 
            // jetGenericControl21
            // 
            this.jetGenericControl21.JetID = "DM041101";
            this.jetGenericControl21.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl21.Location = new System.Drawing.Point(12, 199);
            this.jetGenericControl21.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl21.Name = "jetGenericControl21";
            this.jetGenericControl21.NameWidth = 145;
            this.jetGenericControl21.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl21.TabIndex = 8;
            this.jetGenericControl21.Tag = "DriveMotor.Inductance";
            this.jetGenericControl21.UnitWidth = 85;
            this.jetGenericControl21.ValueWidth = 120;
            // 
            // jetGenericControl19
            // 
            this.jetGenericControl19.JetID = "DM041109";
            this.jetGenericControl19.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl19.Location = new System.Drawing.Point(12, 173);
            this.jetGenericControl19.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl19.Name = "jetGenericControl19";
            this.jetGenericControl19.NameWidth = 145;
            this.jetGenericControl19.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl19.TabIndex = 7;
            this.jetGenericControl19.Tag = "DriveMotor.RatedSpeed";
            this.jetGenericControl19.UnitWidth = 85;
            this.jetGenericControl19.ValueWidth = 120;
            // 
            // jetGenericControl18
            // 
            this.jetGenericControl18.JetID = "DM041108";
            this.jetGenericControl18.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl18.Location = new System.Drawing.Point(12, 147);
            this.jetGenericControl18.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl18.Name = "jetGenericControl18";
            this.jetGenericControl18.NameWidth = 145;
            this.jetGenericControl18.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl18.TabIndex = 6;
            this.jetGenericControl18.Tag = "DriveMotor.PeakCurrent";
            this.jetGenericControl18.UnitWidth = 85;
            this.jetGenericControl18.ValueWidth = 120;
            // 
            // jetGenericControl17
            // 
            this.jetGenericControl17.JetID = "DM041106";
            this.jetGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl17.Location = new System.Drawing.Point(12, 121);
            this.jetGenericControl17.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl17.Name = "jetGenericControl17";
            this.jetGenericControl17.NameWidth = 145;
            this.jetGenericControl17.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl17.TabIndex = 5;
            this.jetGenericControl17.Tag = "DriveMotor.RatedCurrent";
            this.jetGenericControl17.UnitWidth = 85;
            this.jetGenericControl17.ValueWidth = 120;
            // 
            // jetGenericControl16
            // 
            this.jetGenericControl16.JetID = "DM041107";
            this.jetGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl16.Location = new System.Drawing.Point(12, 94);
            this.jetGenericControl16.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl16.Name = "jetGenericControl16";
            this.jetGenericControl16.NameWidth = 145;
            this.jetGenericControl16.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl16.TabIndex = 4;
            this.jetGenericControl16.Tag = "DriveMotor.TorqueConstant";
            this.jetGenericControl16.UnitWidth = 85;
            this.jetGenericControl16.ValueWidth = 120;
            // 
            // jetGenericControl15
            // 
            this.jetGenericControl15.JetID = "DM041105";
            this.jetGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl15.Location = new System.Drawing.Point(12, 304);
            this.jetGenericControl15.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl15.Name = "jetGenericControl15";
            this.jetGenericControl15.NameWidth = 145;
            this.jetGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl15.TabIndex = 12;
            this.jetGenericControl15.Tag = "DriveMotor.VoltageConstant";
            this.jetGenericControl15.UnitWidth = 85;
            this.jetGenericControl15.ValueWidth = 120;
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "DM041114";
            this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl14.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 180;
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl14.TabIndex = 17;
            this.jetGenericControl14.TabStop = false;
            this.jetGenericControl14.Tag = "DriveMotor.TemperatureSensorType";
            this.jetGenericControl14.UnitWidth = 50;
            this.jetGenericControl14.ValueWidth = 120;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DM041111";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(386, 253);
            this.jetGenericControl12.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 180;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl12.TabIndex = 24;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.Tag = "DriveMotor.I2TULValue";
            this.jetGenericControl12.UnitWidth = 50;
            this.jetGenericControl12.ValueWidth = 120;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DM041104";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(12, 278);
            this.jetGenericControl7.Margin = new System.Windows.Forms.Padding(4);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 145;
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 11;
            this.jetGenericControl7.Tag = "DriveMotor.ShaftPosition";
            this.jetGenericControl7.UnitWidth = 85;
            this.jetGenericControl7.ValueWidth = 120;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DM041118";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(12, 360);
            this.zenriLixGenericControl8.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 145;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 14;
            this.zenriLixGenericControl8.Tag = "DriveMotor.ShaftPosition";
            this.zenriLixGenericControl8.UnitWidth = 85;
            this.zenriLixGenericControl8.ValueWidth = 120;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DM041117";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(386, 225);
            this.zenriLixGenericControl9.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl9.TabIndex = 23;
            this.zenriLixGenericControl9.Tag = "DriveMotor.ShaftPosition";
            this.zenriLixGenericControl9.UnitWidth = 50;
            this.zenriLixGenericControl9.ValueWidth = 120;
            // 
            // jetCommandLbl
            // 
            this.jetCommandLbl.JetID = "DMControlOptimization";
            this.jetCommandLbl.Location = new System.Drawing.Point(386, 395);
            this.jetCommandLbl.Name = "jetCommandLbl";
            this.jetCommandLbl.Size = new System.Drawing.Size(180, 20);
            this.jetCommandLbl.TabIndex = 25;
            this.jetCommandLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "DM041113";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(386, 173);
            this.zenriLixGenericControl10.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 27;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "DriveMotor.TemperatureSensorType";
            this.zenriLixGenericControl10.UnitWidth = 50;
            this.zenriLixGenericControl10.ValueWidth = 120;
            // 
            // AxisSetupMotor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.jetCommandLbl);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.jetMotorInfoIcon1);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.btnResetMotorParameters);
            this.Controls.Add(this.btnCalculateCurrentControlSettings);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.jetGenericControl23);
            this.Controls.Add(this.jetGenericControl22);
            this.Controls.Add(this.jetGenericControl21);
            this.Controls.Add(this.jetGenericControl19);
            this.Controls.Add(this.jetGenericControl18);
            this.Controls.Add(this.jetGenericControl17);
            this.Controls.Add(this.jetGenericControl16);
            this.Controls.Add(this.jetGenericControl15);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.jetGenericControl7);
            this.Name = "AxisSetupMotor";
            this.Size = new System.Drawing.Size(747, 428);
            this.ResumeLayout(false);

        }

        #endregion

        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl7;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl12;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl14;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl15;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl16;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl17;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl18;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl19;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl21;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl22;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl23;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel3;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel4;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl2;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnCalculateCurrentControlSettings;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnResetMotorParameters;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl1;
        private Solnolia.Motion.Setup.Controls.JetMotorInfoIcon jetMotorInfoIcon1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandLabel jetCommandLbl;
        private ZenriLixGenericControl zenriLixGenericControl10;
    }
}
