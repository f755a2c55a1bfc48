/*
 * Base class for setup pages. It holds the page's SetupTopic and passes a setup context to every
 * JetSetupControl found anywhere in its control tree.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Controls.Setup
{
    public class SetupPage : UserControl
    {
        private SetupTopic _topic;

        public SetupPage()
        {
            AutoScaleMode = AutoScaleMode.Inherit; // Workaround for MS framebug
            // Placeholder topic until the Topic setter assigns the real one.
            _topic = new SetupTopic(string.Empty, @"<SetupTopic>", string.Empty);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Workaround for MS framebug: always use BoundsSpecified.All
            base.ScaleControl(factor, BoundsSpecified.All);
        }

        public SetupTopic Topic
        {
            get { return _topic; }
            set { _topic = value; }
        }

        public virtual void UpdateBindings(ISetupControlContext setupDataSource)
        {
            foreach (Control control in Controls)
                UpdateBindings(setupDataSource, control);
        }

        /// <summary>
        /// The walk is recursive, updating a control's own bindings before its children. An
        /// exception is caught where it happens, so it skips only that control's remaining subtree
        /// while sibling controls are still processed. Each failure is traced and shown in a
        /// message box.
        /// </summary>
        private void UpdateBindings(ISetupControlContext setupDataSource, Control control)
        {
            try
            {
                if (control is JetSetupControl)
                    ((JetSetupControl)control).UpdateBindings(setupDataSource);

                foreach (Control child in control.Controls)
                    UpdateBindings(setupDataSource, child);
            }
            catch (Exception e)
            {
                var msg = string.Format("{0} - Internal Error: {1}.\n{2}", GetType().FullName, e.Message, e);
                Trace.TraceError(msg);
                MessageBox.Show(msg);
            }
        }
    }
}
