namespace Solnolia.Motion.Setup.Controls
{
    partial class JetMotorInfoDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblMotorName = new System.Windows.Forms.Label();
            lblRatedSpeed320 = new System.Windows.Forms.Label();
            lblRatedCurrent320 = new System.Windows.Forms.Label();
            lblMaxCurrent320 = new System.Windows.Forms.Label();
            lblMaxCurrent560 = new System.Windows.Forms.Label();
            lblRatedCurrent560 = new System.Windows.Forms.Label();
            lblRatedSpeed560 = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            lblHeader560 = new System.Windows.Forms.Label();
            lblHeader320 = new System.Windows.Forms.Label();
            lblMaxCurrentUnit = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblRatedCurrentUnit = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblRatedSpeedUnit = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblRatedSpeed = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblRatedCurent = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblMaxCurrent = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblDCLinkVolt = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lineSeparator1 = new Solnolia.Motion.Setup.View.WinForms.LineSeparator();
            lblDCLinkVoltUnit = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblRatedTorque = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblRatedTorqueUnit = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            lblRatedTorque560 = new System.Windows.Forms.Label();
            lblRatedTorque320 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblMotorName
            // 
            lblMotorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblMotorName.Location = new System.Drawing.Point(8, 9);
            lblMotorName.Name = "lblMotorName";
            lblMotorName.Size = new System.Drawing.Size(279, 23);
            lblMotorName.TabIndex = 1;
            lblMotorName.Text = "-- Motor --";
            // 
            // lblRatedSpeed320
            // 
            lblRatedSpeed320.Location = new System.Drawing.Point(157, 90);
            lblRatedSpeed320.Name = "lblRatedSpeed320";
            lblRatedSpeed320.Size = new System.Drawing.Size(40, 13);
            lblRatedSpeed320.TabIndex = 5;
            lblRatedSpeed320.Text = "speed";
            lblRatedSpeed320.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRatedCurrent320
            // 
            lblRatedCurrent320.Location = new System.Drawing.Point(157, 118);
            lblRatedCurrent320.Name = "lblRatedCurrent320";
            lblRatedCurrent320.Size = new System.Drawing.Size(40, 13);
            lblRatedCurrent320.TabIndex = 6;
            lblRatedCurrent320.Text = "current";
            lblRatedCurrent320.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaxCurrent320
            // 
            lblMaxCurrent320.Location = new System.Drawing.Point(157, 146);
            lblMaxCurrent320.Name = "lblMaxCurrent320";
            lblMaxCurrent320.Size = new System.Drawing.Size(40, 13);
            lblMaxCurrent320.TabIndex = 7;
            lblMaxCurrent320.Text = "maxCurrent";
            lblMaxCurrent320.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaxCurrent560
            // 
            lblMaxCurrent560.Location = new System.Drawing.Point(212, 146);
            lblMaxCurrent560.Name = "lblMaxCurrent560";
            lblMaxCurrent560.Size = new System.Drawing.Size(40, 13);
            lblMaxCurrent560.TabIndex = 10;
            lblMaxCurrent560.Text = "maxCurrent";
            lblMaxCurrent560.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRatedCurrent560
            // 
            lblRatedCurrent560.Location = new System.Drawing.Point(212, 118);
            lblRatedCurrent560.Name = "lblRatedCurrent560";
            lblRatedCurrent560.Size = new System.Drawing.Size(40, 13);
            lblRatedCurrent560.TabIndex = 9;
            lblRatedCurrent560.Text = "current";
            lblRatedCurrent560.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRatedSpeed560
            // 
            lblRatedSpeed560.Location = new System.Drawing.Point(212, 90);
            lblRatedSpeed560.Name = "lblRatedSpeed560";
            lblRatedSpeed560.Size = new System.Drawing.Size(40, 13);
            lblRatedSpeed560.TabIndex = 8;
            lblRatedSpeed560.Text = "speed";
            lblRatedSpeed560.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClose.Location = new System.Drawing.Point(295, 6);
            btnClose.Margin = new System.Windows.Forms.Padding(1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(16, 16);
            btnClose.TabIndex = 11;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnCloseClick;
            // 
            // lblHeader560
            // 
            lblHeader560.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHeader560.Location = new System.Drawing.Point(212, 54);
            lblHeader560.Name = "lblHeader560";
            lblHeader560.Size = new System.Drawing.Size(40, 13);
            lblHeader560.TabIndex = 14;
            lblHeader560.Text = "560";
            lblHeader560.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader320
            // 
            lblHeader320.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHeader320.Location = new System.Drawing.Point(157, 54);
            lblHeader320.Name = "lblHeader320";
            lblHeader320.Size = new System.Drawing.Size(40, 13);
            lblHeader320.TabIndex = 13;
            lblHeader320.Text = "320";
            lblHeader320.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaxCurrentUnit
            // 
            lblMaxCurrentUnit.DefaultText = null;
            lblMaxCurrentUnit.Location = new System.Drawing.Point(268, 146);
            lblMaxCurrentUnit.Name = "lblMaxCurrentUnit";
            lblMaxCurrentUnit.Size = new System.Drawing.Size(40, 13);
            lblMaxCurrentUnit.TabIndex = 20;
            lblMaxCurrentUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatedCurrentUnit
            // 
            lblRatedCurrentUnit.DefaultText = null;
            lblRatedCurrentUnit.Location = new System.Drawing.Point(268, 118);
            lblRatedCurrentUnit.Name = "lblRatedCurrentUnit";
            lblRatedCurrentUnit.Size = new System.Drawing.Size(40, 13);
            lblRatedCurrentUnit.TabIndex = 19;
            lblRatedCurrentUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatedSpeedUnit
            // 
            lblRatedSpeedUnit.DefaultText = null;
            lblRatedSpeedUnit.Location = new System.Drawing.Point(268, 90);
            lblRatedSpeedUnit.Name = "lblRatedSpeedUnit";
            lblRatedSpeedUnit.Size = new System.Drawing.Size(40, 13);
            lblRatedSpeedUnit.TabIndex = 18;
            lblRatedSpeedUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatedSpeed
            // 
            lblRatedSpeed.DefaultText = null;
            lblRatedSpeed.Location = new System.Drawing.Point(8, 90);
            lblRatedSpeed.Name = "lblRatedSpeed";
            lblRatedSpeed.Size = new System.Drawing.Size(130, 13);
            lblRatedSpeed.TabIndex = 21;
            lblRatedSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatedCurent
            // 
            lblRatedCurent.DefaultText = null;
            lblRatedCurent.Location = new System.Drawing.Point(8, 118);
            lblRatedCurent.Name = "lblRatedCurent";
            lblRatedCurent.Size = new System.Drawing.Size(130, 13);
            lblRatedCurent.TabIndex = 22;
            lblRatedCurent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxCurrent
            // 
            lblMaxCurrent.DefaultText = null;
            lblMaxCurrent.Location = new System.Drawing.Point(8, 146);
            lblMaxCurrent.Name = "lblMaxCurrent";
            lblMaxCurrent.Size = new System.Drawing.Size(130, 13);
            lblMaxCurrent.TabIndex = 23;
            lblMaxCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDCLinkVolt
            // 
            lblDCLinkVolt.DefaultText = null;
            lblDCLinkVolt.Location = new System.Drawing.Point(8, 54);
            lblDCLinkVolt.Name = "lblDCLinkVolt";
            lblDCLinkVolt.Size = new System.Drawing.Size(130, 13);
            lblDCLinkVolt.TabIndex = 24;
            lblDCLinkVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineSeparator1
            // 
            lineSeparator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            lineSeparator1.Location = new System.Drawing.Point(8, 76);
            lineSeparator1.MaximumSize = new System.Drawing.Size(2000, 2);
            lineSeparator1.MinimumSize = new System.Drawing.Size(0, 2);
            lineSeparator1.Name = "lineSeparator1";
            lineSeparator1.Size = new System.Drawing.Size(300, 2);
            lineSeparator1.TabIndex = 25;
            // 
            // lblDCLinkVoltUnit
            // 
            lblDCLinkVoltUnit.DefaultText = null;
            lblDCLinkVoltUnit.Location = new System.Drawing.Point(268, 54);
            lblDCLinkVoltUnit.Name = "lblDCLinkVoltUnit";
            lblDCLinkVoltUnit.Size = new System.Drawing.Size(40, 13);
            lblDCLinkVoltUnit.TabIndex = 26;
            lblDCLinkVoltUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatedTorque
            // 
            lblRatedTorque.DefaultText = null;
            lblRatedTorque.Location = new System.Drawing.Point(8, 174);
            lblRatedTorque.Name = "lblRatedTorque";
            lblRatedTorque.Size = new System.Drawing.Size(130, 13);
            lblRatedTorque.TabIndex = 30;
            lblRatedTorque.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblRatedTorqueUnit
            //
            lblRatedTorqueUnit.DefaultText = null;
            lblRatedTorqueUnit.Location = new System.Drawing.Point(268, 174);
            lblRatedTorqueUnit.Name = "lblRatedTorqueUnit";
            lblRatedTorqueUnit.Size = new System.Drawing.Size(40, 13);
            lblRatedTorqueUnit.TabIndex = 29;
            lblRatedTorqueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblRatedTorque560
            // 
            lblRatedTorque560.Location = new System.Drawing.Point(212, 174);
            lblRatedTorque560.Name = "lblRatedTorque560";
            lblRatedTorque560.Size = new System.Drawing.Size(40, 13);
            lblRatedTorque560.TabIndex = 28;
            lblRatedTorque560.Text = "torque";
            lblRatedTorque560.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblRatedTorque320
            //
            lblRatedTorque320.Location = new System.Drawing.Point(157, 174);
            lblRatedTorque320.Name = "lblRatedTorque320";
            lblRatedTorque320.Size = new System.Drawing.Size(40, 13);
            lblRatedTorque320.TabIndex = 27;
            lblRatedTorque320.Text = "torque";
            lblRatedTorque320.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // JetMotorInfoDialog
            // 
            AcceptButton = btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Azure;
            ClientSize = new System.Drawing.Size(315, 199);
            Controls.Add(lblRatedTorque);
            Controls.Add(lblRatedTorqueUnit);
            Controls.Add(lblRatedTorque560);
            Controls.Add(lblRatedTorque320);
            Controls.Add(lblDCLinkVoltUnit);
            Controls.Add(lineSeparator1);
            Controls.Add(lblDCLinkVolt);
            Controls.Add(lblMaxCurrent);
            Controls.Add(lblRatedCurent);
            Controls.Add(lblRatedSpeed);
            Controls.Add(lblMaxCurrentUnit);
            Controls.Add(lblRatedCurrentUnit);
            Controls.Add(lblRatedSpeedUnit);
            Controls.Add(lblHeader560);
            Controls.Add(lblHeader320);
            Controls.Add(btnClose);
            Controls.Add(lblMaxCurrent560);
            Controls.Add(lblRatedCurrent560);
            Controls.Add(lblRatedSpeed560);
            Controls.Add(lblMaxCurrent320);
            Controls.Add(lblRatedCurrent320);
            Controls.Add(lblRatedSpeed320);
            Controls.Add(lblMotorName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "JetMotorInfoDialog";
            Text = "MotorInfoDialog";
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label lblMotorName;
        private View.WinForms.ItemControls.ZenriLixLabel lblMaxCurrentUnit;
        private View.WinForms.ItemControls.ZenriLixLabel lblRatedCurrentUnit;
        private View.WinForms.ItemControls.ZenriLixLabel lblRatedSpeedUnit;
        private System.Windows.Forms.Label lblRatedSpeed320;
        private System.Windows.Forms.Label lblRatedCurrent320;
        private System.Windows.Forms.Label lblMaxCurrent320;
        private View.WinForms.ItemControls.ZenriLixLabel lblRatedSpeed;
        private View.WinForms.ItemControls.ZenriLixLabel lblRatedCurent;
        private View.WinForms.ItemControls.ZenriLixLabel lblMaxCurrent;
        private System.Windows.Forms.Label lblMaxCurrent560;
        private System.Windows.Forms.Label lblRatedCurrent560;
        private System.Windows.Forms.Label lblRatedSpeed560;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblHeader560;
        private System.Windows.Forms.Label lblHeader320;
        private View.WinForms.ItemControls.ZenriLixLabel lblDCLinkVolt;
        private View.WinForms.LineSeparator lineSeparator1;
        private View.WinForms.ItemControls.ZenriLixLabel lblDCLinkVoltUnit;
        private View.WinForms.ItemControls.ZenriLixLabel lblRatedTorque;
        private View.WinForms.ItemControls.ZenriLixLabel lblRatedTorqueUnit;
        private System.Windows.Forms.Label lblRatedTorque560;
        private System.Windows.Forms.Label lblRatedTorque320;
    }
}
