using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSetupCommutation
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.btnMeasureCommutationOffset = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.jetAxisCommOffset1 = new JetAxisCommOffset();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // btnMeasureCommutationOffset
            // 
            this.btnMeasureCommutationOffset.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnMeasureCommutationOffset.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnMeasureCommutationOffset.Image = null;
            this.btnMeasureCommutationOffset.JetID = "MeasureCommutationOffset";
            this.btnMeasureCommutationOffset.Location = new System.Drawing.Point(659, 242);
            this.btnMeasureCommutationOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMeasureCommutationOffset.Name = "btnMeasureCommutationOffset";
            this.btnMeasureCommutationOffset.Size = new System.Drawing.Size(77, 22);
            this.btnMeasureCommutationOffset.TabIndex = 8;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 8502;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 1;
            this.zenriLixLabel1.TabStop = false;
            // 
            // jetAxisCommOffset1
            // 
            this.jetAxisCommOffset1.AxCategory = AxisCategory.JM2xx;
            this.jetAxisCommOffset1.Location = new System.Drawing.Point(12, 38);
            this.jetAxisCommOffset1.Name = "jetAxisCommOffset1";
            this.jetAxisCommOffset1.Size = new System.Drawing.Size(350, 226);
            this.jetAxisCommOffset1.TabIndex = 2;
            this.jetAxisCommOffset1.TabStop = false;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR116";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(386, 64);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 180;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl5.TabIndex = 5;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "DriveMotor.CommutationOffset";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "DR559";
            this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(386, 242);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 140;
            this.jetGenericControl4.Size = new System.Drawing.Size(250, 22);
            this.jetGenericControl4.TabIndex = 7;
            this.jetGenericControl4.Tag = "DR559";
            this.jetGenericControl4.UnitWidth = 0;
            this.jetGenericControl4.ValueWidth = 110;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DR565";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 180;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl3.TabIndex = 4;
            this.jetGenericControl3.TabStop = false;
            this.jetGenericControl3.Tag = "DriveMotor.ShaftPosition";
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 12004;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 3;
            this.zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Messung Kommutierungs-Offset";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 8600;
            this.zenriLixLabel3.Location = new System.Drawing.Point(386, 220);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 6;
            this.zenriLixLabel3.TabStop = false;
            // 
            // AxisSetupCommutation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetAxisCommOffset1);
            this.Controls.Add(this.btnMeasureCommutationOffset);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Name = "AxisSetupCommutation";
            this.Size = new System.Drawing.Size(747, 280);
            this.ResumeLayout(false);

		}

        #endregion

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMeasureCommutationOffset;
        private ZenriLixLabel zenriLixLabel1;
        private JetAxisCommOffset jetAxisCommOffset1;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel3;
    }
}
