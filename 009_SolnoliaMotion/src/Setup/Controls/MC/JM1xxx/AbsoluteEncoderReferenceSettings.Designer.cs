using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AbsoluteEncoderReferenceSettings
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbsoluteEncoderReferenceSettings));
            btnClearStatus = new JetCommandButton();
            btnSetAbsEncPos = new JetCommandButton();
            jetBoolLed1 = new JetBoolLed();
            btnSetRefShift = new JetCommandButton();
            jetMC019233 = new ZenriLixGenericControl();
            zenriLixLabel2 = new ZenriLixLabel();
            zenriLixLabel9 = new ZenriLixLabel();
            jetMC019232 = new ZenriLixGenericControl();
            zenriLixLabel1 = new ZenriLixLabel();
            cmdActivate = new JetCommandButton();
            cmdDeactivate = new JetCommandButton();
            jetGenericControl6 = new ZenriLixGenericControl();
            ledActive = new JetIntegerLed();
            SuspendLayout();
            // 
            // btnClearStatus
            // 
            btnClearStatus.AcceleratorKey = Keys.None;
            btnClearStatus.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            btnClearStatus.IgnoreCommandName = false;
            btnClearStatus.Image = null;
            btnClearStatus.JetID = "MCClearAbsoluteNormalPosition";
            btnClearStatus.Location = new System.Drawing.Point(253, 52);
            btnClearStatus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnClearStatus.Name = "btnClearStatus";
            btnClearStatus.Size = new System.Drawing.Size(97, 20);
            btnClearStatus.TabIndex = 4;
            // 
            // btnSetAbsEncPos
            // 
            btnSetAbsEncPos.AcceleratorKey = Keys.None;
            btnSetAbsEncPos.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            btnSetAbsEncPos.IgnoreCommandName = false;
            btnSetAbsEncPos.Image = null;
            btnSetAbsEncPos.JetID = "MCSetAbsoluteNormalPosition";
            btnSetAbsEncPos.Location = new System.Drawing.Point(0, 26);
            btnSetAbsEncPos.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnSetAbsEncPos.Name = "btnSetAbsEncPos";
            btnSetAbsEncPos.Size = new System.Drawing.Size(190, 20);
            btnSetAbsEncPos.TabIndex = 1;
            // 
            // jetBoolLed1
            // 
            jetBoolLed1.ImageTrue = (System.Drawing.Image)resources.GetObject("jetBoolLed1.ImageTrue");
            jetBoolLed1.JetID = "MC019013=1";
            jetBoolLed1.Location = new System.Drawing.Point(198, 52);
            jetBoolLed1.Name = "jetBoolLed1";
            jetBoolLed1.Size = new System.Drawing.Size(20, 20);
            jetBoolLed1.TabIndex = 3;
            // 
            // btnSetRefShift
            // 
            btnSetRefShift.AcceleratorKey = Keys.None;
            btnSetRefShift.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            btnSetRefShift.IgnoreCommandName = true;
            btnSetRefShift.Image = null;
            btnSetRefShift.JetID = "MCSetReferenceShift";
            btnSetRefShift.Location = new System.Drawing.Point(166, 78);
            btnSetRefShift.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnSetRefShift.Name = "btnSetRefShift";
            btnSetRefShift.Size = new System.Drawing.Size(24, 20);
            btnSetRefShift.TabIndex = 6;
            // 
            // jetMC019233
            // 
            jetMC019233.JetID = "MC019233";
            jetMC019233.JetLayout = JetGenericControl.ControlLayout.OneLine;
            jetMC019233.Location = new System.Drawing.Point(0, 104);
            jetMC019233.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            jetMC019233.Name = "jetMC019233";
            jetMC019233.NameWidth = 200;
            jetMC019233.Size = new System.Drawing.Size(350, 20);
            jetMC019233.TabIndex = 7;
            jetMC019233.Tag = "DR103";
            jetMC019233.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            zenriLixLabel2.DefaultText = "";
            zenriLixLabel2.LabelNo = 74002;
            zenriLixLabel2.Location = new System.Drawing.Point(0, 52);
            zenriLixLabel2.Margin = new System.Windows.Forms.Padding(4);
            zenriLixLabel2.Name = "zenriLixLabel2";
            zenriLixLabel2.Size = new System.Drawing.Size(191, 20);
            zenriLixLabel2.TabIndex = 2;
            zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel9
            // 
            zenriLixLabel9.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel9.DefaultText = "Referenz-Shift";
            zenriLixLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel9.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel9.LabelNo = 74003;
            zenriLixLabel9.Location = new System.Drawing.Point(0, 0);
            zenriLixLabel9.Margin = new System.Windows.Forms.Padding(5);
            zenriLixLabel9.Name = "zenriLixLabel9";
            zenriLixLabel9.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel9.TabIndex = 0;
            zenriLixLabel9.TabStop = false;
            // 
            // jetMC019232
            // 
            jetMC019232.JetID = "MC019232";
            jetMC019232.JetLayout = JetGenericControl.ControlLayout.OneLine;
            jetMC019232.Location = new System.Drawing.Point(0, 78);
            jetMC019232.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            jetMC019232.Name = "jetMC019232";
            jetMC019232.NameWidth = 200;
            jetMC019232.Size = new System.Drawing.Size(350, 20);
            jetMC019232.TabIndex = 5;
            jetMC019232.Tag = "DR103";
            jetMC019232.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel1.DefaultText = "Absolute Encoder Overflow Handling";
            zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel1.LabelNo = 74006;
            zenriLixLabel1.Location = new System.Drawing.Point(0, 142);
            zenriLixLabel1.Margin = new System.Windows.Forms.Padding(5);
            zenriLixLabel1.Name = "zenriLixLabel1";
            zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel1.TabIndex = 8;
            zenriLixLabel1.TabStop = false;
            // 
            // cmdActivate
            // 
            cmdActivate.AcceleratorKey = Keys.None;
            cmdActivate.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            cmdActivate.IgnoreCommandName = false;
            cmdActivate.Image = null;
            cmdActivate.JetID = "MCActivateAbsEncOverflowHandling";
            cmdActivate.Location = new System.Drawing.Point(152, 170);
            cmdActivate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cmdActivate.Name = "cmdActivate";
            cmdActivate.Size = new System.Drawing.Size(97, 20);
            cmdActivate.TabIndex = 9;
            // 
            // cmdDeactivate
            // 
            cmdDeactivate.AcceleratorKey = Keys.None;
            cmdDeactivate.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            cmdDeactivate.IgnoreCommandName = false;
            cmdDeactivate.Image = null;
            cmdDeactivate.JetID = "MCDeactivateAbsEncOverflowHandling";
            cmdDeactivate.Location = new System.Drawing.Point(253, 170);
            cmdDeactivate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cmdDeactivate.Name = "cmdDeactivate";
            cmdDeactivate.Size = new System.Drawing.Size(97, 20);
            cmdDeactivate.TabIndex = 10;
            // 
            // jetGenericControl6
            // 
            jetGenericControl6.JetID = "MC019020";
            jetGenericControl6.JetLayout = JetGenericControl.ControlLayout.OneLine;
            jetGenericControl6.Location = new System.Drawing.Point(0, 168);
            jetGenericControl6.Name = "jetGenericControl6";
            jetGenericControl6.NameWidth = 120;
            jetGenericControl6.Size = new System.Drawing.Size(120, 22);
            jetGenericControl6.TabIndex = 11;
            jetGenericControl6.Tag = "";
            jetGenericControl6.UnitWidth = 0;
            jetGenericControl6.ValueWidth = 0;
            // 
            // ledActive
            // 
            ledActive.JetID = "MC019020";
            ledActive.Location = new System.Drawing.Point(126, 170);
            ledActive.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ledActive.Name = "ledActive";
            ledActive.Size = new System.Drawing.Size(20, 20);
            ledActive.TabIndex = 13;
            ledActive.ValueOn = 1;
            // 
            // AbsoluteEncoderReferenceSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ledActive);
            Controls.Add(jetGenericControl6);
            Controls.Add(cmdDeactivate);
            Controls.Add(cmdActivate);
            Controls.Add(zenriLixLabel1);
            Controls.Add(btnSetRefShift);
            Controls.Add(jetBoolLed1);
            Controls.Add(jetMC019233);
            Controls.Add(zenriLixLabel2);
            Controls.Add(zenriLixLabel9);
            Controls.Add(jetMC019232);
            Controls.Add(btnClearStatus);
            Controls.Add(btnSetAbsEncPos);
            Name = "AbsoluteEncoderReferenceSettings";
            Size = new System.Drawing.Size(356, 203);
            ResumeLayout(false);
        }
        #endregion

        private JetCommandButton btnClearStatus;
        private JetCommandButton btnSetAbsEncPos;
        private JetBoolLed jetBoolLed1;
        private JetCommandButton btnSetRefShift;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl jetMC019233;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel9;
        private ZenriLixGenericControl jetMC019232;
        private JetCommandButton cmdActivate;
        private JetCommandButton cmdDeactivate;
        private ZenriLixGenericControl jetGenericControl6;
        private JetIntegerLed ledActive;
    }
}
