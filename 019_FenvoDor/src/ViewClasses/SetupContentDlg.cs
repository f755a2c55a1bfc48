using System.Drawing;
using System.Windows.Forms;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Edits the content of one register of a setup page (ControllerSetupPage): SetContent fills it with the value, its
    /// type ("int", "float", "enum", ...) and register, GetContent returns the text entered when the dialog ends with OK.
    /// For an enum register the value's text from the register's values is shown beside it.
    /// </summary>
    public class SetupContentDlg : Form
    {
        protected readonly Label _labelRegister = new Label { Location = new Point(12, 12), AutoSize = true };
        protected readonly TextBox _textBoxContent = new TextBox { Location = new Point(12, 38), Width = 200 };
        protected readonly Label _labelText = new Label { Location = new Point(12, 66), AutoSize = true };

        public SetupContentDlg()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(226, 126);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(56, 92) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(137, 92) };
            Controls.AddRange(new Control[] { _labelRegister, _textBoxContent, _labelText, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void SetContent(string content, string type, string register, RegisterValues values)
        {
            _labelRegister.Text = register + " (" + type + ")";
            _textBoxContent.Text = content;
            _labelText.Text = values != null && !string.IsNullOrEmpty(content) ? values.GetTextFromContent(content) : string.Empty;
        }

        public string GetContent()
        {
            return _textBoxContent.Text.Trim();
        }
    }
}
