/*
 * A setup page for commutation on JM2xx axes. The left column holds a section label and a
 * commutation-offset control set to the JM2xx axis category. The right column holds two section
 * labels, three generic value controls bound through their JetID values, and a command button for
 * measuring the commutation offset.
 */
using Solnolia.Motion.Setup.View.WinForms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupCommutation : SetupPage
    {
        public AxisSetupCommutation()
        {
            // The page's controls exist only after this call, so any code that touches them must
            // run after it.
            InitializeComponent();
        }

        #region [ Component Designer generated code ]
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The child container is released only on an explicit Dispose call and not from a
            // finalizer. base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnMeasureCommutationOffset = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            zenriLixLabel1 = new ZenriLixLabel();
            jetAxisCommOffset1 = new JetAxisCommOffset();
            jetGenericControl5 = new ZenriLixGenericControl();
            jetGenericControl4 = new ZenriLixGenericControl();
            jetGenericControl3 = new ZenriLixGenericControl();
            zenriLixLabel2 = new ZenriLixLabel();
            zenriLixLabel3 = new ZenriLixLabel();
            SuspendLayout();
            // 
            // btnMeasureCommutationOffset
            // 
            btnMeasureCommutationOffset.AcceleratorKey = System.Windows.Forms.Keys.None;
            btnMeasureCommutationOffset.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            btnMeasureCommutationOffset.Image = null;
            btnMeasureCommutationOffset.JetID = "MCMeasureCommutationOffset";
            btnMeasureCommutationOffset.Location = new System.Drawing.Point(659, 242);
            btnMeasureCommutationOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnMeasureCommutationOffset.Name = "btnMeasureCommutationOffset";
            btnMeasureCommutationOffset.Size = new System.Drawing.Size(77, 22);
            btnMeasureCommutationOffset.TabIndex = 8;
            // 
            // zenriLixLabel1
            // 
            zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel1.DefaultText = "";
            zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel1.LabelNo = 8502;
            zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            zenriLixLabel1.Name = "zenriLixLabel1";
            zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel1.TabIndex = 1;
            zenriLixLabel1.TabStop = false;
            // 
            // jetAxisCommOffset1
            // 
            jetAxisCommOffset1.AxCategory = AxisCategory.JM2xx;
            jetAxisCommOffset1.Location = new System.Drawing.Point(12, 38);
            jetAxisCommOffset1.Name = "jetAxisCommOffset1";
            jetAxisCommOffset1.Size = new System.Drawing.Size(350, 226);
            jetAxisCommOffset1.TabIndex = 2;
            jetAxisCommOffset1.TabStop = false;
            // 
            // jetGenericControl5
            // 
            jetGenericControl5.JetID = "DR116";
            jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            jetGenericControl5.Location = new System.Drawing.Point(386, 64);
            jetGenericControl5.Name = "jetGenericControl5";
            jetGenericControl5.NameWidth = 180;
            jetGenericControl5.Size = new System.Drawing.Size(350, 22);
            jetGenericControl5.TabIndex = 5;
            jetGenericControl5.Tag = "DriveMotor.CommutationOffset";
            jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            jetGenericControl4.JetID = "DR559";
            jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            jetGenericControl4.Location = new System.Drawing.Point(386, 242);
            jetGenericControl4.Name = "jetGenericControl4";
            jetGenericControl4.NameWidth = 140;
            jetGenericControl4.Size = new System.Drawing.Size(250, 22);
            jetGenericControl4.TabIndex = 7;
            jetGenericControl4.TabStop = false;
            jetGenericControl4.Tag = "DR559";
            jetGenericControl4.UnitWidth = 0;
            jetGenericControl4.ValueWidth = 110;
            // 
            // jetGenericControl3
            // 
            jetGenericControl3.JetID = "DR565";
            jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            jetGenericControl3.Location = new System.Drawing.Point(386, 38);
            jetGenericControl3.Name = "jetGenericControl3";
            jetGenericControl3.NameWidth = 180;
            jetGenericControl3.Size = new System.Drawing.Size(350, 22);
            jetGenericControl3.TabIndex = 4;
            jetGenericControl3.TabStop = false;
            jetGenericControl3.Tag = "DriveMotor.ShaftPosition";
            jetGenericControl3.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel2.DefaultText = "";
            zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel2.LabelNo = 12004;
            zenriLixLabel2.Location = new System.Drawing.Point(386, 12);
            zenriLixLabel2.Name = "zenriLixLabel2";
            zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel2.TabIndex = 3;
            zenriLixLabel2.TabStop = false;
            // 
            // zenriLixLabel3
            // 
            zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel3.DefaultText = "Messung Kommutierungs-Offset";
            zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel3.LabelNo = 8600;
            zenriLixLabel3.Location = new System.Drawing.Point(386, 220);
            zenriLixLabel3.Name = "zenriLixLabel3";
            zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel3.TabIndex = 6;
            zenriLixLabel3.TabStop = false;
            // 
            // AxisSetupCommutation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(zenriLixLabel3);
            Controls.Add(zenriLixLabel2);
            Controls.Add(zenriLixLabel1);
            Controls.Add(jetAxisCommOffset1);
            Controls.Add(btnMeasureCommutationOffset);
            Controls.Add(jetGenericControl5);
            Controls.Add(jetGenericControl4);
            Controls.Add(jetGenericControl3);
            Name = "AxisSetupCommutation";
            Size = new System.Drawing.Size(747, 280);
            ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnMeasureCommutationOffset;
        /// <summary>
        /// This offset control is scoped to the JM2xx axis category in InitializeComponent.
        /// </summary>
        private JetAxisCommOffset jetAxisCommOffset1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel3;
    }
}
