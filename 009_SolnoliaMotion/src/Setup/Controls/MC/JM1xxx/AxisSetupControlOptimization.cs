/*
 * Lays out a WinForms setup page for the MC_JM1xxx axis category. InitializeComponent, called once
 * from the constructor, puts a commutation-offset panel under a header on the left. On the right
 * it places two generic controls named by Tag, a second header, and a command button. It then adds
 * all seven to the page.
 */
using System.Windows.Forms;

using Solnolia.Controls.Setup;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using JetCommandButton = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupControlOptimization : SetupPage
    {
        #region private fields

        private System.ComponentModel.IContainer components;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl3;
        private JetCommandButton btnControlOptimization;

        private JetAxisCommOffset jetAxisCommOffset1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel3;
        #endregion

        #region constructors
        public AxisSetupControlOptimization()
        {
            this.InitializeComponent();
        }
        #endregion

        #region overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private - methods
        /// <summary>
        /// Layout is suspended while the seven children are configured. It resumes with false, so
        /// every position applies together without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnControlOptimization = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetAxisCommOffset1 = new Solnolia.Motion.Setup.Controls.JetAxisCommOffset();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.SuspendLayout();
            // 
            // btnControlOptimization
            // 
            this.btnControlOptimization.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.btnControlOptimization.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnControlOptimization.Image = null;
            this.btnControlOptimization.JetID = "DPControlOptimization";
            this.btnControlOptimization.Location = new System.Drawing.Point(659, 242);
            this.btnControlOptimization.Name = "btnControlOptimization";
            this.btnControlOptimization.Size = new System.Drawing.Size(77, 22);
            this.btnControlOptimization.TabIndex = 7;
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
            this.zenriLixLabel1.TabIndex = 76;
            // 
            // jetAxisCommOffset1
            // 
            this.jetAxisCommOffset1.AxCategory = Solnolia.Motion.Setup.Controls.AxisCategory.MC_JM1xxx;
            this.jetAxisCommOffset1.Location = new System.Drawing.Point(12, 38);
            this.jetAxisCommOffset1.Name = "jetAxisCommOffset1";
            this.jetAxisCommOffset1.Size = new System.Drawing.Size(350, 226);
            this.jetAxisCommOffset1.TabIndex = 8;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DP020017";
            this.jetGenericControl5.Location = new System.Drawing.Point(386, 64);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 180;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl5.TabIndex = 5;
            this.jetGenericControl5.Tag = "DriveMotor.CommutationOffset";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "DP020087";
            this.jetGenericControl3.Location = new System.Drawing.Point(386, 38);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 180;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl3.TabIndex = 2;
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
            this.zenriLixLabel2.TabIndex = 77;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "*** Regler-Optimierung";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(386, 220);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 78;
            // 
            // AxisSetupControlOptimization
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetAxisCommOffset1);
            this.Controls.Add(this.btnControlOptimization);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl3);
            this.Name = "AxisSetupControlOptimization";
            this.Size = new System.Drawing.Size(747, 280);
            this.ResumeLayout(false);
        }       
        #endregion

    }
}
