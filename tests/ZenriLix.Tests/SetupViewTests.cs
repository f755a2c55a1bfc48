using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Controls;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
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

        [Fact]
        public void TestPageWithoutAnAxisOffersNoButtonThatRunsTheDiagnostics()
        {
            using (var page = new XTestPage())
            {
                // Both buttons start the diagnostics, which need the axis data model the bindings hand in.
                Assert.All(page.Controls.OfType<Button>(), b => Assert.False(b.Enabled, b.Text));
            }
        }

        [Fact]
        public void GeoSettingsKeepTheWholeOrientation()
        {
            var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "ZenriLixTests", "GeoSettings"));
            if (dir.Exists)
                dir.Delete(true);
            dir.Create();

            var settings = new McxGeoSettings("Geo1", dir);
            settings.PoseA = new Pose3D { position = { x = 100, y = 50, z = 10 }, orientation = { u = 90, v = 45, w = -30 } };

            var reloaded = new McxGeoSettings("Geo1", dir);
            Assert.Equal(100, reloaded.PoseA.position.x);
            Assert.Equal(90, reloaded.PoseA.orientation.u);
            Assert.Equal(45, reloaded.PoseA.orientation.v);
            Assert.Equal(-30, reloaded.PoseA.orientation.w);
        }
    }
}
