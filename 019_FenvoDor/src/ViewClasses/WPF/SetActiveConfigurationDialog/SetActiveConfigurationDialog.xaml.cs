/*
 * Code-behind of the dialog for picking the active configuration. OK, Cancel and double-click each
 * record a result and close the window. NotifyClient then forwards that remembered result to the
 * SetActiveConfigurationClient that created the dialog.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Solnolia.Common;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Services;
using FenvoDor.ViewClasses.WPF.SafetyAxes;

namespace FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog
{
    /// <summary>
    /// Interaction logic for SetActiveConfigurationDialog.xaml
    /// </summary>
    public partial class SetActiveConfigurationDialog
    {
        private readonly SetActiveConfigurationClient _setActiveConfigurationClient;

        public SetActiveConfigurationDialog(SetActiveConfigurationClient setActiveConfigurationClient)
        {
            InitializeComponent();
            _setActiveConfigurationClient = setActiveConfigurationClient;

            // Starts at 500 by 300, scaled by the DPI factor. For example, a factor of 1.5 gives
            // 750 by 450.
            var size = new Size(500, 300);
            var dInitDpiFactor = RegistryHelper.GetAppliedDpiFactor();
            size.Width = size.Width * dInitDpiFactor;
            size.Height = size.Height * dInitDpiFactor;

            SetInitialSize(size);
            RememberLastSize = true;
            Resizeable = true;
            DoubleClickMaximizeEnabled = false;
        }

        protected override string WindowTitle => Properties.Resources.SetActiveConfigurationDialogTitle;

        /// <summary>
        /// Stored DialogResult to be able to call NotifyClient after window has been closed.
        /// </summary>
        private System.Windows.Forms.DialogResult _dialogResultRemembered;

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            _dialogResultRemembered = System.Windows.Forms.DialogResult.OK;
            CloseForm();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            _dialogResultRemembered = System.Windows.Forms.DialogResult.Cancel;
            CloseForm();
        }

        /// <summary>
        /// A double-click on the list acts the same as the OK button.
        /// </summary>
        private void OnDblClick(object sender, RoutedEventArgs e)
        {
            OnOkClick(sender, e);
        }

        protected override void NotifyClient()
        {
            if (_setActiveConfigurationClient == null)
            {
                return;
            }

            // A window closed without a button leaves the field at its default None, which counts
            // as cancel. Any other result sends nothing to the client.
            switch (_dialogResultRemembered)
            {
                case System.Windows.Forms.DialogResult.OK:
                    _setActiveConfigurationClient.OnOk();
                    break;
                case System.Windows.Forms.DialogResult.None:
                case System.Windows.Forms.DialogResult.Cancel:
                    _setActiveConfigurationClient.OnCancel();
                    break;
            }
        }
    }
}
