namespace FenvoDor.ViewClasses
{
    partial class ControllerNotFoundDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelPrjConfig;
        private System.Windows.Forms.Label labelControllerProduct;
        private System.Windows.Forms.Label labelAskToChange;
        private System.Windows.Forms.Panel panelControllerView;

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
            this.labelPrjConfig = new System.Windows.Forms.Label();
            this.labelControllerProduct = new System.Windows.Forms.Label();
            this.labelAskToChange = new System.Windows.Forms.Label();
            this.panelControllerView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // labelPrjConfig
            // 
            this.labelPrjConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrjConfig.Location = new System.Drawing.Point(22, 25);
            this.labelPrjConfig.Name = "labelPrjConfig";
            this.labelPrjConfig.Size = new System.Drawing.Size(700, 33);
            this.labelPrjConfig.TabIndex = 0;
            this.labelPrjConfig.Text = "Project: {0}, Configuration: {1}";
            // 
            // labelControllerProduct
            // 
            this.labelControllerProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControllerProduct.Location = new System.Drawing.Point(22, 58);
            this.labelControllerProduct.Name = "labelControllerProduct";
            this.labelControllerProduct.Size = new System.Drawing.Size(700, 35);
            this.labelControllerProduct.TabIndex = 1;
            this.labelControllerProduct.Text = "Controller: {0}, Product: {1} is not available in this JetSym version.";
            // 
            // labelAskToChange
            // 
            this.labelAskToChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAskToChange.Location = new System.Drawing.Point(22, 93);
            this.labelAskToChange.Name = "labelAskToChange";
            this.labelAskToChange.Size = new System.Drawing.Size(700, 55);
            this.labelAskToChange.TabIndex = 2;
            this.labelAskToChange.Text = "Please choose another controller or product, otherwise cancel the dialog to leave the configuration unchanged.";
            // 
            // panelControllerView
            // 
            this.panelControllerView.Location = new System.Drawing.Point(26, 151);
            this.panelControllerView.Name = "panelControllerView";
            this.panelControllerView.Size = new System.Drawing.Size(544, 509);
            this.panelControllerView.TabIndex = 3;
            // 
            // ControllerNotFoundDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 685);
            this.Controls.Add(this.panelControllerView);
            this.Controls.Add(this.labelAskToChange);
            this.Controls.Add(this.labelControllerProduct);
            this.Controls.Add(this.labelPrjConfig);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControllerNotFoundDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Controller or product not found";
            this.ResumeLayout(false);
        }
    }
}
