/*
 * Fills a resizable WPF diagnostics window with status for two sources, Device Manager and Bus
 * Systems, read by item id from the setup context's data source. SetSetupContext must be called
 * after construction. For each source it sets a title with a four-part version, a state icon and
 * state name, and count labels. It then adds up to ten red error lines built by the ToString
 * helpers. The two sources are read in separate try blocks, so a failure in one shows placeholders
 * for that source only, and the state icons come from a static map shared by all instances and
 * filled on first use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using static Solnolia.Common.Jet32.Rpc.DeviceManager;
using Solnolia.Controls;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Motion.Properties;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public partial class DiagnosticsInfo: WpfUserControl
    {
        /// <summary>
        /// Parsed once and shared, while each error Run still gets its own SolidColorBrush built
        /// from it.
        /// </summary>
        private static readonly System.Windows.Media.Color red = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("Red");
        /// <summary>
        /// Maps a state value to its icon. It is filled lazily by StateToImageSource and shared
        /// across every instance.
        /// </summary>
        private static readonly Dictionary<int, ImageSource> iconMap = new Dictionary<int, ImageSource>();

        /// <summary>
        /// Wraps the icon's native handle in a WPF BitmapSource that covers the whole icon at its
        /// own size, so resource icons can be shown in WPF image controls.
        /// </summary>
        private static ImageSource ToImageSource(Icon icon)
        {
            return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
              icon.Handle,
              System.Windows.Int32Rect.Empty,
              System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()
            );
        }

        /// <summary>
        /// Returns the icon for a state, falling back to the entry for 0 when the state has no
        /// entry. For example, 2 gives green_on and -1 gives red_on, while 7 gives white_on.
        /// </summary>
        private static ImageSource StateToImageSource(int state)
        {
            if (iconMap.Count == 0)
            {
                lock (iconMap)
                {
                    // The count is tested again inside the lock, so only one caller fills the map
                    // when two arrive while it is still empty.
                    if (iconMap.Count == 0)
                    {
                        iconMap.Add(-1, ToImageSource(Solnolia.Controls.Properties.Resources.red_on));
                        iconMap.Add(0, ToImageSource(Solnolia.Controls.Properties.Resources.white_on));
                        iconMap.Add(1, ToImageSource(Solnolia.Controls.Properties.Resources.yellow_on));
                        iconMap.Add(2, ToImageSource(Solnolia.Controls.Properties.Resources.green_on));
                    }
                }
            }
            if (!iconMap.ContainsKey(state)) return iconMap[0];
            else return iconMap[state];
        }

        public DiagnosticsInfo() : base()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it wins over any value applied while the markup
            // loads.
            Resizeable = true;
        }

        protected override string WindowTitle
        {
            get
            {
                return Solnolia.Motion.Properties.Resources.Label_Diagnostics;
            }
        }

        /// <summary>
        /// Reads and shows all diagnostics. The text blocks are appended to and never cleared, so
        /// each call adds its error lines after any lines already present.
        /// </summary>
        internal void SetSetupContext(ISetupControlContext setupControlContext)
        {
            try
            {
                // Any failed read in this block jumps to the outer catch, which replaces every
                // label of this section with placeholders.
                var version = setupControlContext.DataSource.GetValue<int>("DM000101");
                var state = setupControlContext.DataSource.GetValue<int>("DM000102");
                var numDevices = setupControlContext.DataSource.GetValue<int>("DM000103");
                var numErrors = setupControlContext.DataSource.GetValue<int>("DM000104");
                // The version arrives as one int and is shown as four dotted components via
                // IntToVersion.
                lblDevMgrTitle.Content = string.Format("Device Manager v{0}", NumberUtilities.IntToVersion(version).ToString(4));
                imgDevMgrStatus.Source = StateToImageSource(state);
                // The state name comes from the option with the same value in the
                // DeviceManagerStates enum table.
                lblDevMgrStatus.Content = ZenriLixEnums.Get().GetEnumItem("DeviceManagerStates").GetOption(state).Name;
                lblDevMgrDevCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_DeviceCount, numDevices);
                lblDevMgrErrCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_ErrorCount, numErrors);

                // Shows at most ten errors even when more are reported, while the error label
                // still shows the full count. A count of zero or less skips the loop.
                for (int errNo = 1; errNo <= Math.Min(numErrors, 10); errNo++)
                {
                    try
                    {
                        // Builds the per-entry item id with a two-digit number: errNo 3 gives
                        // "DM000199X03" and errNo 10 gives "DM000199X10".
                        string itemId = string.Format("{0}X{1:00}", "DM000199", errNo);
                        var data = ToString(setupControlContext.DataSource.GetValue<DiagnosticsErrorEntry>(itemId));
                        tbDevMgrErrMsgs.Inlines.Add(new Run(data)
                        {
                            BaselineAlignment = System.Windows.BaselineAlignment.Center,
                            Foreground = new System.Windows.Media.SolidColorBrush(red)
                        });
                        // Each error is followed by a LineBreak, so the entries stack one per
                        // line.
                        tbDevMgrErrMsgs.Inlines.Add(new LineBreak());
                    }
                    catch (Exception x)
                    {
                        // A failed entry is traced and skipped, and the remaining entries are
                        // still read.
                        Trace.WriteLine(string.Format("Error while reading error #{0} from Device Manager.\n{1}", errNo, x));
                    }
                }
            }
            catch(Exception dmx)
            {
                Trace.WriteLine(dmx.ToString());
                lblDevMgrTitle.Content = string.Format("Device Manager v{0}", "?.?.?.?");
                // The placeholder uses state 0, which is the same icon and option the map falls
                // back to for unknown states.
                imgDevMgrStatus.Source = StateToImageSource(0);
                lblDevMgrStatus.Content = ZenriLixEnums.Get().GetEnumItem("DeviceManagerStates").GetOption(0).Name;
                lblDevMgrDevCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_DeviceCount, "?");
                lblDevMgrErrCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_ErrorCount, "?");
                string msg = string.Format(Solnolia.Motion.Properties.Resources.Msg_FailedToGetDiagnosticsInfoFrom, "Device Manager");
                tbDevMgrErrMsgs.Inlines.Add(new Run(msg)
                {
                    BaselineAlignment = System.Windows.BaselineAlignment.Center,
                    Foreground = new System.Windows.Media.SolidColorBrush(red)
                });
                tbDevMgrErrMsgs.Inlines.Add(new LineBreak());
            }
            // Bus Systems is read independently, so it is still shown when the Device Manager
            // section failed.
            try
            {
                var version = setupControlContext.DataSource.GetValue<int>("DM060101");
                var state = setupControlContext.DataSource.GetValue<int>("DM060102");
                var numNodes = setupControlContext.DataSource.GetValue<int>("DM060103");
                var numInvalidNodes = setupControlContext.DataSource.GetValue<int>("DM060104");
                var numErrors = setupControlContext.DataSource.GetValue<int>("DM060105");
                lblBusMgrTitle.Content = string.Format("Bus Systems v{0}", NumberUtilities.IntToVersion(version).ToString(4));
                imgBusMgrStatus.Source = StateToImageSource(state);
                // Uses the BusStates enum table, not DeviceManagerStates, to name the state.
                lblBusMgrStatus.Content = ZenriLixEnums.Get().GetEnumItem("BusStates").GetOption(state).Name;
                lblBusMgrDevCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_NodeCount, numNodes);
                lblBusMgrErrCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_ErrorCount, numErrors);

                // Uses the same ten-entry cap and two-digit id scheme as above, under the
                // "DM060199" prefix.
                for (int errNo = 1; errNo <= Math.Min(numErrors, 10); errNo++)
                {
                    try
                    {
                        string itemId = string.Format("{0}X{1:00}", "DM060199", errNo);
                        var data = ToString(setupControlContext.DataSource.GetValue<DiagnosticsErrorEntry>(itemId));
                        tbBusMgrErrMsgs.Inlines.Add(new Run(data)
                        {
                            BaselineAlignment = System.Windows.BaselineAlignment.Center,
                            Foreground = new System.Windows.Media.SolidColorBrush(red)
                        });
                        tbBusMgrErrMsgs.Inlines.Add(new LineBreak());
                    }
                    catch (Exception x)
                    {
                        Trace.WriteLine(string.Format("Error while reading error #{0} from Bus Systems.\n{1}", errNo, x));
                    }
                }
            }
            catch (Exception dmx)
            {
                Trace.WriteLine(dmx.ToString());
                lblBusMgrTitle.Content = string.Format("Bus Systems v{0}", "?.?.?.?");
                imgBusMgrStatus.Source = StateToImageSource(0);
                lblBusMgrStatus.Content = ZenriLixEnums.Get().GetEnumItem("BusStates").GetOption(0).Name;
                lblBusMgrDevCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_NodeCount, "?");
                lblBusMgrErrCount.Content = string.Format(Solnolia.Motion.Properties.Resources.Label_ErrorCount, "?");
                string msg = string.Format(Solnolia.Motion.Properties.Resources.Msg_FailedToGetDiagnosticsInfoFrom, "Bus Systems");
                tbBusMgrErrMsgs.Inlines.Add(new Run(msg)
                {
                    BaselineAlignment = System.Windows.BaselineAlignment.Center,
                    Foreground = new System.Windows.Media.SolidColorBrush(red)
                });
                tbBusMgrErrMsgs.Inlines.Add(new LineBreak());
            }
        }

        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Closes the window through the base class.
            CloseForm();
        }

        /// <summary>
        /// Formats one error entry through the Msg_ErrorTemplate resource. The arguments are passed
        /// in the order error number, text, entity name, instance, state, error line, so the
        /// template's placeholders {0} to {5} must follow that order.
        /// </summary>
        private static string ToString(DiagnosticsErrorEntry data)
        {
            string entityType = ToString(data.EntityType);
            return string.Format(Solnolia.Motion.Properties.Resources.Msg_ErrorTemplate,
            data.ErrorNo, data.ErrorText, entityType, data.Instance, data.State, data.ErrorLine);
        }

        /// <summary>
        /// Maps an entity number to a display name. Any number without a case, such as 5 or 7,
        /// gives "???".
        /// </summary>
        private static string ToString(uint entityNo)
        {
            string msg = "???";
            switch (entityNo)
            {
                case 0: msg = "Device Manager"; break;
                case 1: msg = "Bus"; break;
                case 2: msg = "Node"; break;
                case 3: msg = "Device"; break;
                case 4: msg = "Drive"; break;
                case 6: msg = "Bus Systems"; break;
                default: break;
            }
            return msg;
        }
    }
}
