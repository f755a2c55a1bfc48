using Solnolia.Controls;

namespace FenvoDor.ViewClasses
{
    partial class NTPClientConfigurationDialog
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NTPClientConfigurationDialog));
            this.labelNTPServerName = new MyLabel();
            this.textBoxNTPServerName = new MyTextBox();
            this.labelTimeout = new MyLabel();
            this.textBoxTimeout = new MyNumericTextBox();
            this.labelTimeOffsetHours = new MyLabel();
            this.comboBoxTimeOffsetHours = new MyComboBox();
            this.labelTimeOffsetMinutes = new MyLabel();
            this.comboBoxTimeOffsetMinutes = new MyComboBox();
            this.checkBoxAutomaticSync = new MyCheckBox();
            this.buttonOK = new MyButton();
            this.buttonCancel = new MyButton();
            this.SuspendLayout();
            // 
            // labelNTPServerName
            // 
            resources.ApplyResources(this.labelNTPServerName, "labelNTPServerName");
            this.labelNTPServerName.Name = "labelNTPServerName";
            // 
            // textBoxNTPServerName
            // 
            resources.ApplyResources(this.textBoxNTPServerName, "textBoxNTPServerName");
            this.textBoxNTPServerName.Name = "textBoxNTPServerName";
            // 
            // labelTimeout
            // 
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.labelTimeout.Name = "labelTimeout";
            // 
            // textBoxTimeout
            // 
            resources.ApplyResources(this.textBoxTimeout, "textBoxTimeout");
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Value = 0;
            // 
            // labelTimeOffsetHours
            // 
            resources.ApplyResources(this.labelTimeOffsetHours, "labelTimeOffsetHours");
            this.labelTimeOffsetHours.Name = "labelTimeOffsetHours";
            // 
            // comboBoxTimeOffsetHours
            // 
            this.comboBoxTimeOffsetHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeOffsetHours.FormattingEnabled = true;
            this.comboBoxTimeOffsetHours.Items.AddRange(new object[] {
            resources.GetString("comboBoxTimeOffsetHours.Items"),
            resources.GetString("comboBoxTimeOffsetHours.Items1"),
            resources.GetString("comboBoxTimeOffsetHours.Items2"),
            resources.GetString("comboBoxTimeOffsetHours.Items3"),
            resources.GetString("comboBoxTimeOffsetHours.Items4"),
            resources.GetString("comboBoxTimeOffsetHours.Items5"),
            resources.GetString("comboBoxTimeOffsetHours.Items6"),
            resources.GetString("comboBoxTimeOffsetHours.Items7"),
            resources.GetString("comboBoxTimeOffsetHours.Items8"),
            resources.GetString("comboBoxTimeOffsetHours.Items9"),
            resources.GetString("comboBoxTimeOffsetHours.Items10"),
            resources.GetString("comboBoxTimeOffsetHours.Items11"),
            resources.GetString("comboBoxTimeOffsetHours.Items12"),
            resources.GetString("comboBoxTimeOffsetHours.Items13"),
            resources.GetString("comboBoxTimeOffsetHours.Items14"),
            resources.GetString("comboBoxTimeOffsetHours.Items15"),
            resources.GetString("comboBoxTimeOffsetHours.Items16"),
            resources.GetString("comboBoxTimeOffsetHours.Items17"),
            resources.GetString("comboBoxTimeOffsetHours.Items18"),
            resources.GetString("comboBoxTimeOffsetHours.Items19"),
            resources.GetString("comboBoxTimeOffsetHours.Items20"),
            resources.GetString("comboBoxTimeOffsetHours.Items21"),
            resources.GetString("comboBoxTimeOffsetHours.Items22"),
            resources.GetString("comboBoxTimeOffsetHours.Items23"),
            resources.GetString("comboBoxTimeOffsetHours.Items24"),
            resources.GetString("comboBoxTimeOffsetHours.Items25"),
            resources.GetString("comboBoxTimeOffsetHours.Items26"),
            resources.GetString("comboBoxTimeOffsetHours.Items27"),
            resources.GetString("comboBoxTimeOffsetHours.Items28")});
            resources.ApplyResources(this.comboBoxTimeOffsetHours, "comboBoxTimeOffsetHours");
            this.comboBoxTimeOffsetHours.Name = "comboBoxTimeOffsetHours";
            // 
            // labelTimeOffsetMinutes
            // 
            resources.ApplyResources(this.labelTimeOffsetMinutes, "labelTimeOffsetMinutes");
            this.labelTimeOffsetMinutes.Name = "labelTimeOffsetMinutes";
            // 
            // comboBoxTimeOffsetMinutes
            // 
            this.comboBoxTimeOffsetMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeOffsetMinutes.FormattingEnabled = true;
            this.comboBoxTimeOffsetMinutes.Items.AddRange(new object[] {
            resources.GetString("comboBoxTimeOffsetMinutes.Items"),
            resources.GetString("comboBoxTimeOffsetMinutes.Items1"),
            resources.GetString("comboBoxTimeOffsetMinutes.Items2")});
            resources.ApplyResources(this.comboBoxTimeOffsetMinutes, "comboBoxTimeOffsetMinutes");
            this.comboBoxTimeOffsetMinutes.Name = "comboBoxTimeOffsetMinutes";
            // 
            // checkBoxAutomaticSync
            // 
            resources.ApplyResources(this.checkBoxAutomaticSync, "checkBoxAutomaticSync");
            this.checkBoxAutomaticSync.Name = "checkBoxAutomaticSync";
            this.checkBoxAutomaticSync.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // NTPClientConfigurationDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxAutomaticSync);
            this.Controls.Add(this.comboBoxTimeOffsetMinutes);
            this.Controls.Add(this.labelTimeOffsetMinutes);
            this.Controls.Add(this.comboBoxTimeOffsetHours);
            this.Controls.Add(this.labelTimeOffsetHours);
            this.Controls.Add(this.textBoxTimeout);
            this.Controls.Add(this.labelTimeout);
            this.Controls.Add(this.textBoxNTPServerName);
            this.Controls.Add(this.labelNTPServerName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NTPClientConfigurationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MyLabel labelNTPServerName;
        private MyTextBox textBoxNTPServerName;
        private MyLabel labelTimeout;
        private MyNumericTextBox textBoxTimeout;
        private MyLabel labelTimeOffsetHours;
        private MyComboBox comboBoxTimeOffsetHours;
        private MyLabel labelTimeOffsetMinutes;
        private MyComboBox comboBoxTimeOffsetMinutes;
        private MyCheckBox checkBoxAutomaticSync;
        private MyButton buttonOK;
        private MyButton buttonCancel;
    }
}
