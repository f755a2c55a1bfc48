/*
 * Edits a data item's value as text in an embedded, right-aligned TextBox. Typed text is committed
 * to Value when the box is validated or Enter is pressed, and a changed Value is sent on through
 * WriteValue. Item value notifications come back in as strings through the same property. Edit and
 * connection changes restyle the box through UpdateState.
 */
using Solnolia.Common.Setup;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Controls.Setup
{
    ///////////////////////////////////////////////////////////////////////////

    public class JetTextBox : JetDataItemControl
    {
        private string _value;
        private IContainer components;
        private TextBox textbox;

        ///////////////////////////////////////////////////////////////////////

        public JetTextBox()
        {
            InitializeComponent();
            _value = "";
            // This replaces the "0" set by InitializeComponent with an empty string, matching
            // _value.
            textbox.Text = _value.ToString();

            textbox.KeyPress += HandleKeyPress;
            textbox.Validated += HandleValidated;

            UpdateState();

            Disposed += (a, b) =>
            {
                textbox.KeyPress -= HandleKeyPress;
                textbox.Validated -= HandleValidated;
            };
        }

        protected override void HandleDpiScaling()
        {
            textbox.Size = Size;
            // Centres the box vertically. For example, Height 30 with a 26-pixel box gives y = (1
            // + 30 - 26) / 2 = 2. A box taller than the control is clamped to y = 0.
            textbox.Location = new System.Drawing.Point(0, Math.Max(0, 1 + Height - textbox.Height) / 2);
        }

        private void HandleValidated(object sender, EventArgs e)
        {
            Value = textbox.Text;
        }

        private void HandleKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the text, raises Validating, and is marked handled so the TextBox does
            // not process the key itself. All other keys pass through.
            if (e.KeyChar == '\r')
            {
                Value = textbox.Text;
                OnValidating(new System.ComponentModel.CancelEventArgs());
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string Value
        {
            get { return _value; }
            set
            {
                // Equal values do nothing, so there is no write and no text reset. Any differing
                // value, whether typed or received from the item, updates the box and goes through
                // WriteValue.
                if (_value != value)
                {
                    _value = value;
                    textbox.Text = value;
                    WriteValue(Value);
                }
            }
        }

        private void UpdateState()
        {
            base.UpdateState(textbox);
            // After the base styling, the box is forced enabled and made read-only by CanEdit, so
            // its text can still be selected when editing is off.
            textbox.Enabled = true;
            textbox.ReadOnly = !CanEdit;
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            // Any item value type is converted to a string with Convert.ChangeType, e.g. an int 5
            // becomes "5".
            Value = (string)Convert.ChangeType(jetItem.Value, typeof(string));
            UpdateState();
        }

        protected override void OnConnectionStateChanged(IJetDataItemBase jetItem)
        {
            UpdateState();
        }
        protected override void OnCanEditChanged(IJetDataItemBase jetItem)
        {
            UpdateState();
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
            this.textbox = new TextBox();
            this.SuspendLayout();
            // 
            // textbox
            // 
            this.textbox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textbox.Location = new System.Drawing.Point(0, 0);
            this.textbox.Margin = new Padding(0);
            this.textbox.Name = "textbox";
            this.textbox.Size = new System.Drawing.Size(148, 26);
            this.textbox.TabIndex = 0;
            this.textbox.Text = "0";
            this.textbox.TextAlign = HorizontalAlignment.Right;
            // 
            // JetTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textbox);
            this.Margin = new Padding(6, 8, 6, 8);
            this.Name = "JetTextBox";
            this.Size = new System.Drawing.Size(150, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
