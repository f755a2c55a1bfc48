/*
 * Builds a fixed-size modal dialog that shows a read-only, scrollable message, an optional hint
 * label, and Yes/No buttons that close it with OK or Cancel. Its ShowDialog can return OK at once
 * without displaying anything.
 */
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Interop.Properties;

namespace Solnolia.Interop.VersionChecker
{
    /// <summary>
    /// Shows the version deviations found by VersionCheckerAdapter; [Yes] (OK) continues, [No] (Cancel) stops.
    /// bInvisible answers OK without showing the dialog.
    /// </summary>
    public class VersionCheckerDialog : Form
    {
        private readonly bool _invisible;

        public VersionCheckerDialog(string strText, bool bInvisible, bool bShowProjectOutdatedHint)
        {
            _invisible = bInvisible;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(520, 300);

            // A multiline TextBox breaks lines only at "\r\n". The box is 200 high when the hint
            // shows, ending at y=212 above the hint at y=220, and 236 otherwise, reaching y=248.
            var message = new TextBox { Name = "MessageTextBox", Text = strText.Replace("\n", "\r\n"), Multiline = true, ReadOnly = true,
                                        ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(496, bShowProjectOutdatedHint ? 200 : 236) };
            var hint = new Label { Name = "HintLabel", Text = Resources.VersionCheckerUseBigger6Version, Visible = bShowProjectOutdatedHint,
                                   Location = new Point(12, 220), Size = new Size(496, 28) };
            var yes = new Button { Name = "YesButton", Text = "&Yes", DialogResult = DialogResult.OK, Location = new Point(352, 262), Size = new Size(75, 26) };
            var no = new Button { Name = "NoButton", Text = "&No", DialogResult = DialogResult.Cancel, Location = new Point(433, 262), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { message, hint, yes, no });
            // Enter presses Yes (OK) and Esc presses No (Cancel).
            AcceptButton = yes;
            CancelButton = no;
        }

        /// <summary>
        /// This hides rather than overrides Form.ShowDialog, so the invisible shortcut applies only
        /// when called through a VersionCheckerDialog reference.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return _invisible ? DialogResult.OK : base.ShowDialog();
        }
    }
}
