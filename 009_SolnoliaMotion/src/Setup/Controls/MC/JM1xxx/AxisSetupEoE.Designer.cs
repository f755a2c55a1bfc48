using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupEoE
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
            this.itemSoftwareVersion = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // itemSoftwareVersion
            // 
            this.itemSoftwareVersion.JetID = "CO208801";
            this.itemSoftwareVersion.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.itemSoftwareVersion.Location = new System.Drawing.Point(12, 38);
            this.itemSoftwareVersion.Name = "itemSoftwareVersion";
            this.itemSoftwareVersion.NameWidth = 130;
            this.itemSoftwareVersion.Size = new System.Drawing.Size(350, 20);
            this.itemSoftwareVersion.TabIndex = 94;
            this.itemSoftwareVersion.UnitWidth = 0;
            this.itemSoftwareVersion.ValueWidth = 220;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "EoE Settings";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "CO208802";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 130;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 95;
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 220;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "CO208803";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 130;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 96;
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 220;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "CO208804";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 116);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 130;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 97;
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 220;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "CO208805";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 142);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 130;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 98;
            this.zenriLixGenericControl4.UnitWidth = 0;
            this.zenriLixGenericControl4.ValueWidth = 220;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "CO208806";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(12, 168);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 130;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 99;
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 220;
            // 
            // AxisSetupEoE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.itemSoftwareVersion);
            this.Controls.Add(this.zenriLixLabel3);
            this.Name = "AxisSetupEoE";
            this.Size = new System.Drawing.Size(749, 437);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl itemSoftwareVersion;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl5;
    }
}
