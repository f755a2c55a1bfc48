#pragma warning disable 1591

namespace Solnolia.Motion.Osci.Forms
{
    partial class MotionWizard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblModul = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblValueGroup = new System.Windows.Forms.Label();
            this.lblRegisterNo = new System.Windows.Forms.Label();
            this.lblRegisterNoValue = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.tbUnitValue = new System.Windows.Forms.Label();
            this.comboBoxModule = new System.Windows.Forms.ComboBox();
            this.comboBoxValueGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxValue = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblModul
            // 
            this.lblModul.Location = new System.Drawing.Point(16, 19);
            this.lblModul.Name = "lblModul";
            this.lblModul.Size = new System.Drawing.Size(100, 23);
            this.lblModul.TabIndex = 0;
            this.lblModul.Text = "Achse / Verbund";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(16, 101);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 1;
            this.lblValue.Text = "Wert";
            // 
            // lblValueGroup
            // 
            this.lblValueGroup.AutoSize = true;
            this.lblValueGroup.Location = new System.Drawing.Point(16, 66);
            this.lblValueGroup.Name = "lblValueGroup";
            this.lblValueGroup.Size = new System.Drawing.Size(69, 13);
            this.lblValueGroup.TabIndex = 2;
            this.lblValueGroup.Text = "Wertegruppe";
            // 
            // lblRegisterNo
            // 
            this.lblRegisterNo.AutoSize = true;
            this.lblRegisterNo.Location = new System.Drawing.Point(16, 136);
            this.lblRegisterNo.Name = "lblRegisterNo";
            this.lblRegisterNo.Size = new System.Drawing.Size(46, 13);
            this.lblRegisterNo.TabIndex = 3;
            this.lblRegisterNo.Text = "Register";
            // 
            // lblRegisterNoValue
            // 
            this.lblRegisterNoValue.AutoSize = true;
            this.lblRegisterNoValue.Location = new System.Drawing.Point(119, 136);
            this.lblRegisterNoValue.Name = "lblRegisterNoValue";
            this.lblRegisterNoValue.Size = new System.Drawing.Size(55, 13);
            this.lblRegisterNoValue.TabIndex = 4;
            this.lblRegisterNoValue.Text = "20000000";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(16, 168);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(39, 13);
            this.lblUnit.TabIndex = 5;
            this.lblUnit.Text = "Einheit";
            // 
            // tbUnitValue
            // 
            this.tbUnitValue.AutoSize = true;
            this.tbUnitValue.Location = new System.Drawing.Point(119, 168);
            this.tbUnitValue.Name = "tbUnitValue";
            this.tbUnitValue.Size = new System.Drawing.Size(50, 13);
            this.tbUnitValue.TabIndex = 6;
            this.tbUnitValue.Text = "Main sub";
            // 
            // comboBoxModule
            // 
            this.comboBoxModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModule.FormattingEnabled = true;
            this.comboBoxModule.Location = new System.Drawing.Point(122, 16);
            this.comboBoxModule.Name = "comboBoxModule";
            this.comboBoxModule.Size = new System.Drawing.Size(225, 21);
            this.comboBoxModule.TabIndex = 7;
            // 
            // comboBoxValueGroup
            // 
            this.comboBoxValueGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValueGroup.FormattingEnabled = true;
            this.comboBoxValueGroup.Location = new System.Drawing.Point(122, 63);
            this.comboBoxValueGroup.Name = "comboBoxValueGroup";
            this.comboBoxValueGroup.Size = new System.Drawing.Size(225, 21);
            this.comboBoxValueGroup.TabIndex = 8;
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValue.FormattingEnabled = true;
            this.comboBoxValue.Location = new System.Drawing.Point(122, 98);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Size = new System.Drawing.Size(225, 21);
            this.comboBoxValue.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(191, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(272, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // MotionWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboBoxValue);
            this.Controls.Add(this.comboBoxValueGroup);
            this.Controls.Add(this.comboBoxModule);
            this.Controls.Add(this.tbUnitValue);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblRegisterNoValue);
            this.Controls.Add(this.lblRegisterNo);
            this.Controls.Add(this.lblValueGroup);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblModul);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MotionWizard";
            this.Size = new System.Drawing.Size(360, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblModul;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblValueGroup;
        private System.Windows.Forms.Label lblRegisterNo;
        private System.Windows.Forms.Label lblRegisterNoValue;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label tbUnitValue;
        private System.Windows.Forms.ComboBox comboBoxModule;
        private System.Windows.Forms.ComboBox comboBoxValueGroup;
        private System.Windows.Forms.ComboBox comboBoxValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

#pragma warning restore 1591
