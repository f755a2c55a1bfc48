namespace Solnolia.JetLiveView.View
{
	partial class LiveViewHostView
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewHostView));
			this.elementHostLiveView = new System.Windows.Forms.Integration.ElementHost();
			this.liveViewView1 = new Solnolia.JetLiveView.View.LiveViewView();
			this.SuspendLayout();
			// 
			// elementHostLiveView
			// 
			this.elementHostLiveView.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.elementHostLiveView, "elementHostLiveView");
			this.elementHostLiveView.Name = "elementHostLiveView";
			this.elementHostLiveView.Child = this.liveViewView1;
			// 
			// LiveViewHostView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ControlBox = false;
			this.Controls.Add(this.elementHostLiveView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LiveViewHostView";
			this.Opacity = 0.5D;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Integration.ElementHost elementHostLiveView;
		private LiveViewView liveViewView1;
	}
}
