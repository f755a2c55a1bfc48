/*
 * Drives modal WinForms dialogs from the test thread. Before a dialog is shown, WhenOpen starts a
 * timer that polls for the form and, once it is visible, clicks a button or closes it, so the
 * blocking Show or ShowDialog call returns. The tests cover the custom dialog's button index and
 * its cancel result, the gauge's bar colours drawn to a bitmap, and a progress dialog that runs
 * work and passes on a cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Controls;
using Solnolia.Controls.ProgressBar;
using Xunit;

// WinForms under Mono runs one test at a time (the message loops of parallel tests block each other).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JetControls.Tests
{
    /// <summary>The WinForms pieces of 010, run under Mono/Xvfb; modal dialogs are answered by a timer.</summary>
    public class WinFormsJobsTests
    {
        /// <summary>Runs action on the dialog's thread once the form given by find is open.</summary>
        static void WhenOpen(Func<Form> find, Action<Form> action)
        {
            // A Forms timer is used because its ticks arrive through the modal dialog's own
            // message loop; a thread timer would touch the form from another thread.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = find();
                // Until the form exists and is visible, the tick just returns and polling goes on
                // every 100 ms. The timer stops before acting, so the action runs only once.
                if (form == null || !form.Visible) return;
                timer.Stop();
                action(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Dialogs are found by their caption, so each test uses a distinct title.
        /// </summary>
        static Form OpenForm(string text) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == text);

        [Fact]
        public void CustomDialogReturnsTheIndexOfTheClickedButton()
        {
            var content = new Label { Text = "Overwrite the file?", Size = new Size(200, 40) };
            WhenOpen(() => OpenForm("Question"), form =>
                form.Controls[0].Controls[1].Controls.Cast<Button>().Single(b => b.Text == "No").PerformClick());

            int result = CustomDialog.Instance.Show(null, content, "Question", new[] { "Yes", "No", "Cancel" }, "Yes");

            Assert.Equal(1, result);
        }

        [Fact]
        public void CustomDialogClosedWithoutAButtonGivesCancel()
        {
            var content = new Label { Text = "Overwrite the file?", Size = new Size(200, 40) };
            WhenOpen(() => OpenForm("Closed"), form => form.Close());

            // Closing the dialog without a click must give Cancel, even though only Yes and No
            // were offered.
            var result = CustomDialog.Instance.Show(null, content, "Closed", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);

            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void GaugeDrawsTheValueBarInTheLimitedColorOutsideTheLimits()
        {
            using (var gauge = new GaugeControl { Size = new Size(240, 24), LimitMin = 10, LimitMax = 80, GaugeColor = Color.Blue, GaugeColorLimited = Color.Red })
            using (var bitmap = new Bitmap(240, 24))
            {
                // With limits 10 to 80 and value 55, a pixel at x 100 lies on the bar and one at x
                // 180 on the white background.
                gauge.Value = 55; // bar up to pixel 147
                gauge.DrawToBitmap(bitmap, new Rectangle(0, 0, 240, 24));
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(100, 20).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(180, 20).ToArgb());

                gauge.Value = 90; // above LimitMax
                gauge.DrawToBitmap(bitmap, new Rectangle(0, 0, 240, 24));
                // Above LimitMax, the same bar pixel switches to GaugeColorLimited.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(100, 20).ToArgb());
            }
        }

        [Fact]
        public void ProgressBarDialogRunsTheWorkAndClosesWithOk()
        {
            var notification = new BackgroundWorkerNotification { Object = "job" };
            object seen = null;
            // The work receives the notification's Object and reports progress; the dialog closes
            // with OK once the work returns.
            using (var dialog = new ProgressBarDialog((obj, n) => { seen = obj; n.SetProgressDelegate(50, "half way", false); Thread.Sleep(200); }, notification))
            {
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            Assert.Equal("job", seen);
        }

        [Fact]
        public void ProgressBarDialogCancelSignalsTheWork()
        {
            var notification = new BackgroundWorkerNotification();
            // The work checks Canceled between short sleeps, at most 100 times, so it ends early
            // after the cancel click.
            using (var dialog = new ProgressBarDialog((obj, n) => { for (int i = 0; i < 100 && !n.Canceled; i++) Thread.Sleep(50); }, notification))
            {
                WhenOpen(() => dialog, form => ((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick());
                // Even after a cancel the dialog reports OK; the cancel is seen only through the
                // notification's Canceled flag.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            Assert.True(notification.Canceled);
        }
    }
}
