namespace FenvoDor.ViewClasses.IO
{
    partial class THI2AnalogInputPage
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(THI2AnalogInputPage));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAI2 = new System.Windows.Forms.TextBox();
            this.textBoxAI1 = new System.Windows.Forms.TextBox();
            this.labelAnalogIOs = new System.Windows.Forms.Label();
            this.textBoxValue2 = new System.Windows.Forms.TextBox();
            this.textBoxValue1 = new System.Windows.Forms.TextBox();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.gaugeControl2 = new Solnolia.Controls.GaugeControl();
            this.gaugeControl1 = new Solnolia.Controls.GaugeControl();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxAI2
            // 
            resources.ApplyResources(this.textBoxAI2, "textBoxAI2");
            this.textBoxAI2.Name = "textBoxAI2";
            this.textBoxAI2.ReadOnly = true;
            // 
            // textBoxAI1
            // 
            resources.ApplyResources(this.textBoxAI1, "textBoxAI1");
            this.textBoxAI1.Name = "textBoxAI1";
            this.textBoxAI1.ReadOnly = true;
            // 
            // labelAnalogIOs
            // 
            this.labelAnalogIOs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.labelAnalogIOs, "labelAnalogIOs");
            this.labelAnalogIOs.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelAnalogIOs.Name = "labelAnalogIOs";
            // 
            // textBoxValue2
            // 
            resources.ApplyResources(this.textBoxValue2, "textBoxValue2");
            this.textBoxValue2.Name = "textBoxValue2";
            this.textBoxValue2.ReadOnly = true;
            // 
            // textBoxValue1
            // 
            resources.ApplyResources(this.textBoxValue1, "textBoxValue1");
            this.textBoxValue1.Name = "textBoxValue1";
            this.textBoxValue1.ReadOnly = true;
            // 
            // labelUnit1
            // 
            resources.ApplyResources(this.labelUnit1, "labelUnit1");
            this.labelUnit1.Name = "labelUnit1";
            // 
            // labelUnit2
            // 
            resources.ApplyResources(this.labelUnit2, "labelUnit2");
            this.labelUnit2.Name = "labelUnit2";
            // 
            // gaugeControl2
            // 
            this.gaugeControl2.GaugeColor = System.Drawing.Color.SteelBlue;
            this.gaugeControl2.GaugeColorLimited = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(139)))), ((int)(((byte)(106)))));
            this.gaugeControl2.LimitMax = 5D;
            this.gaugeControl2.LimitMaxReached = false;
            this.gaugeControl2.LimitMin = 95D;
            this.gaugeControl2.LimitMinReached = false;
            this.gaugeControl2.LimitsVisible = true;
            resources.ApplyResources(this.gaugeControl2, "gaugeControl2");
            this.gaugeControl2.Name = "gaugeControl2";
            this.gaugeControl2.TrailingIndicatorMax = 10D;
            this.gaugeControl2.TrailingIndicatorMin = 80D;
            this.gaugeControl2.TrailingIndicatorsVisible = true;
            this.gaugeControl2.Value = 50D;
            this.gaugeControl2.ZeroLine = 0D;
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.GaugeColor = System.Drawing.Color.SteelBlue;
            this.gaugeControl1.GaugeColorLimited = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(139)))), ((int)(((byte)(106)))));
            this.gaugeControl1.LimitMax = 5D;
            this.gaugeControl1.LimitMaxReached = false;
            this.gaugeControl1.LimitMin = 95D;
            this.gaugeControl1.LimitMinReached = false;
            this.gaugeControl1.LimitsVisible = true;
            resources.ApplyResources(this.gaugeControl1, "gaugeControl1");
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.TrailingIndicatorMax = 10D;
            this.gaugeControl1.TrailingIndicatorMin = 80D;
            this.gaugeControl1.TrailingIndicatorsVisible = true;
            this.gaugeControl1.Value = 50D;
            this.gaugeControl1.ZeroLine = 0D;
            // 
            // THI2AnalogInputPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gaugeControl2);
            this.Controls.Add(this.gaugeControl1);
            this.Controls.Add(this.labelUnit2);
            this.Controls.Add(this.labelUnit1);
            this.Controls.Add(this.textBoxValue2);
            this.Controls.Add(this.textBoxValue1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxAI2);
            this.Controls.Add(this.textBoxAI1);
            this.Controls.Add(this.labelAnalogIOs);
            this.Name = "THI2AnalogInputPage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAI2;
        private System.Windows.Forms.TextBox textBoxAI1;
        private System.Windows.Forms.Label labelAnalogIOs;
        private System.Windows.Forms.TextBox textBoxValue2;
        private System.Windows.Forms.TextBox textBoxValue1;
        private System.Windows.Forms.Label labelUnit1;
        private System.Windows.Forms.Label labelUnit2;
        private Solnolia.Controls.GaugeControl gaugeControl1;
        private Solnolia.Controls.GaugeControl gaugeControl2;
    }
}
