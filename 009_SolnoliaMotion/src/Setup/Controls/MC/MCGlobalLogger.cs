/*
 * Wraps a WPF MCLoggerView in a WinForms setup page through an ElementHost anchored on all sides.
 * Callers pass context through SetContextHardware and the online flag through SetSetupMode.
 */
namespace Solnolia.Motion.Setup.Controls.MC
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Solnolia.Common.Hardware;
    using Solnolia.Controls.Setup;
    using Solnolia.Motion.Setup.WPF.MC;

    public class MCGlobalLogger : Solnolia.Controls.Setup.SetupPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        private Solnolia.Motion.Setup.WPF.MC.MCLoggerView mcLoggerView;

        public MCGlobalLogger()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets viewModel as the DataContext before calling Update on view.ViewModel. The cast
        /// throws if the host's Child is not an MCLoggerView.
        /// </summary>
        public void SetContextHardware(MCGlobalViewModel viewModel, IHardwareConfiguration hardwareConfig)
        {
            var view = (MCLoggerView)this.elementHost.Child;
            view.DataContext = viewModel;
            view.ViewModel.Update(hardwareConfig);
        }

        public void SetSetupMode(bool online)
        {
            ((MCLoggerView)this.elementHost.Child).ViewModel.SetOnline(online);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The host sits at (4,4) with size 782x519 in a 790x527 page, giving a 4-pixel margin on
        /// every side: 790-4-782=4.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.mcLoggerView = new Solnolia.Motion.Setup.WPF.MC.MCLoggerView();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.elementHost.Location = new System.Drawing.Point(4, 4);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(782, 519);
            this.elementHost.TabIndex = 0;
            this.elementHost.Text = "elementHost";
            this.elementHost.Child = this.mcLoggerView;
            // 
            // MCGlobalLogger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost);
            this.Name = "MCGlobalLogger";
            this.Size = new System.Drawing.Size(790, 527);
            this.ResumeLayout(false);
        }
    }
}
