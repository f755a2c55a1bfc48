using System.Linq;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>
    /// The setup views and what they keep (WinForms under xvfb-run with MONO_IOMAP=all): the dialogs, the axis setup
    /// container and the settings files of the setup view models.
    /// </summary>
    public class SetupViewTests
    {
        [Fact]
        public void CustomDialogClosedWithoutAButtonGivesCancel()
        {
            var content = new Label { Text = "Overwrite the file?", Size = new System.Drawing.Size(200, 40) };
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Question");
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                // As the keyboard close shortcut does: the form closes with no button clicked.
                dialog.Close();
            };
            timer.Start();

            var result = CustomDialog.Instance.Show(null, content, "Question", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);

            Assert.Equal(DialogResult.Cancel, result);
        }
    }
}
