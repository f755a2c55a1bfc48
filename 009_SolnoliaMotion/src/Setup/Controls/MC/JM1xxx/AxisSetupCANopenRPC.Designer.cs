using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupCANopenRPC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ZenriLixLabel zenriLixLabel2;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            zenriLixLabel2 = new ZenriLixLabel();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            btnWriteInt = new System.Windows.Forms.Button();
            tbObjIdx = new System.Windows.Forms.TextBox();
            tbSubIdx = new System.Windows.Forms.TextBox();
            tbValue = new System.Windows.Forms.TextBox();
            tbIP = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            cbDataType = new System.Windows.Forms.ComboBox();
            btnRead = new System.Windows.Forms.Button();
            label6 = new System.Windows.Forms.Label();
            cbController = new System.Windows.Forms.ComboBox();
            zenriLixLabel3 = new ZenriLixLabel();
            zenriLixLabel4 = new ZenriLixLabel();
            tbAxisID = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            cbVendor = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // zenriLixLabel2
            // 
            zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel2.DefaultText = "Controller";
            zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel2.LabelNo = -1;
            zenriLixLabel2.Location = new System.Drawing.Point(12, 12);
            zenriLixLabel2.Name = "zenriLixLabel2";
            zenriLixLabel2.Size = new System.Drawing.Size(183, 16);
            zenriLixLabel2.TabIndex = 30;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(254, 46);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(70, 13);
            label1.TabIndex = 31;
            label1.Text = "Object-Index:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(254, 105);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(58, 13);
            label2.TabIndex = 32;
            label2.Text = "Sub-Index:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(254, 167);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(33, 13);
            label3.TabIndex = 33;
            label3.Text = "Wert:";
            // 
            // btnWriteInt
            // 
            btnWriteInt.Location = new System.Drawing.Point(368, 208);
            btnWriteInt.Name = "btnWriteInt";
            btnWriteInt.Size = new System.Drawing.Size(72, 23);
            btnWriteInt.TabIndex = 37;
            btnWriteInt.Text = "Write";
            btnWriteInt.UseVisualStyleBackColor = true;
            btnWriteInt.Click += btnWrite_Click;
            // 
            // tbObjIdx
            // 
            tbObjIdx.Location = new System.Drawing.Point(340, 43);
            tbObjIdx.Name = "tbObjIdx";
            tbObjIdx.Size = new System.Drawing.Size(100, 20);
            tbObjIdx.TabIndex = 39;
            tbObjIdx.Text = "10";
            // 
            // tbSubIdx
            // 
            tbSubIdx.Location = new System.Drawing.Point(340, 100);
            tbSubIdx.Name = "tbSubIdx";
            tbSubIdx.Size = new System.Drawing.Size(100, 20);
            tbSubIdx.TabIndex = 40;
            tbSubIdx.Text = "1";
            // 
            // tbValue
            // 
            tbValue.Location = new System.Drawing.Point(340, 164);
            tbValue.Name = "tbValue";
            tbValue.Size = new System.Drawing.Size(100, 20);
            tbValue.TabIndex = 41;
            // 
            // tbIP
            // 
            tbIP.Location = new System.Drawing.Point(95, 73);
            tbIP.Name = "tbIP";
            tbIP.Size = new System.Drawing.Size(100, 20);
            tbIP.TabIndex = 43;
            tbIP.Text = "192.168.10.102";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(9, 76);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(61, 13);
            label4.TabIndex = 42;
            label4.Text = "IP Address:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(254, 134);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 13);
            label5.TabIndex = 49;
            label5.Text = "Daten-Typ:";
            // 
            // cbDataType
            // 
            cbDataType.FormattingEnabled = true;
            cbDataType.Items.AddRange(new object[] { "int", "float", "double" });
            cbDataType.Location = new System.Drawing.Point(340, 131);
            cbDataType.Name = "cbDataType";
            cbDataType.Size = new System.Drawing.Size(100, 21);
            cbDataType.TabIndex = 50;
            // 
            // btnRead
            // 
            btnRead.Location = new System.Drawing.Point(257, 208);
            btnRead.Name = "btnRead";
            btnRead.Size = new System.Drawing.Size(72, 23);
            btnRead.TabIndex = 37;
            btnRead.Text = "Read";
            btnRead.UseVisualStyleBackColor = true;
            btnRead.Click += btnRead_Click;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(9, 44);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(54, 13);
            label6.TabIndex = 51;
            label6.Text = "Controller:";
            // 
            // cbController
            // 
            cbController.FormattingEnabled = true;
            cbController.Items.AddRange(new object[] { "int", "float", "double" });
            cbController.Location = new System.Drawing.Point(95, 41);
            cbController.Name = "cbController";
            cbController.Size = new System.Drawing.Size(100, 21);
            cbController.TabIndex = 52;
            // 
            // zenriLixLabel3
            // 
            zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel3.DefaultText = "CANopen Parameter";
            zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel3.LabelNo = -1;
            zenriLixLabel3.Location = new System.Drawing.Point(257, 12);
            zenriLixLabel3.Name = "zenriLixLabel3";
            zenriLixLabel3.Size = new System.Drawing.Size(183, 16);
            zenriLixLabel3.TabIndex = 53;
            // 
            // zenriLixLabel4
            // 
            zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel4.DefaultText = "Achs-ID (MC-ObjectID)";
            zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel4.LabelNo = -1;
            zenriLixLabel4.Location = new System.Drawing.Point(12, 106);
            zenriLixLabel4.Name = "zenriLixLabel4";
            zenriLixLabel4.Size = new System.Drawing.Size(183, 16);
            zenriLixLabel4.TabIndex = 56;
            // 
            // tbAxisID
            // 
            tbAxisID.Location = new System.Drawing.Point(95, 136);
            tbAxisID.Name = "tbAxisID";
            tbAxisID.Size = new System.Drawing.Size(100, 20);
            tbAxisID.TabIndex = 55;
            tbAxisID.Text = "1";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(9, 139);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(48, 13);
            label7.TabIndex = 54;
            label7.Text = "Achs-ID:";
            // 
            // cbVendor
            // 
            cbVendor.AutoSize = true;
            cbVendor.Location = new System.Drawing.Point(257, 71);
            cbVendor.Name = "cbVendor";
            cbVendor.Size = new System.Drawing.Size(147, 17);
            cbVendor.TabIndex = 57;
            cbVendor.Text = "Vendor-Object (+ 0x2000)";
            cbVendor.UseVisualStyleBackColor = true;
            // 
            // AxisSetupCANopenRPC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cbVendor);
            Controls.Add(zenriLixLabel4);
            Controls.Add(tbAxisID);
            Controls.Add(label7);
            Controls.Add(zenriLixLabel3);
            Controls.Add(cbController);
            Controls.Add(label6);
            Controls.Add(btnRead);
            Controls.Add(cbDataType);
            Controls.Add(btnWriteInt);
            Controls.Add(label5);
            Controls.Add(tbValue);
            Controls.Add(label3);
            Controls.Add(tbIP);
            Controls.Add(label4);
            Controls.Add(tbSubIdx);
            Controls.Add(tbObjIdx);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(zenriLixLabel2);
            Name = "AxisSetupCANopenRPC";
            Size = new System.Drawing.Size(464, 257);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnWriteInt;
        private System.Windows.Forms.TextBox tbObjIdx;
        private System.Windows.Forms.TextBox tbSubIdx;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbDataType;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbController;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixLabel zenriLixLabel4;
        private System.Windows.Forms.TextBox tbAxisID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbVendor;
    }
}
