/*
 * Borderless WinForms page that hosts the WPF CANopen master configuration view through an
 * ElementHost. The constructor lays out the form, then creates the view model from the node, the
 * project-modified callback and the mobile-controller flag. It binds that view model to the view
 * as its DataContext and places the view in the host. When a node is given, it also seeds the
 * title, node ID, baud text and operating mode. The owner sizes the page through NotifyResize.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FenvoDor.ViewClasses.WPF.CANOpen;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses {
    public class CanOpenMasterConfigurationPage : Form {
        private readonly CanOpenMasterConfig _canOpenMasterConfigView;
        private readonly CanOpenMasterConfigViewModel _canOpenMasterConfigViewModel;

        private System.Windows.Forms.Integration.ElementHost elementHostConfiguration;
        private System.ComponentModel.IContainer components = null;

        public CanOpenMasterConfigurationPage(HardwareNode hwNode, System.Action setPrjModified, bool isMobileController) {
            try {
                this.InitializeComponent();
            } catch (System.Exception e){
                // The failure is written to the console and rethrown, so construction still fails.
                System.Console.WriteLine(e);
                throw;
            }

            _canOpenMasterConfigViewModel = new CanOpenMasterConfigViewModel(hwNode, setPrjModified, isMobileController);
            _canOpenMasterConfigView = new CanOpenMasterConfig {
                DataContext = _canOpenMasterConfigViewModel
            };

            // InitializeComponent leaves the host's Child null, so the view can only be attached
            // after that call.
            elementHostConfiguration.Child = _canOpenMasterConfigView;

            if (hwNode != null) {
                _canOpenMasterConfigViewModel.PageTitle = hwNode.Name + " " + Properties.Resources.MasterConfiguration;
                _canOpenMasterConfigViewModel.CanNodeId = hwNode.CANopenMasterConfig.NodeID;
                // The rate is shown with a "K" suffix, so 250 is displayed as "250K".
                _canOpenMasterConfigViewModel.CanBaudrate = hwNode.CANopenMasterConfig.TransmissionRate + "K";
                _canOpenMasterConfigViewModel.InitOperatingMode(hwNode.CANopenMasterConfig.OperatingMode);
            }
        }

        public void NotifyResize(int width, int height) {
            this.Size = new Size(width, height);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CanOpenMasterConfigurationPage));
            elementHostConfiguration = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            resources.ApplyResources(elementHostConfiguration, "elementHost");
            elementHostConfiguration.Name = "elementHost";
            elementHostConfiguration.Child = null;
            // 
            // CanOpenMasterConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.elementHostConfiguration);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CanOpenMasterConfigurationPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
