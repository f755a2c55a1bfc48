/*
 * Licensing dialog code-behind that makes four license key boxes behave like one entry. Arrow keys
 * and Backspace move focus between neighbouring boxes. Typing a minus, or typing once four
 * characters precede the caret, moves focus to the next box, and doing so in the last box focuses
 * an action button instead. Hyperlinks are opened with Process.Start, and the close button calls
 * CloseForm.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using DevExpress.Xpf.Editors;
using Solnolia.Controls.Properties;
using Solnolia.Controls.WPF;

namespace Solnolia.Controls.SoftwareLicensing
{
    /// <summary>
    /// Interaction logic for LicensingDialog.xaml
    /// </summary>
    public partial class LicensingDialog : WpfUserControl
    {
        public LicensingDialog()
        {
            InitializeComponent();
        }

        protected override string WindowTitle => Properties.Resources.Licensing;

        /// <summary>
        /// Closing is allowed unconditionally.
        /// </summary>
        public override bool CanCloseForm => true;

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }

        #region private Methods

        /// <summary>
        /// The boxes form a chain from 1 to 4; tePrev and teNext stay null at the two ends and for
        /// any other sender, so focus never moves past the chain.
        /// </summary>
        private void LicenseTE_OnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            var le = sender as TextEdit;

            if (le == null)
                return;

            TextEdit tePrev = null;
            TextEdit teNext = null;

            if (le == TbLicenseKey1)
            {
                tePrev = null;
                teNext = TbLicenseKey2;
            }
            else if (le == TbLicenseKey2)
            {
                tePrev = TbLicenseKey1;
                teNext = TbLicenseKey3;
            }
            else if (le == TbLicenseKey3)
            {
                tePrev = TbLicenseKey2;
                teNext = TbLicenseKey4;
            }
            else if (le == TbLicenseKey4)
            {
                tePrev = TbLicenseKey3;
                teNext = null;
            }

            // Backspace and Left move back only when the caret is at the start. Example: in box 3
            // with the caret at 0, Backspace focuses box 2 with its caret after the last
            // character.
            if ((e.Key == Key.Back || e.Key == Key.Left) && le.CaretIndex < 1 && tePrev != null)
            {
                tePrev.Focus();
                tePrev.CaretIndex = tePrev.Text.Length;
                return;
            }

            // Right moves to the next box whatever the caret position and places the caret at that
            // box's start.
            if ((e.Key == Key.Right) && teNext != null)
            {
                teNext.Focus();
                teNext.CaretIndex = 0;
            }
        }

        #endregion

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Marking the event handled stops the hyperlink from navigating on its own once the
            // process has been started.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

 
        private void LicenseTE_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var le = sender as TextEdit;
            var minusKeyPressed = e.Text == "-";

            // Ordinary characters typed while fewer than four characters precede the caret pass
            // through untouched, whereas a minus always goes on to the focus logic. Example: in
            // box 1 with the caret at 4, typing a letter moves focus to box 2.
            if (le == null || le.CaretIndex < 4)
            {
                if (!minusKeyPressed)
                    return;
            }

            TextEdit teNext = null;

            if (le == TbLicenseKey1) teNext = TbLicenseKey2;
            else if (le == TbLicenseKey2) teNext = TbLicenseKey3;
            else if (le == TbLicenseKey3) teNext = TbLicenseKey4;
            else if (le == TbLicenseKey4)
            {
                // In the last box a minus is swallowed, and the input moves focus to the Activate
                // button when it is enabled, otherwise to the request button.
                if (minusKeyPressed)
                    e.Handled = true;

                if (BtnActivateLicense.IsEnabled)
                    BtnActivateLicense.Focus();
                else
                    BtnRequestLicenseFile.Focus();
                return;
            }
            else return;

            // A minus acts as a separator: it is not inserted, and the next box's caret goes to
            // its start. Other characters are not marked handled.
            if (minusKeyPressed)
                e.Handled = true;

            teNext.Focus();

            if(minusKeyPressed)
                teNext.CaretIndex = 0;
        }

        private void LicenseTE_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            var le = sender as TextEdit;
            if (le == null) return;
            // Assigning an empty string to SelectedText removes any selected text.
            le.SelectedText = String.Empty;

            var newText = e.NewValue as string;

            if (newText != null)
            {
                // save caret index since text is being modified (refix).
                var prevText = e.OldValue as string;

                // When there was no previous value, the caret goes to the end of the new text.
                if (prevText != null)
                {
                    le.CaretIndex = le.CaretIndex;
                }
                else
                    le.CaretIndex = newText.Length;
            }

        }
    }
}
