// The page base of the motion setup: one topic of a SetupContainerBase; it hands the setup context on to the
// item controls it holds.
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.View.WinForms
{
    public class SetupPage : UserControl
    {
        public SetupPage()
        {
            AutoScaleMode = AutoScaleMode.Inherit;
            Topic = new SetupTopic(string.Empty, @"<SetupTopic>", string.Empty);
        }

        public SetupTopic Topic { get; set; }

        public virtual void UpdateBindings(ISetupControlContext setupContext)
        {
            foreach (Control control in Controls)
                UpdateBindings(setupContext, control);
        }

        private static void UpdateBindings(ISetupControlContext setupContext, Control control)
        {
            if (control is JetSetupControl setupControl)
                setupControl.UpdateBindings(setupContext);
            foreach (Control child in control.Controls)
                UpdateBindings(setupContext, child);
        }
    }
}
