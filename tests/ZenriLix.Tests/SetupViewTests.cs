using System.Linq;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Controls;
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
        public void HeaderShowsAgainAfterTheErrorPage()
        {
            // An MC axis on a controller without MC gets the error page and no header; the same container then gets
            // the axis on an MC controller, with the MC-JM2xx pages and their header.
            var (mcAxis, noMcProject) = MotionSetupTests.Project("MC-JM204", 24);
            var setup = MotionSetup.Create(MotionSetup.Category.Axis);
            setup.SetHardware(mcAxis, noMcProject);
            var header = McSetupTests.All((Control)setup).Single(c => c.Name == "headerPanel");

            var (axis, project, _) = McSetupTests.Project("MC-JM204", 28);
            setup.SetHardware(axis, project);

            Assert.Contains(@"\Motion Setup\Units", setup.Topics.Select(t => t.ID));
            Assert.NotEmpty(header.Controls.Cast<Control>());
            // Visible reads the panel's own flag once its form is shown.
            setup.SetupForm.Show();
            try
            {
                Assert.True(header.Visible);
            }
            finally
            {
                setup.SetupForm.Close();
            }
        }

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
