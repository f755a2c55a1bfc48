/*
 * Debug setup page that shows, as text, the remote access state of two int data items, DR100 and
 * MC019003. UpdateBindings fetches both items from the data source and subscribes to their
 * property changes. Any change refreshes both labels through UpdateLabel, which posts the new text
 * to the label's UI thread.
 */
using System;
using System.Windows.Forms;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Trace = System.Diagnostics.Trace;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class XAxisSetupDebugInfo : SetupPage
    {
        public XAxisSetupDebugInfo()
        {
            InitializeComponent();
        }

        IJetDataItem<int> _drItem;
        IJetDataItem<int> _mcItem;
        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);

            _drItem = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem("DR100");
            _drItem.PropertyChanged += (sender, args) => UpdateLabels();

            _mcItem = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem("MC019003");
            _mcItem.PropertyChanged += (sender, args) => UpdateLabels();
        }
        /// <summary>
        /// Both labels are refreshed whichever item raised the change.
        /// </summary>
        void UpdateLabels()
        {
            UpdateLabel(_drItem, lblRemoteAccessDrive);
            UpdateLabel(_mcItem, lblRemoteAccessMC);
        }

        static void UpdateLabel(IJetDataItem<int> item, Label label)
        {
            IJet32RemoteAccess drRemoteAccess = item.RemoteAccess;
            string info = drRemoteAccess == null ? "<no remote access>" : drRemoteAccess.ToString();
            try
            {
                // A label without a window handle is skipped, because BeginInvoke needs one. Any
                // exception from BeginInvoke is written to the trace.
                if (label.IsHandleCreated)
                    label.BeginInvoke(new Action(() => label.Text = info));
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"Motion Setup 'Debug Info': " + ex);
            }
        }
    }
}
