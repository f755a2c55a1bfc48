namespace FenvoDor.ViewClasses
{
    using System.Windows.Forms;

    partial class SubscriberParametersAdvancedPage
    {
        private System.ComponentModel.IContainer components = null;
        private Panel groupBoxAdvancedProperties;
        private MyLabel labelMulticastGroup;
        private MyNumericTextBox textBoxMulticastGroup;
        private MyLabel labelMode;
        private MyComboBox comboBoxMode;
        private MyLabel MicroSec2;
        private MyLabel labelOffset;
        private MyNumericTextBox textBoxOffset;
        private System.Windows.Forms.Label lblAdvancedProperties;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenvoDor.ViewClasses.SubscriberParametersAdvancedPage));
            this.groupBoxAdvancedProperties = new System.Windows.Forms.Panel();
            this.lblAdvancedProperties = new System.Windows.Forms.Label();
            this.MicroSec2 = new MyLabel();
            this.labelMulticastGroup = new MyLabel();
            this.textBoxMulticastGroup = new MyNumericTextBox();
            this.labelOffset = new MyLabel();
            this.textBoxOffset = new MyNumericTextBox();
            this.labelMode = new MyLabel();
            this.comboBoxMode = new MyComboBox();
            this.groupBoxAdvancedProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAdvancedProperties
            // 
            this.groupBoxAdvancedProperties.Controls.Add(this.lblAdvancedProperties);
            this.groupBoxAdvancedProperties.Controls.Add(this.MicroSec2);
            this.groupBoxAdvancedProperties.Controls.Add(this.labelMulticastGroup);
            this.groupBoxAdvancedProperties.Controls.Add(this.textBoxMulticastGroup);
            this.groupBoxAdvancedProperties.Controls.Add(this.labelOffset);
            this.groupBoxAdvancedProperties.Controls.Add(this.textBoxOffset);
            this.groupBoxAdvancedProperties.Controls.Add(this.labelMode);
            this.groupBoxAdvancedProperties.Controls.Add(this.comboBoxMode);
            resources.ApplyResources(this.groupBoxAdvancedProperties, "groupBoxAdvancedProperties");
            this.groupBoxAdvancedProperties.Name = "groupBoxAdvancedProperties";
            // 
            // lblAdvancedProperties
            // 
            this.lblAdvancedProperties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblAdvancedProperties, "lblAdvancedProperties");
            this.lblAdvancedProperties.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblAdvancedProperties.Name = "lblAdvancedProperties";
            // 
            // MicroSec2
            // 
            resources.ApplyResources(this.MicroSec2, "MicroSec2");
            this.MicroSec2.Name = "MicroSec2";
            //
            // labelMulticastGroup
            // 
            resources.ApplyResources(this.labelMulticastGroup, "labelMulticastGroup");
            this.labelMulticastGroup.Name = "labelMulticastGroup";
            // 
            // textBoxMulticastGroup
            // 
            resources.ApplyResources(this.textBoxMulticastGroup, "textBoxMulticastGroup");
            this.textBoxMulticastGroup.Name = "textBoxMulticastGroup";
            this.textBoxMulticastGroup.Value = 0;
            // 
            // labelOffset
            // 
            resources.ApplyResources(this.labelOffset, "labelOffset");
            this.labelOffset.Name = "labelOffset";
            // 
            // textBoxOffset
            // 
            resources.ApplyResources(this.textBoxOffset, "textBoxOffset");
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Value = 0;
            // 
            // labelMode
            // 
            resources.ApplyResources(this.labelMode, "labelMode");
            this.labelMode.Name = "labelMode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMode, "comboBoxMode");
            this.comboBoxMode.Name = "comboBoxMode";
            // 
            // SubscriberParametersAdvancedPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxAdvancedProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubscriberParametersAdvancedPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxAdvancedProperties.ResumeLayout(false);
            this.groupBoxAdvancedProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
