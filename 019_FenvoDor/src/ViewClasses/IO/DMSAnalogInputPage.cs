/*
 * Shows two analog inputs, each as a read-only variable-name box, a gauge and a read-only value
 * box, and binds them to controller data through the base class. The constructor's order matters:
 * the controls must exist before CreateDataItems binds them, PrepareCommunication only collects
 * update items from items already created, and UpdateIos then starts the background readout of
 * variable names.
 */
using System.Windows.Forms;
using Solnolia.Controls;
using FenvoDor.Interfaces;

namespace FenvoDor.ViewClasses.IO
{
    public class DMSAnalogInputPage : InputOutputPageBase
    {
        public DMSAnalogInputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData,
            System.Action<IOInfos> getIoVarInfo)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            InitializeComponent();
            CreateDataItems();

            PrepareCommunication();
            UpdateIos();
        }

        protected void CreateDataItems()
        {
            CreateDMSAnalogInputItem(1, textBoxAI1, gaugeControl1, textBoxValue1, PD_INPUTS_LEGACY);
            // The second input reads the register right after the first, PD_INPUTS_LEGACY + 1.
            CreateDMSAnalogInputItem(2, textBoxAI2, gaugeControl2, textBoxValue2, PD_INPUTS_LEGACY + 1);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMSAnalogInputPage));
            this.labelAIValue2 = new System.Windows.Forms.Label();
            this.labelAIValue1 = new System.Windows.Forms.Label();
            this.textBoxAI2 = new System.Windows.Forms.TextBox();
            this.textBoxAI1 = new System.Windows.Forms.TextBox();
            this.labelInputs = new System.Windows.Forms.Label();
            this.textBoxValue2 = new System.Windows.Forms.TextBox();
            this.textBoxValue1 = new System.Windows.Forms.TextBox();
            this.gaugeControl1 = new Solnolia.Controls.GaugeControl();
            this.gaugeControl2 = new Solnolia.Controls.GaugeControl();
            this.SuspendLayout();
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

            // labelInputs
            // 
            this.labelInputs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.labelInputs, "labelInputs");
            this.labelInputs.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelInputs.Name = "labelInputs";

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
            // gaugeControl1
            // 
            this.gaugeControl1.GaugeColor = System.Drawing.Color.SteelBlue;
            this.gaugeControl1.GaugeColorLimited = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(139)))), ((int)(((byte)(106)))));
            this.gaugeControl1.LimitMax = 5F;
            this.gaugeControl1.LimitMaxReached = false;
            this.gaugeControl1.LimitMin = 95F;
            this.gaugeControl1.LimitMinReached = false;
            this.gaugeControl1.LimitsVisible = true;
            resources.ApplyResources(this.gaugeControl1, "gaugeControl1");
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.TrailingIndicatorMax = 10F;
            this.gaugeControl1.TrailingIndicatorMin = 80F;
            this.gaugeControl1.TrailingIndicatorsVisible = true;
            this.gaugeControl1.Value = 50F;
            this.gaugeControl1.ZeroLine = 0F;

            // 
            // gaugeControl2
            // 
            this.gaugeControl2.GaugeColor = System.Drawing.Color.SteelBlue;
            this.gaugeControl2.GaugeColorLimited = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(139)))), ((int)(((byte)(106)))));
            this.gaugeControl2.LimitMax = 5F;
            this.gaugeControl2.LimitMaxReached = false;
            this.gaugeControl2.LimitMin = 95F;
            this.gaugeControl2.LimitMinReached = false;
            this.gaugeControl2.LimitsVisible = true;
            resources.ApplyResources(this.gaugeControl2, "gaugeControl2");
            this.gaugeControl2.Name = "gaugeControl2";
            this.gaugeControl2.TrailingIndicatorMax = 10F;
            this.gaugeControl2.TrailingIndicatorMin = 80F;
            this.gaugeControl2.TrailingIndicatorsVisible = true;
            this.gaugeControl2.Value = 50F;
            this.gaugeControl2.ZeroLine = 0F;

            // 
            // DMSAnalogInputPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gaugeControl2);
            this.Controls.Add(this.gaugeControl1);
            this.Controls.Add(this.textBoxValue2);
            this.Controls.Add(this.textBoxValue1);
            this.Controls.Add(this.labelAIValue2);
            this.Controls.Add(this.labelAIValue1);
            this.Controls.Add(this.textBoxAI2);
            this.Controls.Add(this.textBoxAI1);
            this.Controls.Add(this.labelInputs);
            this.Name = "DMSAnalogInputPage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label labelAIValue2;
        private System.Windows.Forms.Label labelAIValue1;
        private System.Windows.Forms.TextBox textBoxAI2;
        private System.Windows.Forms.TextBox textBoxAI1;
        private System.Windows.Forms.Label labelInputs;
        private System.Windows.Forms.TextBox textBoxValue2;
        private System.Windows.Forms.TextBox textBoxValue1;
        private GaugeControl gaugeControl1;
        private GaugeControl gaugeControl2;
    }
}
