namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	partial class PreviewForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabMotionAPI = new System.Windows.Forms.TabPage();
			this.tabPersistenceString = new System.Windows.Forms.TabPage();
			this.tabRealCode = new System.Windows.Forms.TabPage();
			this.txtMotionAPI = new System.Windows.Forms.TextBox();
			this.txtPersistenceString = new System.Windows.Forms.TextBox();
			this.txtRealCode = new System.Windows.Forms.TextBox();
			this.tabControl.SuspendLayout();
			this.tabMotionAPI.SuspendLayout();
			this.tabPersistenceString.SuspendLayout();
			this.tabRealCode.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(500, 501);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// tabControl
			// 
			this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabMotionAPI);
			this.tabControl.Controls.Add(this.tabPersistenceString);
			this.tabControl.Controls.Add(this.tabRealCode);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(563, 483);
			this.tabControl.TabIndex = 1;
			// 
			// tabMotionAPI
			// 
			this.tabMotionAPI.Controls.Add(this.txtMotionAPI);
			this.tabMotionAPI.Location = new System.Drawing.Point(4, 4);
			this.tabMotionAPI.Name = "tabMotionAPI";
			this.tabMotionAPI.Padding = new System.Windows.Forms.Padding(3);
			this.tabMotionAPI.Size = new System.Drawing.Size(555, 457);
			this.tabMotionAPI.TabIndex = 0;
			this.tabMotionAPI.Text = "Motion API";
			this.tabMotionAPI.UseVisualStyleBackColor = true;
			// 
			// tabPersistenceString
			// 
			this.tabPersistenceString.Controls.Add(this.txtPersistenceString);
			this.tabPersistenceString.Location = new System.Drawing.Point(4, 4);
			this.tabPersistenceString.Name = "tabPersistenceString";
			this.tabPersistenceString.Padding = new System.Windows.Forms.Padding(3);
			this.tabPersistenceString.Size = new System.Drawing.Size(555, 457);
			this.tabPersistenceString.TabIndex = 1;
			this.tabPersistenceString.Text = "Persistence String";
			this.tabPersistenceString.UseVisualStyleBackColor = true;
			// 
			// tabRealCode
			// 
			this.tabRealCode.Controls.Add(this.txtRealCode);
			this.tabRealCode.Location = new System.Drawing.Point(4, 4);
			this.tabRealCode.Name = "tabRealCode";
			this.tabRealCode.Size = new System.Drawing.Size(555, 457);
			this.tabRealCode.TabIndex = 2;
			this.tabRealCode.Text = "Real Code";
			this.tabRealCode.UseVisualStyleBackColor = true;
			// 
			// txtMotionAPI
			// 
			this.txtMotionAPI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMotionAPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMotionAPI.Location = new System.Drawing.Point(3, 3);
			this.txtMotionAPI.Multiline = true;
			this.txtMotionAPI.Name = "txtMotionAPI";
			this.txtMotionAPI.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtMotionAPI.Size = new System.Drawing.Size(549, 451);
			this.txtMotionAPI.TabIndex = 0;
			// 
			// txtPersistenceString
			// 
			this.txtPersistenceString.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPersistenceString.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPersistenceString.Location = new System.Drawing.Point(3, 3);
			this.txtPersistenceString.Multiline = true;
			this.txtPersistenceString.Name = "txtPersistenceString";
			this.txtPersistenceString.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtPersistenceString.Size = new System.Drawing.Size(549, 451);
			this.txtPersistenceString.TabIndex = 0;
			// 
			// txtRealCode
			// 
			this.txtRealCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRealCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRealCode.Location = new System.Drawing.Point(0, 0);
			this.txtRealCode.Multiline = true;
			this.txtRealCode.Name = "txtRealCode";
			this.txtRealCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtRealCode.Size = new System.Drawing.Size(555, 457);
			this.txtRealCode.TabIndex = 0;
			// 
			// PreviewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(587, 528);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnClose);
			this.Name = "PreviewForm";
			this.Text = "PreviewForm";
			this.TopMost = true;
			this.tabControl.ResumeLayout(false);
			this.tabMotionAPI.ResumeLayout(false);
			this.tabMotionAPI.PerformLayout();
			this.tabPersistenceString.ResumeLayout(false);
			this.tabPersistenceString.PerformLayout();
			this.tabRealCode.ResumeLayout(false);
			this.tabRealCode.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabMotionAPI;
		private System.Windows.Forms.TabPage tabPersistenceString;
		private System.Windows.Forms.TabPage tabRealCode;
		private System.Windows.Forms.TextBox txtMotionAPI;
		private System.Windows.Forms.TextBox txtPersistenceString;
		private System.Windows.Forms.TextBox txtRealCode;
	}
}
