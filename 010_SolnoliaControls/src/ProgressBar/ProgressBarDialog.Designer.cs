using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls.ProgressBar
{
  partial class ProgressBarDialog
	{
		private IContainer components = null;
    private BackgroundWorker backgroundWorker;
    private System.Windows.Forms.ProgressBar progressBar1;
    private Button btnCancel;
    private Label lblProgressMessage;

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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressBarDialog));
      this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.btnCancel = new System.Windows.Forms.Button();
      this.lblProgressMessage = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // backgroundWorker
      // 
      this.backgroundWorker.WorkerReportsProgress = true;
      this.backgroundWorker.WorkerSupportsCancellation = true;
      // 
      // progressBar1
      // 
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // lblProgressMessage
      // 
      resources.ApplyResources(this.lblProgressMessage, "lblProgressMessage");
      this.lblProgressMessage.Name = "lblProgressMessage";
      // 
      // ProgressBarDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblProgressMessage);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.progressBar1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ProgressBarDialog";
      this.ShowIcon = false;
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion
	}
}
