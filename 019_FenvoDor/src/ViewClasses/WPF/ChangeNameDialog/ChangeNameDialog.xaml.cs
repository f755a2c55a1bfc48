/*
 * Dialog that renames either an axis group or an axis. It shows the current name, validates every
 * edit of the new name through the caller's function, and on OK moves the current name to OldName
 * and stores the new one. Each constructor sets only one of the two data fields.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using Solnolia.Controls.Colors;

namespace FenvoDor.ViewClasses.WPF.ChangeNameDialog
{
    /// <summary>
    /// Interaction logic for ChangeNameDialog.xaml
    /// </summary>
    public partial class ChangeNameDialog : Window
    {
        #region fields

        private Func<string, string> _validationFunc;
        private readonly ToolTip _toolTip;
        private readonly Brush _clearBackColor;
        private readonly Brush _warningBackColor;

        private AxisGroupData _axisGroupData;
        private AxisData _axisData;

        #endregion

        public ChangeNameDialog(AxisGroupData axisGroupData, Func<string, string> validationFunc)
        {
            _toolTip = new ToolTip();

            // The warning background copies the A, R, G and B channels of
            // JetColors.DisconnectedBackground into a WPF SolidColorBrush.
            var warningBackColor = JetColors.DisconnectedBackground;
            _warningBackColor = new SolidColorBrush(Color.FromArgb(warningBackColor.A, warningBackColor.R, warningBackColor.G, warningBackColor.B));

            _axisGroupData = axisGroupData;
            _validationFunc = validationFunc;

            InitializeComponent();

            // Read after InitializeComponent, once newNameBox exists, so that valid input can
            // restore the box's original background.
            _clearBackColor = newNameBox.Background;

            oldNameBox.Text = axisGroupData.Name;

            newNameBox.Focus();
            newNameBox.ToolTip = _toolTip;

            // Called with null arguments, which the handler does not use, to set the tooltip,
            // background and OK button for the box's initial text before any typing.
            NewNameBox_OnTextChanged(null, null);
        }

        public ChangeNameDialog(AxisData axisData, Func<string, string> validationFunc)
        {
            _toolTip = new ToolTip();

            var warningBackColor = JetColors.DisconnectedBackground;
            _warningBackColor = new SolidColorBrush(Color.FromArgb(warningBackColor.A, warningBackColor.R, warningBackColor.G, warningBackColor.B));

            _axisData = axisData;
            _validationFunc = validationFunc;

            InitializeComponent();

            _clearBackColor = newNameBox.Background;

            oldNameBox.Text = axisData.Name;

            newNameBox.Focus();
            newNameBox.ToolTip = _toolTip;

            NewNameBox_OnTextChanged(null, null);
        }

        #region Control events

        /// <summary>
        /// The validation function returns an error message, or null or empty for a valid name.
        /// Empty is folded to null so one test drives the tooltip, the warning background and the
        /// enabled state of OK. With no function, nothing is updated.
        /// </summary>
        private void NewNameBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (_validationFunc != null)
            {
                var errorMsg = _validationFunc.Invoke(newNameBox.Text);
                errorMsg = string.IsNullOrEmpty(errorMsg) ? null : errorMsg;
                _toolTip.Content = errorMsg;
                newNameBox.Background = errorMsg == null ? _clearBackColor : _warningBackColor;
                btnOK.IsEnabled = errorMsg == null;
            }
        }

        /// <summary>
        /// Only the data object passed to the constructor is non-null, so only that one is renamed;
        /// its previous name is saved in OldName before being overwritten. Setting DialogResult to
        /// true closes the dialog with a success result.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (_axisGroupData != null)
            {
                _axisGroupData.OldName = _axisGroupData.Name;
                _axisGroupData.Name = newNameBox.Text;
            }

            if (_axisData != null)
            {
                _axisData.OldName = _axisData.Name;
                _axisData.Name = newNameBox.Text;
            }

            DialogResult = true;
        }

        #endregion
    }
}
