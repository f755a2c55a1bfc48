namespace FenvoDor.ViewClasses
{
  partial class AI4AnalogInputPage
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
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AI4AnalogInputPage));
      this.labelAIValue3 = new System.Windows.Forms.Label();
      this.labelAIValue2 = new System.Windows.Forms.Label();
      this.labelAIValue1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxAI3 = new System.Windows.Forms.TextBox();
      this.textBoxAI2 = new System.Windows.Forms.TextBox();
      this.textBoxAI1 = new System.Windows.Forms.TextBox();
      this.labelAnalogIOs = new System.Windows.Forms.Label();
      this.textBoxAI4 = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.labelAIValue4 = new System.Windows.Forms.Label();
      this.textBoxValue1 = new System.Windows.Forms.TextBox();
      this.textBoxValue2 = new System.Windows.Forms.TextBox();
      this.textBoxValue3 = new System.Windows.Forms.TextBox();
      this.textBoxValue4 = new System.Windows.Forms.TextBox();
      this.gaugeControl4 = new Solnolia.Controls.GaugeControl();
      this.gaugeControl3 = new Solnolia.Controls.GaugeControl();
      this.gaugeControl2 = new Solnolia.Controls.GaugeControl();
      this.gaugeControl1 = new Solnolia.Controls.GaugeControl();
      this.SuspendLayout();
      // 
      // labelAIValue3
      // 
      resources.ApplyResources(this.labelAIValue3, "labelAIValue3");
      this.labelAIValue3.Name = "labelAIValue3";
      // 
      // labelAIValue2
      // 
      resources.ApplyResources(this.labelAIValue2, "labelAIValue2");
      this.labelAIValue2.Name = "labelAIValue2";
      // 
      // labelAIValue1
      // 
      resources.ApplyResources(this.labelAIValue1, "labelAIValue1");
      this.labelAIValue1.Name = "labelAIValue1";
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
      // textBoxAI3
      // 
      resources.ApplyResources(this.textBoxAI3, "textBoxAI3");
      this.textBoxAI3.Name = "textBoxAI3";
      this.textBoxAI3.ReadOnly = true;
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
      this.labelAnalogIOs.BackColor = System.Drawing.Color.FromArgb(0, 85, 142);
      resources.ApplyResources(this.labelAnalogIOs, "labelAnalogIOs");
      this.labelAnalogIOs.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.labelAnalogIOs.Name = "labelAnalogIOs";
      // 
      // textBoxAI4
      // 
      resources.ApplyResources(this.textBoxAI4, "textBoxAI4");
      this.textBoxAI4.Name = "textBoxAI4";
      this.textBoxAI4.ReadOnly = true;
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // labelAIValue4
      // 
      resources.ApplyResources(this.labelAIValue4, "labelAIValue4");
      this.labelAIValue4.Name = "labelAIValue4";
      // 
      // textBoxValue1
      // 
      resources.ApplyResources(this.textBoxValue1, "textBoxValue1");
      this.textBoxValue1.Name = "textBoxValue1";
      this.textBoxValue1.ReadOnly = true;
      // 
      // textBoxValue2
      // 
      resources.ApplyResources(this.textBoxValue2, "textBoxValue2");
      this.textBoxValue2.Name = "textBoxValue2";
      this.textBoxValue2.ReadOnly = true;
      // 
      // textBoxValue3
      // 
      resources.ApplyResources(this.textBoxValue3, "textBoxValue3");
      this.textBoxValue3.Name = "textBoxValue3";
      this.textBoxValue3.ReadOnly = true;
      // 
      // textBoxValue4
      // 
      resources.ApplyResources(this.textBoxValue4, "textBoxValue4");
      this.textBoxValue4.Name = "textBoxValue4";
      this.textBoxValue4.ReadOnly = true;
      // 
      // gaugeControl4
      // 
      this.gaugeControl4.GaugeColor = System.Drawing.Color.SteelBlue;
      this.gaugeControl4.LimitMax = 95D;
      this.gaugeControl4.LimitMaxReached = false;
      this.gaugeControl4.LimitMin = 5D;
      this.gaugeControl4.LimitMinReached = false;
      this.gaugeControl4.LimitsVisible = true;
      resources.ApplyResources(this.gaugeControl4, "gaugeControl4");
      this.gaugeControl4.Name = "gaugeControl4";
      this.gaugeControl4.TrailingIndicatorMax = 10D;
      this.gaugeControl4.TrailingIndicatorMin = 80D;
      this.gaugeControl4.TrailingIndicatorsVisible = true;
      this.gaugeControl4.Value = 50D;
      this.gaugeControl4.ZeroLine = 0D;
      // 
      // gaugeControl3
      // 
      this.gaugeControl3.GaugeColor = System.Drawing.Color.SteelBlue;
      this.gaugeControl3.LimitMax = 95D;
      this.gaugeControl3.LimitMaxReached = false;
      this.gaugeControl3.LimitMin = 5D;
      this.gaugeControl3.LimitMinReached = false;
      this.gaugeControl3.LimitsVisible = true;
      resources.ApplyResources(this.gaugeControl3, "gaugeControl3");
      this.gaugeControl3.Name = "gaugeControl3";
      this.gaugeControl3.TrailingIndicatorMax = 10D;
      this.gaugeControl3.TrailingIndicatorMin = 80D;
      this.gaugeControl3.TrailingIndicatorsVisible = true;
      this.gaugeControl3.Value = 50D;
      this.gaugeControl3.ZeroLine = 0D;
      // 
      // gaugeControl2
      // 
      this.gaugeControl2.GaugeColor = System.Drawing.Color.SteelBlue;
      this.gaugeControl2.LimitMax = 95D;
      this.gaugeControl2.LimitMaxReached = false;
      this.gaugeControl2.LimitMin = 5D;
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
      this.gaugeControl1.LimitMax = 95D;
      this.gaugeControl1.LimitMaxReached = false;
      this.gaugeControl1.LimitMin = 5D;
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
      // AI4AnalogInputPage
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gaugeControl4);
      this.Controls.Add(this.gaugeControl3);
      this.Controls.Add(this.gaugeControl2);
      this.Controls.Add(this.gaugeControl1);
      this.Controls.Add(this.textBoxValue4);
      this.Controls.Add(this.textBoxValue3);
      this.Controls.Add(this.textBoxValue2);
      this.Controls.Add(this.textBoxValue1);
      this.Controls.Add(this.labelAIValue4);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.textBoxAI4);
      this.Controls.Add(this.labelAIValue3);
      this.Controls.Add(this.labelAIValue2);
      this.Controls.Add(this.labelAIValue1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBoxAI3);
      this.Controls.Add(this.textBoxAI2);
      this.Controls.Add(this.textBoxAI1);
      this.Controls.Add(this.labelAnalogIOs);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "AI4AnalogInputPage";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label labelAIValue3;
    private System.Windows.Forms.Label labelAIValue2;
    private System.Windows.Forms.Label labelAIValue1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxAI3;
    private System.Windows.Forms.TextBox textBoxAI2;
    private System.Windows.Forms.TextBox textBoxAI1;
    private System.Windows.Forms.Label labelAnalogIOs;
    private System.Windows.Forms.TextBox textBoxAI4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label labelAIValue4;
    private System.Windows.Forms.TextBox textBoxValue1;
    private System.Windows.Forms.TextBox textBoxValue2;
    private System.Windows.Forms.TextBox textBoxValue3;
    private System.Windows.Forms.TextBox textBoxValue4;
    private Solnolia.Controls.GaugeControl gaugeControl1;
    private Solnolia.Controls.GaugeControl gaugeControl2;
    private Solnolia.Controls.GaugeControl gaugeControl3;
    private Solnolia.Controls.GaugeControl gaugeControl4;
  }
}
