namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public class AxisSetupControl : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupControl()
        {
            InitializeComponent();
        }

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
            this.axisSetupControlPosition1 = new Solnolia.Motion.Setup.Controls.MC.JM2xx.AxisSetupControlPosition();
            this.axisSetupControlVelocity1 = new Solnolia.Motion.Setup.Controls.JM.JM2xx.AxisSetupControlVelocity();
            this.axisSetupControlCurrent1 = new Solnolia.Motion.Setup.Controls.JM.JM2xx.AxisSetupControlCurrent();
            this.SuspendLayout();
            // 
            // axisSetupControlPosition1
            // 
            this.axisSetupControlPosition1.Location = new System.Drawing.Point(4, 4);
            this.axisSetupControlPosition1.Name = "axisSetupControlPosition1";
            this.axisSetupControlPosition1.Size = new System.Drawing.Size(731, 302);
            this.axisSetupControlPosition1.TabIndex = 0;
            // 
            // axisSetupControlVelocity1
            // 
            this.axisSetupControlVelocity1.Location = new System.Drawing.Point(741, 4);
            this.axisSetupControlVelocity1.Name = "axisSetupControlVelocity1";
            this.axisSetupControlVelocity1.Size = new System.Drawing.Size(746, 316);
            this.axisSetupControlVelocity1.TabIndex = 1;
            // 
            // axisSetupControlCurrent1
            // 
            this.axisSetupControlCurrent1.Location = new System.Drawing.Point(1493, 4);
            this.axisSetupControlCurrent1.Name = "axisSetupControlCurrent1";
            this.axisSetupControlCurrent1.Size = new System.Drawing.Size(746, 347);
            this.axisSetupControlCurrent1.TabIndex = 2;
            // 
            // AxisSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axisSetupControlCurrent1);
            this.Controls.Add(this.axisSetupControlVelocity1);
            this.Controls.Add(this.axisSetupControlPosition1);
            this.Name = "AxisSetupControl";
            this.Size = new System.Drawing.Size(2250, 369);
            this.ResumeLayout(false);

        }

        #endregion

        private AxisSetupControlPosition axisSetupControlPosition1;
        private Solnolia.Motion.Setup.Controls.JM.JM2xx.AxisSetupControlVelocity axisSetupControlVelocity1;
        private Solnolia.Motion.Setup.Controls.JM.JM2xx.AxisSetupControlCurrent axisSetupControlCurrent1;
    }
}
