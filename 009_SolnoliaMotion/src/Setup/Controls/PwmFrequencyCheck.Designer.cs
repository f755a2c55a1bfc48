namespace Solnolia.Motion.Setup.Controls
{
    partial class PwmFrequencyCheck
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblMessage;
        private ZenriLixGenericControl dr508;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblMessage = new System.Windows.Forms.Label();
            dr508 = new ZenriLixGenericControl();
            SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.BackColor = System.Drawing.Color.MistyRose;
            lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblMessage.ForeColor = System.Drawing.Color.Red;
            lblMessage.Location = new System.Drawing.Point(9, 47);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(353, 37);
            lblMessage.TabIndex = 63;
            lblMessage.Text = "Text";
            // 
            // dr508
            // 
            dr508.JetID = "DR508";
            dr508.Location = new System.Drawing.Point(12, 12);
            dr508.Name = "dr508";
            dr508.Size = new System.Drawing.Size(350, 22);
            dr508.TabIndex = 64;
            dr508.UnitWidth = 50;
            // 
            // PwmFrequencyCheck
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(dr508);
            Controls.Add(lblMessage);
            Name = "PwmFrequencyCheck";
            Size = new System.Drawing.Size(373, 94);
            ResumeLayout(false);
        }
    }
}
