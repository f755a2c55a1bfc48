using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    partial class AxisSetupMonitoringIO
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Ein-/Ausgänge";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 7801;
            this.zenriLixLabel2.Location = new System.Drawing.Point(14, 15);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 1;
            this.zenriLixLabel2.TabStop = false;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR100.8";
            this.jetGenericControl13.Location = new System.Drawing.Point(14, 146);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl13.TabIndex = 6;
            this.jetGenericControl13.TabStop = false;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 50;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR100.7";
            this.jetGenericControl12.Location = new System.Drawing.Point(14, 119);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl12.TabIndex = 5;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 50;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DR100.6";
            this.jetGenericControl11.Location = new System.Drawing.Point(14, 92);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl11.TabIndex = 4;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 50;
            // 
            // jetGenericControl10
            // 
            this.jetGenericControl10.JetID = "DR100.5";
            this.jetGenericControl10.Location = new System.Drawing.Point(14, 65);
            this.jetGenericControl10.Name = "jetGenericControl10";
            this.jetGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl10.TabIndex = 3;
            this.jetGenericControl10.TabStop = false;
            this.jetGenericControl10.Tag = "";
            this.jetGenericControl10.UnitWidth = 50;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "DR100.4";
            this.jetGenericControl9.Location = new System.Drawing.Point(14, 38);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 2;
            this.jetGenericControl9.TabStop = false;
            this.jetGenericControl9.Tag = "";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Bremse";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 7235;
            this.zenriLixLabel4.Location = new System.Drawing.Point(381, 15);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 7;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DR575";
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(381, 37);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 180;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 8;
            this.zenriLixGenericControl14.TabStop = false;
            this.zenriLixGenericControl14.Tag = "DriveMotor.BrakeApplied";
            this.zenriLixGenericControl14.UnitWidth = 50;
            // 
            // AxisSetupMonitoringIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.jetGenericControl10);
            this.Controls.Add(this.jetGenericControl9);
            this.Name = "AxisSetupMonitoringIO";
            this.Size = new System.Drawing.Size(750, 181);
            this.ResumeLayout(false);
        }

        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixGenericControl jetGenericControl10;
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl14;
        #endregion
    }
}
