using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using FenvoDor.ViewClasses.WPF.FeedbackControl;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Dialog that FeedbackClient.ShowFeedbackDialog opens: hosts the WPF FeedbackControl, which gathers the system
    /// information, and closes when the control's Close button is pressed.
    /// </summary>
    public class FeedbackDialog : Form
    {
        public FeedbackDialog(FeedbackClient feedbackClient)
        {
            Text = Properties.Resources.Diagnostic;
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            var control = new FeedbackControl(feedbackClient);
            control.AddCloseWindowEvent(Close);
            Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = control });
        }
    }
}
