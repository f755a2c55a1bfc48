/*
 * Provides a right-aligned textbox for editing a numeric data item, where derived classes supply
 * the shown text (GetValueAsString), the format check (IsValidNumberFormat) and the write-back
 * (ApplyValue). The _keyboardInput flag ties the flow together: key presses set it, Validating
 * checks the input only while it is set and clears it when the input is rejected, and Validated
 * applies the value and notifies only if it is still set. Return and focus loss trigger
 * validation, Escape restores the displayed value, and data item changes refresh the state and
 * text through UpdateState and UpdateDisplayText.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Controls.Colors;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /*
     * This class implements a numeric entry control that filters input.
     * The DataItem used is of type IJetNumericDataItem
     */

    [DebuggerDisplay("{GetType().Name} - Name='{ItemName}' - Value='{GetValueAsString()}'")]
    public class JetNumericBox : JetDataItemControl
    {
        /// <summary>
        /// True once the user has typed or deleted since the last apply; it keeps programmatic Text
        /// changes from being validated and written back.
        /// </summary>
        private bool _keyboardInput;
        private readonly object _syncObj = new object();

        public JetNumericBox()
        {
            InitializeComponent();
            textbox.KeyDown += HandleKeyDown;
            textbox.KeyPress += HandleKeyPress;
            textbox.Validating += HandleValidating;
            textbox.Validated += HandleValidated;
            textbox.LostFocus += HandleFocusLost;
           
            UpdateState();
            UpdateDisplayText();

            _keyboardInput = false;

            Disposed += (a, b) =>
                        {
                            textbox.KeyDown -= HandleKeyDown;
                            textbox.KeyPress -= HandleKeyPress;
                            textbox.Validating -= HandleValidating;
                            textbox.Validated -= HandleValidated;
                            textbox.LostFocus -= HandleFocusLost;
                        }; 
        }

        protected override void HandleDpiScaling()
        {
            // apply position and size
            textbox.Size      = Size;
            // Centers the textbox vertically, with the added 1 rounding the halving up. Example:
            // Height 30 and textbox height 25 give (1 + 5) / 2 = 3, while a textbox taller than
            // the control sits at 0.
            textbox.Location  = new Point(0, Math.Max(0, 1 + Height - textbox.Height) / 2);
        }

        protected string GetText()
        {
            return textbox.Text;
        }

        /// <summary>
        /// The base versions show nothing, apply nothing and accept any text; derived classes
        /// override them.
        /// </summary>
        protected virtual string GetValueAsString()
        {
            return string.Empty;
        }
        protected virtual void ApplyValue()
        {
        }

        protected virtual bool IsValidNumberFormat()
        {
            return true;
        }

        #region Textbox Events

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                // Delete raises no KeyPress event, so deletions are marked as edits here.
                case Keys.Delete:
                {
                    _keyboardInput = true;
                    break;
                }
            }
        }

        private void HandleKeyPress(object sender, KeyPressEventArgs e)
        {
            _keyboardInput = true;
            
            // Escape
            if (e.KeyChar == (char) 27)
            {
                // Escape discards the typed text by showing the item's current value again, and
                // the key itself is swallowed.
                UpdateDisplayText();                    
                e.Handled = true;
                return;
            }

            // Return
            if (e.KeyChar == (char)13)
            {
                // Return validates and applies at once, then reloads the text so it shows the
                // value as GetValueAsString now formats it.
                DoValidate();
                UpdateDisplayText();                    
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }

        private void HandleFocusLost(object sender, EventArgs args)
        {
            DoValidate();
        }

        private void DoValidate()
        {
            lock (_syncObj)
            {
                // Validate makes WinForms raise Validating and then, unless cancelled, Validated
                // for the active textbox; the lock keeps callers on different threads from
                // overlapping.
                Validate();
            }
        }

        private void HandleValidating(object sender, CancelEventArgs e)
        {
            // Without a user edit there is nothing to check, so focus may leave freely.
            if (!_keyboardInput)
            {
                e.Cancel = false;
                return;
            }

            if (!CanEdit)
            {
                e.Cancel = true;
            }
            else if (ValidateInput())
            {
                e.Cancel = false;
            }
            else
            {
                // Rejected input is replaced by the current value, and cancelling keeps focus here
                // and skips Validated.
                UpdateDisplayText();
                e.Cancel = true;
            }

            // Cleared on rejection, so Validated and a later focus loss do not apply the rejected
            // text.
            _keyboardInput = !e.Cancel;
        }

        private void HandleValidated(object sender, EventArgs e)
        {
            // no change
            if (!_keyboardInput)
            {
                return;
            }

            // Cleared before applying, so the value is written once per edit.
            _keyboardInput = false;
            ApplyValue();
            NotifyValueChangedByUser();
        }

        #endregion

        protected virtual bool ValidateInput()
        {
            // A non-editable item fails without showing the error dialog.
            if (!CanEdit)
            {
                return false;
            }

            bool retVal = IsValidNumberFormat();
            if (!retVal)
            {
                string msg = String.Format(Properties.Resources.ErrMsgTpl_NumValueExpected, 
                                           ItemName, 
                                           Properties.Resources.ErrorTextNumericValueExpected);

                CustomDialog.Instance.ShowError(this, msg);
            }

            return retVal;
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            UpdateState();
            UpdateDisplayText();
        }

        protected override void OnConnectionStateChanged(IJetDataItemBase jetItem)
        {
            UpdateState();
            UpdateDisplayText();
        }

        protected override void OnCanEditChanged(IJetDataItemBase jetItem ) 
        {
            UpdateState();
            // Copies the tab stop UpdateState left on the textbox, so tabbing skips the whole
            // control whenever it skips the box.
            TabStop = textbox.TabStop;
        }

        protected override void OnMinValueChanged<T>(IJetNumericDataItem<T> jetItem)
        {
            UpdateState();
        }

        protected override void OnMaxValueChanged<T>(IJetNumericDataItem<T> jetItem)
        {
            UpdateState();
        }

        protected override void OnValueDetailsChanged<T>(IJetNumericDataItem<T> jetItem)
        {
            UpdateTooltip(jetItem);
        }

        private void UpdateState()
        {
            UpdateState(textbox);
        }

        protected void UpdateDisplayText()
        {
            // A read-only item that is not connected shows an empty box; every other case shows
            // the formatted value.
            if (IsReadOnly && ConnectionState != JetConnectionState.On)
            {
                textbox.Text = string.Empty;
            }
            else
            {
                textbox.Text = GetValueAsString();
            }
        }

        protected void UpdateTooltip<T>(IJetNumericDataItem<T> jetItem)
        {
            string caption = jetItem.ValueDetails;
            SetToolTip(textbox, caption);
        }

        protected override void Dispose(bool disposing) 
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private TextBox textbox;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            textbox = new TextBox();
            SuspendLayout();
            // 
            // textbox
            // 
            textbox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textbox.Location = new Point(0, 0);
            textbox.Margin = new Padding(0);
            textbox.Name = "textbox";
            textbox.Size = new Size(150, 26);
            textbox.TabIndex = 0;
            textbox.Text = "0";
            textbox.TextAlign = HorizontalAlignment.Right;
            // 
            // JetNumericBox
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(textbox);
            Margin = new Padding(6, 8, 6, 8);
            Name = "JetNumericBox";
            Size = new Size(150, 26);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
