using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSetupAmplifier
    {		
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing &&(components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl10 = new ZenriLixGenericControl();
            this.jetGenericControl11 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl14 = new ZenriLixGenericControl();
            this.jetGenericControl15 = new ZenriLixGenericControl();
            this.jetGenericControl17 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "DR544";
            this.jetGenericControl1.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl1.TabIndex = 2;
            this.jetGenericControl1.Tag = "DriveAmplifier.DCLinkVoltageMax";
            this.jetGenericControl1.UnitWidth = 50;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "DR545";
            this.jetGenericControl2.Location = new System.Drawing.Point(12, 64);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl2.TabIndex = 3;
            this.jetGenericControl2.Tag = "DriveAmplifier.DCLinkVoltageMin";
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DR500";
            this.jetGenericControl4.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 13;
            this.jetGenericControl4.TabStop = false;
            this.jetGenericControl4.Tag = "DriveAmplifier.RatedVoltage";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR501";
            this.jetGenericControl5.Location = new System.Drawing.Point(386, 64);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 14;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "DriveAmplifier.RatedCurrent";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "DR567";
            this.jetGenericControl6.Location = new System.Drawing.Point(386, 90);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl6.TabIndex = 15;
            this.jetGenericControl6.TabStop = false;
            this.jetGenericControl6.Tag = "DriveAmplifier.ActualMainsVoltage";
            this.jetGenericControl6.UnitWidth = 50;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "DR566";
            this.jetGenericControl7.Location = new System.Drawing.Point(386, 116);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl7.TabIndex = 16;
            this.jetGenericControl7.TabStop = false;
            this.jetGenericControl7.Tag = "DriveAmplifier.ActualInputCurrent";
            this.jetGenericControl7.UnitWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DR560";
            this.jetGenericControl8.Location = new System.Drawing.Point(386, 142);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl8.TabIndex = 17;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "DriveAmplifier.ActualDCLinkVoltage";
            this.jetGenericControl8.UnitWidth = 50;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR541";
            this.jetGenericControl9.Location = new System.Drawing.Point(12, 138);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 26);
            this.jetGenericControl9.TabIndex = 5;
            this.jetGenericControl9.Tag = "Drive.DisplaySetupModeEnabled";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR540.1";
            this.jetGenericControl10.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl10.TabIndex = 6;
            this.jetGenericControl10.Tag = "Drive.FanAutoModeEnabled";
            this.jetGenericControl10.UnitWidth = 50;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DR508";
            this.jetGenericControl11.Location = new System.Drawing.Point(12, 194);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl11.TabIndex = 7;
            this.jetGenericControl11.Tag = "DR508";
            this.jetGenericControl11.UnitWidth = 50;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR228";
            this.jetGenericControl12.Location = new System.Drawing.Point(12, 220);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl12.TabIndex = 8;
            this.jetGenericControl12.Tag = "DR228";
            this.jetGenericControl12.UnitWidth = 50;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR229";
            this.jetGenericControl13.Location = new System.Drawing.Point(12, 246);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl13.TabIndex = 9;
            this.jetGenericControl13.Tag = "DR229";
            this.jetGenericControl13.UnitWidth = 50;
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "DR564";
            this.jetGenericControl14.Location = new System.Drawing.Point(386, 324);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl14.TabIndex = 22;
            this.jetGenericControl14.TabStop = false;
            this.jetGenericControl14.Tag = "DriveAmplifier.ActualBallastLoad";
            this.jetGenericControl14.UnitWidth = 50;
            // 
            // jetGenericControl15
            // 
            this.jetGenericControl15.JetID = "DR563";
            this.jetGenericControl15.Location = new System.Drawing.Point(386, 194);
            this.jetGenericControl15.Name = "jetGenericControl15";
            this.jetGenericControl15.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl15.TabIndex = 18;
            this.jetGenericControl15.TabStop = false;
            this.jetGenericControl15.Tag = "DriveAmplifier.ActualHeatSinkTemperature";
            this.jetGenericControl15.UnitWidth = 50;
            // 
            // jetGenericControl17
            // 
            this.jetGenericControl17.JetID = "DR606";
            this.jetGenericControl17.Location = new System.Drawing.Point(386, 298);
            this.jetGenericControl17.Name = "jetGenericControl17";
            this.jetGenericControl17.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl17.TabIndex = 21;
            this.jetGenericControl17.TabStop = false;
            this.jetGenericControl17.Tag = "DR606";
            this.jetGenericControl17.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "VIRT.Drive.NominalDCLinkVoltage";
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 90);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl3.TabIndex = 4;
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 10020;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 12004;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 12;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DR546";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 298);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl1.TabIndex = 10;
            this.zenriLixGenericControl1.Tag = "DriveAmplifier.DCLinkVoltageMin";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DR540.3";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 324);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl2.TabIndex = 11;
            this.zenriLixGenericControl2.Tag = "DriveAmplifier.DCLinkVoltageMin";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR600";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(386, 220);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl3.TabIndex = 19;
            this.zenriLixGenericControl3.TabStop = false;
            this.zenriLixGenericControl3.Tag = "DriveAmplifier.ActualHeatSinkTemperature";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR601";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(386, 246);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl4.TabIndex = 20;
            this.zenriLixGenericControl4.TabStop = false;
            this.zenriLixGenericControl4.Tag = "DriveAmplifier.ActualHeatSinkTemperature";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "DR604";
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 350);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl5.TabIndex = 23;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "DriveAmplifier.ActualBallastLoad";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DR605";
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 376);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl6.TabIndex = 24;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "DriveAmplifier.ActualBallastLoad";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // AxisSetupAmplifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl17);
            this.Controls.Add(this.jetGenericControl15);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "AxisSetupAmplifier";
            this.Size = new System.Drawing.Size(747, 410);
            this.ResumeLayout(false);
        }

        #endregion


        private ZenriLixGenericControl jetGenericControl1;
		private ZenriLixGenericControl jetGenericControl2;
		private ZenriLixGenericControl jetGenericControl4;
		private ZenriLixGenericControl jetGenericControl5;
		private ZenriLixGenericControl jetGenericControl6;
		private ZenriLixGenericControl jetGenericControl7;
		private ZenriLixGenericControl jetGenericControl8;
		private ZenriLixGenericControl jetGenericControl9;
		private ZenriLixGenericControl jetGenericControl10;
		private ZenriLixGenericControl jetGenericControl11;
		private ZenriLixGenericControl jetGenericControl12;
		private ZenriLixGenericControl jetGenericControl13;
		private ZenriLixGenericControl jetGenericControl14;
		private ZenriLixGenericControl jetGenericControl15;
		private ZenriLixGenericControl jetGenericControl17;
		private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
    }
}
