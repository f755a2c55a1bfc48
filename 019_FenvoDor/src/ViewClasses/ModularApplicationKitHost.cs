/*
 * Embeds a WPF editor view in a borderless Windows Forms window through an ElementHost and
 * forwards calls to the editor's view model. The constructor builds and initializes the view model
 * from the workspace path, machine file path, hardware configuration and client. It then makes the
 * view model the DataContext of the view placed in the host. The public methods delegate to the
 * view model, and FormIsClosing signals the close and drops the references. The other methods
 * should only be called before FormIsClosing; only ActivateOverview tolerates the cleared view
 * model.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using FenvoDor;
using System.Windows;
using System.Windows.Forms.Integration;

namespace FenvoDor.ViewClasses
{
    public class ModularApplicationKitHost : System.Windows.Forms.Form
    {
        private HardwareConfiguration _hwConfig;
        private HardwareManagerMDIClient _mdiClient = null;
        private HardwareManagerMDIView _mdiView = null;
        private ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK.EditorView _editorView;
        private ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel.MAK.EditorViewModel _editorViewModel;

        private System.ComponentModel.IContainer components;
        private ElementHost elementHostMAK;

        #region Constructor

        public ModularApplicationKitHost(HardwareConfiguration hwConfig, HardwareManagerMDIClient mdiClient, 
            HardwareManagerMDIView mdiView, string strWorkspacePath, string strPathMachineFile)
        {
            // Creates elementHostMAK, which the view is assigned to at the end of the constructor.
            InitializeComponent();

            _hwConfig = hwConfig;
            _mdiClient = mdiClient;
            _mdiView = mdiView;

            _editorViewModel = new ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel.MAK.EditorViewModel(strWorkspacePath, strPathMachineFile, hwConfig, _mdiClient);
            // Initialized before it is bound to the view as DataContext.
            _editorViewModel.Init();

            _editorView = new ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK.EditorView()
            {
                DataContext = _editorViewModel
            };

            elementHostMAK.Child = _editorView;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes a fixed string to OnClosing, then clears the view model, the view and the host's
        /// child so the WPF tree is detached from this form.
        /// </summary>
        public void FormIsClosing()
        {
            _editorViewModel.OnClosing("6.1.1.11993");
            _editorViewModel = null;
            _editorView = null;
            elementHostMAK.Child = null;
        }

        /// <summary>
        /// Method for saving the machine file as the Modular Application Kit file (xml), which then can be used in the MAK.
        /// </summary>
        public void saveModularApplicationKit(string machineFileName, string machineName, string productVersion)
        {
            _editorViewModel.saveModularApplicationKit(machineFileName, machineName, productVersion);
        }

        /// <summary>
        /// Update MAK machine data in modular application kit after a new machine is loaded
        /// </summary>
        public void updateModularApplicationKit(string machineFileName, string machineName)
        {
            _editorViewModel.updateModularApplicationKit(machineFileName, machineName);
        }

        /// <summary>
        /// Update modular application kit extended hardware information when deactivating MAK.
        /// </summary>
        /// <param name="hwNode">Hardware Node.</param>
        public void updateHardwareInfoInModularApplicationKit(HardwareNode hwNode)
        {
            _editorViewModel.UpdateExpandedRowsInMachineFile(hwNode);
        }

        public void renameMachineInModularAppKit(string strPrjName, string oldMachineSTXP, string newMachineSTXP)
        {
            _editorViewModel.renameMachineInModularAppKit(strPrjName, oldMachineSTXP, newMachineSTXP);
        }

        public void RefreshLibrariesInModularAppKit(string[] libdescs)
        {
            _editorViewModel.RefreshLibrariesInModularAppKit(libdescs);
        } 

        /// <summary>
        /// The null-conditional call makes this a no-op after FormIsClosing.
        /// </summary>
        public void ActivateOverview(bool bActivate)
        {
            _editorViewModel?.ActivateOverview(bActivate);
        }

        public void SetOnlineInfo(int nOnlineInfo)
        {
            _editorViewModel.SetOnlineInfo(nOnlineInfo);
        }

        public void SetSetupMode(bool bSetupMode)
        {
            _editorViewModel.SetSetupMode(bSetupMode);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The host fills the form, and both start at 1600 by 800.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHostMAK = new ElementHost();
            this.SuspendLayout();
            // 
            // elementHostMAK
            // 
            this.elementHostMAK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostMAK.Location = new System.Drawing.Point(0, 0);
            this.elementHostMAK.Name = "elementHostMAK";
            this.elementHostMAK.Size = new System.Drawing.Size(1600, 800);
            this.elementHostMAK.TabIndex = 0;
            this.elementHostMAK.Child = null;
            // 
            // ModularApplicationKitHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1600, 800);
            this.Controls.Add(this.elementHostMAK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModularApplicationKitHost";
            this.Text = "ModularApplicationKitHost";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
