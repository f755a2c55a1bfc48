/*
 * Numeric box for double values whose display format can come from the data item's value info or
 * be typed by the user. Text that matches the shared double-format pattern is taken as a new
 * format instead of a value: the box stores it, refreshes its display and rejects the input. Other
 * text must pass the base checks, parse as a double and pass the context's check. ApplyValue
 * parses the text and writes the number to the item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls {

    public class JetDoubleBox : JetNumericBox {

        private static readonly Regex rxFormat = NumberUtilities.DoubleFormat;
        private string _formatString;
        private IContainer components;

        public JetDoubleBox() {
            // Starting format until the item's value info or the user supplies another one.
            this._formatString = "#.##";
        }

        protected virtual string FormatString {
            get {
                return this._formatString;
            }
            set {
                // Null, an unchanged format, or text not matching rxFormat is ignored; only a real
                // change updates the display text.
                if (value != null && !value.Equals(_formatString)) {
                    if (rxFormat.IsMatch(value)) {
                        this._formatString = value;
                        UpdateDisplayText();
                    }
                }
            }
        }

        protected override void OnDataItemCreated(IJetDataItemBase jetItem) {
            IValueInfo valueInfo = jetItem.ItemInfo.ValueInfo;
            // A value-info format is used only if it matches the same pattern that formats typed
            // by the user must match.
            if (valueInfo != null && valueInfo.Format != null && !String.IsNullOrEmpty(valueInfo.Format) && rxFormat.IsMatch(valueInfo.Format)) {
                FormatString = valueInfo.Format;
            }
        }

        protected override string GetValueAsString() {
            // handling pure format strings
            string displayFormat = FormatString.Replace('#', '0');
            double value = ReadValue<double>();
            return NumberUtilities.DoubleToString(value, displayFormat);
        }

        protected override void ApplyValue() {
            double val = NumberUtilities.ParseDouble(GetText());
            WriteValue(val); 
        }

        protected override bool IsValidNumberFormat() {
            return NumberUtilities.TryParseDouble(GetText(), out _);
        }

        protected override bool ValidateInput() {
            // if changed format: set format and leave.
            string text = GetText();
            if (rxFormat.IsMatch(text)) {
                FormatString = text;
                // Returning false rejects the text as a value even though the new format has been
                // applied.
                return false;
            }

            // No changed format: more regular input validation
            bool isValid = base.ValidateInput();
            if (isValid) {
                // accept any syntactically valid double values
                isValid = NumberUtilities.TryParseDouble(GetText(), out double value);
                if (isValid) {
                    // perform similar checks as done in WriteValue()
                    isValid = ValidateUserInput(value);
                }
            }
            return isValid;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // JetDoubleBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "JetDoubleBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
