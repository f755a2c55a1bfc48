/*
 * Builds a setup page for an axis's switch settings. The left column groups reference switch,
 * hardware limit switches and software limit switches, each bound through a JetID to a drive
 * register or bit. The right column holds labels and controls bound to bits 4 to 8 of DR100. The
 * constructor runs InitializeComponent, which places every control inside
 * SuspendLayout/ResumeLayout.
 */
using System.Drawing;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public class AxisSetupIO : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null unless other code
        /// sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl6;
        /// <summary>
        /// Shows bit 2 of DR510, inverted, beside jetGenericControl5, which is bound to DR510.2 and
        /// shares the Tag Drive.PolarityLimitSwitchNeg.
        /// </summary>
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed jetBitLed1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed jetBitLed2;
        private ZenriLixGenericControl jetGenericControl7;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed jetBitLed3;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixLabel zenriLixLabel6;

        public AxisSetupIO()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check matters because components is normally null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, including when disposing is false.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetBitLed1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed();
            this.jetBitLed2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed();
            this.jetBitLed3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetBitLed();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.jetGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixLabel6 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // jetBitLed1
            // 
            this.jetBitLed1.Bit = 2;
            this.jetBitLed1.Inverted = true;
            this.jetBitLed1.JetID = "DR510";
            this.jetBitLed1.Location = new System.Drawing.Point(310, 146);
            this.jetBitLed1.Name = "jetBitLed1";
            this.jetBitLed1.Size = new System.Drawing.Size(20, 20);
            this.jetBitLed1.TabIndex = 7;
            this.jetBitLed1.TabStop = false;
            this.jetBitLed1.Tag = "Drive.PolarityLimitSwitchNeg";
            // 
            // jetBitLed2
            // 
            this.jetBitLed2.Bit = 1;
            this.jetBitLed2.Inverted = true;
            this.jetBitLed2.JetID = "DR510";
            this.jetBitLed2.Location = new System.Drawing.Point(310, 172);
            this.jetBitLed2.Name = "jetBitLed2";
            this.jetBitLed2.Size = new System.Drawing.Size(20, 20);
            this.jetBitLed2.TabIndex = 9;
            this.jetBitLed2.TabStop = false;
            this.jetBitLed2.Tag = "Drive.PolarityLimitSwitchPos";
            // 
            // jetBitLed3
            // 
            this.jetBitLed3.Bit = 3;
            this.jetBitLed3.Inverted = true;
            this.jetBitLed3.JetID = "DR510";
            this.jetBitLed3.Location = new System.Drawing.Point(310, 42);
            this.jetBitLed3.Name = "jetBitLed3";
            this.jetBitLed3.Size = new System.Drawing.Size(20, 20);
            this.jetBitLed3.TabIndex = 3;
            this.jetBitLed3.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 12004;
            this.zenriLixLabel4.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 14;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Referenzschalter";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 7315;
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 1;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Softwareschalter";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 7306;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 220);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 10;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Hardware-Endschalter";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 7307;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 90);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 4;
            this.zenriLixLabel3.TabStop = false;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR510.3";
            this.jetGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl7.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 190;
            this.jetGenericControl7.Size = new System.Drawing.Size(290, 22);
            this.jetGenericControl7.TabIndex = 2;
            this.jetGenericControl7.Tag = "Drive.PolarityReferenceSwitch";
            this.jetGenericControl7.UnitWidth = 0;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DR510.1";
            this.jetGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl6.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 190;
            this.jetGenericControl6.Size = new System.Drawing.Size(290, 22);
            this.jetGenericControl6.TabIndex = 8;
            this.jetGenericControl6.Tag = "Drive.PolarityLimitSwitchPos";
            this.jetGenericControl6.UnitWidth = 0;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR100.8";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(386, 298);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 330;
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl13.TabIndex = 21;
            this.jetGenericControl13.TabStop = false;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 0;
            this.jetGenericControl13.ValueWidth = 20;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR510.2";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 142);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 190;
            this.jetGenericControl5.Size = new System.Drawing.Size(290, 22);
            this.jetGenericControl5.TabIndex = 6;
            this.jetGenericControl5.Tag = "Drive.PolarityLimitSwitchNeg";
            this.jetGenericControl5.UnitWidth = 0;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR100.7";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(386, 272);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 330;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl12.TabIndex = 20;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 0;
            this.jetGenericControl12.ValueWidth = 20;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DR115";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 272);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 190;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl1.TabIndex = 12;
            this.zenriLixGenericControl1.Tag = "IAxisMonitoring.SWLimitSwitchNeg";
            this.zenriLixGenericControl1.UnitWidth = 60;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DR100.6";
            this.jetGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl11.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.NameWidth = 330;
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl11.TabIndex = 15;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 0;
            this.jetGenericControl11.ValueWidth = 20;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DR114";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 298);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 190;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl2.TabIndex = 13;
            this.zenriLixGenericControl2.Tag = "IAxisMonitoring.SWLimitSwitchPos";
            this.zenriLixGenericControl2.UnitWidth = 60;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DR100.5";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 168);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 330;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl6.TabIndex = 18;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 20;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR540.6";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 246);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 190;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl3.TabIndex = 11;
            this.zenriLixGenericControl3.Tag = "IAxisMonitoring.SWLimitSwitchEnabled";
            this.zenriLixGenericControl3.UnitWidth = 60;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "DR100.4";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 142);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 330;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl5.TabIndex = 17;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 20;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR540.7";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 116);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 190;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(290, 22);
            this.zenriLixGenericControl4.TabIndex = 5;
            this.zenriLixGenericControl4.Tag = "IAxisMonitoring.HWLimitSwitchEnabled";
            this.zenriLixGenericControl4.UnitWidth = 0;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = 12004;
            this.zenriLixLabel5.Location = new System.Drawing.Point(386, 90);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 16;
            this.zenriLixLabel5.TabStop = false;
            // 
            // zenriLixLabel6
            // 
            this.zenriLixLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel6.DefaultText = "";
            this.zenriLixLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel6.LabelNo = 12004;
            this.zenriLixLabel6.Location = new System.Drawing.Point(386, 220);
            this.zenriLixLabel6.Name = "zenriLixLabel6";
            this.zenriLixLabel6.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel6.TabIndex = 19;
            this.zenriLixLabel6.TabStop = false;
            // 
            // AxisSetupIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel6);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.jetBitLed3);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetBitLed2);
            this.Controls.Add(this.jetBitLed1);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Name = "AxisSetupIO";
            this.Size = new System.Drawing.Size(750, 336);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
