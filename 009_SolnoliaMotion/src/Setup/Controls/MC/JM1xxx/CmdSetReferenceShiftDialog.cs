/*
 * Asks the user for a reference shift value in a small modal dialog and returns it with an OK or
 * Cancel result. The public static ShowDialog creates the page, binds it to the given data source
 * and builds a form around it with OK and Cancel buttons. Each text change validates the entry,
 * shows an error marker when it is not a number and raises PropertyChanged, which the OK button
 * uses to enable or disable itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Reference shift dialog
    /// </summary>
    public class CmdSetReferenceShiftDialog : SetupPage, INotifyPropertyChanged
    {
        #region dynamic member
        /// <summary>
        /// Passed as the property name in every PropertyChanged event this class raises.
        /// </summary>
        public const string PROPERTY_ISINPUTVALID = nameof(IsInputValid);

        /// <summary>
        /// Public event of the INotifyPropertyChanged interface.
        /// For anonymous input validation implementation.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private IContainer components;
        private JetNameLabel lblRefShiftName;
        private JetUnitLabel lblRefShiftUnit;
        private TextBox tbRefShiftValue;
        private ErrorProvider errorProvider;

        /// <summary>
        /// Default constructor
        /// </summary>
        private CmdSetReferenceShiftDialog()
        {
            InitializeComponent();

            tbRefShiftValue.TextChanged += (sender, e) => { CheckInput(); };
        }

        private double ReferenceShift
        {
            get
            {
                // Text that does not parse yields 0, e.g. "abc" returns 0; because the OK button
                // is disabled while the text is invalid, an OK result normally carries a parsed
                // value.
                if (NumberUtilities.TryParseDouble(tbRefShiftValue.Text, out double result))
                {
                    return result;
                }

                return 0;
            }
        }

        private bool IsInputValid
        {
            get 
            {
                 return NumberUtilities.TryParseDouble(tbRefShiftValue.Text, out _);
            }
        }

        private void CheckInput()
        {
            // The error text is cleared as soon as the entry parses, so the marker disappears
            // without a separate reset.
            string error = IsValidDoubleValue(tbRefShiftValue) ? string.Empty : Properties.Resources.ErrorTextNumericValueExpected;
            errorProvider.SetError(tbRefShiftValue, error);

            // Raised on every change, valid or not, so the OK button's Enabled state follows each
            // keystroke.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PROPERTY_ISINPUTVALID));
        }

        private static bool IsValidDoubleValue(Control control)
        {
            return NumberUtilities.TryParseDouble(control.Text, out _);
        }

        /// <summary>
        /// Shows jet control in a modal dialog.
        /// </summary>
        /// <param name="owner">the dialog owner</param>
        /// <param name="setupContext">current setup context</param>
        /// <param name="value">new reference shift value</param>
        /// <returns>click result</returns>
        public static DialogResult ShowDialog(IWin32Window owner,
             ISetupDataSource setupContext, out double value)
        {
            var control = new CmdSetReferenceShiftDialog();
            control.UpdateBindings(new SetupControlContext(setupContext));

            int btn = CmdSetReferenceShiftDialog.ShowDialog(owner, control, MotionResources.Strings.GetString(74005));

            // Read even on Cancel, so callers must check the returned result before using value.
            value = control.ReferenceShift;

            // Any index other than 0, including -1 when no button was clicked, maps to Cancel.
            return btn == 0 ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Shows jet control in a modal dialog.
        /// </summary>
        /// <param name="owner">the dialog owner</param>
        /// <param name="control">the control to show</param>
        /// <param name="caption">the form caption</param>
        /// <returns>the index of the clicked button</returns>
        private static int ShowDialog(IWin32Window owner, CmdSetReferenceShiftDialog control, string caption)
        {
            string buttonOk = CustomDialog.ButtonOK;
            string buttonCancel = CustomDialog.ButtonCancel;
            string[] buttons = new string[] { buttonOk, buttonCancel };
            // Stays -1 unless a button's Click handler runs before the form closes.
            int idxClickedButton = -1;
            var form = new Form();
            control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            var panel = new Panel
            {
                Anchor = AnchorStyles.Right | AnchorStyles.Bottom,
                Location = new System.Drawing.Point(0, control.Height + 4),
                Size = new System.Drawing.Size(Math.Max(buttons.Length * (100 + 4), control.Width), 23 + 2),
            };

            panel.SuspendLayout();

            for (int i = 0; i < buttons.Length; i++)
            {
                // A per-iteration copy is needed because the for-loop variable is shared, so
                // closures capturing i would all see 2 after the loop.
                int idxButton = i;
                var button = new Button
                {
                    Anchor = AnchorStyles.Right | AnchorStyles.Bottom,
                    Text = buttons[i],
                    Size = new System.Drawing.Size(100, 23),
                };

                // Buttons are right-aligned in order; e.g. with a 358-wide panel, OK sits at 358 -
                // 2 * 104 = 150 and Cancel at 358 - 104 = 254.
                button.Location = new System.Drawing.Point((panel.Width - (buttons.Length - i) * (button.Width + 4)), 0);
                button.Click += (a, b) => { idxClickedButton = idxButton; form.Close(); };
                panel.Controls.Add(button);

                if (buttonOk?.Equals(buttons[i]) == true)
                {
                    button.CausesValidation = true;
                    form.AcceptButton = button;
                    // The text starts as "0", which parses, so OK is enabled until an edit makes
                    // the entry invalid.
                    control.PropertyChanged += (sender, e) => { button.Enabled = control.IsInputValid; };
                }

                if (buttonCancel?.Equals(buttons[i]) == true)
                {
                    // Cancel skips validation so it still works while the entry is invalid; as
                    // CancelButton, the Escape key also clicks it and sets its index.
                    button.CausesValidation = false;
                    form.CancelButton = button;
                }
            }

            panel.ResumeLayout();

            var pnlControl = new Panel
            {
                Size = new System.Drawing.Size(Math.Max(control.Width, panel.Width), panel.Location.Y + panel.Height),
            };
            pnlControl.SuspendLayout();
            pnlControl.Controls.Add(control);
            pnlControl.Controls.Add(panel);
            pnlControl.ResumeLayout();

            form.AutoSize = true;
            // Without a control box the form has no close button, so the OK and Cancel buttons are
            // the usual ways to close it.
            form.ControlBox = false;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.Text = caption;
            form.FormBorderStyle = FormBorderStyle.FixedSingle;

            form.SuspendLayout();
            form.Controls.Add(pnlControl);
            form.ResumeLayout();

            form.Size = pnlControl.Size;
            form.StartPosition = FormStartPosition.CenterScreen;

            form.ShowDialog(owner);

            return idxClickedButton;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblRefShiftName = new JetNameLabel();
            this.lblRefShiftUnit = new JetUnitLabel();
            this.tbRefShiftValue = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRefShiftName
            // 
            this.lblRefShiftName.DragDropText = null;
            this.lblRefShiftName.JetID = "MC011403";
            this.lblRefShiftName.Location = new System.Drawing.Point(12, 18);
            this.lblRefShiftName.Name = "lblRefShiftName";
            this.lblRefShiftName.Size = new System.Drawing.Size(144, 20);
            this.lblRefShiftName.TabIndex = 65;
            this.lblRefShiftName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRefShiftUnit
            // 
            this.lblRefShiftUnit.JetID = "MC011403";
            this.lblRefShiftUnit.Location = new System.Drawing.Point(300, 17);
            this.lblRefShiftUnit.Name = "lblRefShiftUnit";
            this.lblRefShiftUnit.Size = new System.Drawing.Size(44, 20);
            this.lblRefShiftUnit.TabIndex = 66;
            this.lblRefShiftUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRefShiftValue
            // 
            this.tbRefShiftValue.Location = new System.Drawing.Point(166, 17);
            this.tbRefShiftValue.Name = "tbRefShiftValue";
            this.tbRefShiftValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbRefShiftValue.Size = new System.Drawing.Size(100, 20);
            this.tbRefShiftValue.TabIndex = 67;
            this.tbRefShiftValue.Text = "0";
            this.tbRefShiftValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // CmdSetReferenceShiftDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.tbRefShiftValue);
            this.Controls.Add(this.lblRefShiftUnit);
            this.Controls.Add(this.lblRefShiftName);
            this.Name = "CmdSetReferenceShiftDialog";
            this.Size = new System.Drawing.Size(358, 55);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
