namespace FenvoDor.ViewClasses
{
    partial class AO4AnalogOutputPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && _bSetupMode)
            {
                _bSetupMode = false;
                _jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
                _jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
                _jet32Adapter.Disconnect();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AO4AnalogOutputPage));
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAO4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAO3 = new System.Windows.Forms.TextBox();
            this.textBoxAO2 = new System.Windows.Forms.TextBox();
            this.textBoxAO1 = new System.Windows.Forms.TextBox();
            this.labelAnalogIOs = new System.Windows.Forms.Label();
            this.trackBarAO1 = new System.Windows.Forms.TrackBar();
            this.trackBarAO2 = new System.Windows.Forms.TrackBar();
            this.trackBarAO3 = new System.Windows.Forms.TrackBar();
            this.trackBarAO4 = new System.Windows.Forms.TrackBar();
            this.textBoxOutputValue1 = new System.Windows.Forms.TextBox();
            this.textBoxOutputValue2 = new System.Windows.Forms.TextBox();
            this.textBoxOutputValue3 = new System.Windows.Forms.TextBox();
            this.textBoxOutputValue4 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO4)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxAO4
            // 
            resources.ApplyResources(this.textBoxAO4, "textBoxAO4");
            this.textBoxAO4.Name = "textBoxAO4";
            this.textBoxAO4.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // textBoxAO3
            // 
            resources.ApplyResources(this.textBoxAO3, "textBoxAO3");
            this.textBoxAO3.Name = "textBoxAO3";
            this.textBoxAO3.ReadOnly = true;
            // 
            // textBoxAO2
            // 
            resources.ApplyResources(this.textBoxAO2, "textBoxAO2");
            this.textBoxAO2.Name = "textBoxAO2";
            this.textBoxAO2.ReadOnly = true;
            // 
            // textBoxAO1
            // 
            resources.ApplyResources(this.textBoxAO1, "textBoxAO1");
            this.textBoxAO1.Name = "textBoxAO1";
            this.textBoxAO1.ReadOnly = true;
            // 
            // labelAnalogIOs
            // 
            this.labelAnalogIOs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.labelAnalogIOs, "labelAnalogIOs");
            this.labelAnalogIOs.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelAnalogIOs.Name = "labelAnalogIOs";
            // 
            // trackBarAO1
            // 
            resources.ApplyResources(this.trackBarAO1, "trackBarAO1");
            this.trackBarAO1.LargeChange = 50;
            this.trackBarAO1.Maximum = 65535;
            this.trackBarAO1.Name = "trackBarAO1";
            this.trackBarAO1.TickFrequency = 6554;
            this.trackBarAO1.Scroll += new System.EventHandler(this.trackBarAO1_Scroll);
            // 
            // trackBarAO2
            // 
            resources.ApplyResources(this.trackBarAO2, "trackBarAO2");
            this.trackBarAO2.LargeChange = 50;
            this.trackBarAO2.Maximum = 65535;
            this.trackBarAO2.Name = "trackBarAO2";
            this.trackBarAO2.TickFrequency = 6554;
            this.trackBarAO2.Scroll += new System.EventHandler(this.trackBarAO2_Scroll);
            // 
            // trackBarAO3
            // 
            resources.ApplyResources(this.trackBarAO3, "trackBarAO3");
            this.trackBarAO3.LargeChange = 50;
            this.trackBarAO3.Maximum = 65535;
            this.trackBarAO3.Name = "trackBarAO3";
            this.trackBarAO3.TickFrequency = 6554;
            this.trackBarAO3.Scroll += new System.EventHandler(this.trackBarAO3_Scroll);
            // 
            // trackBarAO4
            // 
            resources.ApplyResources(this.trackBarAO4, "trackBarAO4");
            this.trackBarAO4.LargeChange = 50;
            this.trackBarAO4.Maximum = 65535;
            this.trackBarAO4.Name = "trackBarAO4";
            this.trackBarAO4.TickFrequency = 6554;
            this.trackBarAO4.Scroll += new System.EventHandler(this.trackBarAO4_Scroll);
            // 
            // textBoxOutputValue1
            // 
            resources.ApplyResources(this.textBoxOutputValue1, "textBoxOutputValue1");
            this.textBoxOutputValue1.Name = "textBoxOutputValue1";
            this.textBoxOutputValue1.ReadOnly = true;
            // 
            // textBoxOutputValue2
            // 
            resources.ApplyResources(this.textBoxOutputValue2, "textBoxOutputValue2");
            this.textBoxOutputValue2.Name = "textBoxOutputValue2";
            this.textBoxOutputValue2.ReadOnly = true;
            // 
            // textBoxOutputValue3
            // 
            resources.ApplyResources(this.textBoxOutputValue3, "textBoxOutputValue3");
            this.textBoxOutputValue3.Name = "textBoxOutputValue3";
            this.textBoxOutputValue3.ReadOnly = true;
            // 
            // textBoxOutputValue4
            // 
            resources.ApplyResources(this.textBoxOutputValue4, "textBoxOutputValue4");
            this.textBoxOutputValue4.Name = "textBoxOutputValue4";
            this.textBoxOutputValue4.ReadOnly = true;
            // 
            // AO4AnalogOutputPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxOutputValue4);
            this.Controls.Add(this.textBoxOutputValue3);
            this.Controls.Add(this.textBoxOutputValue2);
            this.Controls.Add(this.textBoxOutputValue1);
            this.Controls.Add(this.trackBarAO4);
            this.Controls.Add(this.trackBarAO3);
            this.Controls.Add(this.trackBarAO2);
            this.Controls.Add(this.trackBarAO1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxAO4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxAO3);
            this.Controls.Add(this.textBoxAO2);
            this.Controls.Add(this.textBoxAO1);
            this.Controls.Add(this.labelAnalogIOs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AO4AnalogOutputPage";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxAO4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAO3;
        private System.Windows.Forms.TextBox textBoxAO2;
        private System.Windows.Forms.TextBox textBoxAO1;
        private System.Windows.Forms.Label labelAnalogIOs;
        private System.Windows.Forms.TrackBar trackBarAO1;
        private System.Windows.Forms.TrackBar trackBarAO2;
        private System.Windows.Forms.TrackBar trackBarAO3;
        private System.Windows.Forms.TrackBar trackBarAO4;
        private System.Windows.Forms.TextBox textBoxOutputValue1;
        private System.Windows.Forms.TextBox textBoxOutputValue2;
        private System.Windows.Forms.TextBox textBoxOutputValue3;
        private System.Windows.Forms.TextBox textBoxOutputValue4;
    }
}
