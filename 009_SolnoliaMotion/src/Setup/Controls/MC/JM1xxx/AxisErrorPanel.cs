/*
 * Extends a base error panel with drive diagnostics for an axis: a separate warnings tab, drive
 * error texts and a device-state check. UpdateBindings creates the data items for drive error
 * number, state flags, warning bit field, device state, cycle time and drive type, then hands over
 * to the base. OnValueChanged sends each changed item to a refresh of the warnings tab, the error
 * list or the error LED, and passes anything else to the base. GetErrorMessages collects special,
 * MC, drive-error and MC messages in that order, and UpdateErrorPanel draws them grouped by type
 * with a color per type.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using static Solnolia.Common.SpecialOptions.Motion;
using DataTypes = Solnolia.Common.DataTypes;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisErrorPanel : MCErrorPanel
    {
        private static readonly DataTypes.IJetResourceManager resMgr = MotionResources.Strings;

        /// <summary>
        /// Text block for the warnings tab; it is shown through an element host and redrawn by
        /// UpdateWarningPanel.
        /// </summary>
        private readonly TextBlock _pnlWarnings;

        private readonly TabPage _tabWarnings;

        /// <summary>
        /// Bound to the same item ID as _driveMessageNo, so a change to that item matches the first
        /// test of the error-number check in OnValueChanged.
        /// </summary>
        private IJetDataItem<int> _driveErrorNo;
        private IJetDataItem<int> _driveWarningFlags;

        private IJetDataItem<int> _driveMessageNo;
        private IJetDataItem<bool> _driveErrorState;
        private IJetDataItem<bool> _driveWarningState;
        private IJetDataItem<bool> _driveMessageState;
        private IJetDataItem<int> _deviceState;

        /// <summary>
        /// Cycle time is bound so that its changes trigger an error refresh, and drive type is read
        /// in GetDriveErrors to resolve error texts.
        /// </summary>
        private IJetDataItem<int> _tmpMcCycleTime;
        private IJetDataItem<string> _tmpDriveType;

        private IContainer components = null;

        /**********************************************************************************************************/

        public AxisErrorPanel()
        {
            InitializeComponent();
            _pnlWarnings = CreateRichTextBox("Warnings");
            // Image index 0 is the one used while the drive warning state is false; OnValueChanged
            // switches it to 2 when the state turns true.
            _tabWarnings = new TabPage(Motion.MotionResources.Strings.GetString(12003)) { ImageIndex = 0 };
            _tabWarnings.Controls.Add(CreateElementHost(_pnlWarnings));

            TabControl.SuspendLayout();
            // Inserting at index 1 places the warnings tab directly after the first existing tab.
            TabControl.TabPages.Insert(1, _tabWarnings);
            TabControl.ResumeLayout();
        }

        /**********************************************************************************************************/
        /**********************************************************************************************************/

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            // OnValueChanged dereferences all of these fields, so they must be created here,
            // before the base binding runs.
            CreateDataItem(setupContext, "DM041201", out _driveErrorNo);
            CreateDataItem(setupContext, "DM041201", out _driveMessageNo);
            CreateDataItem(setupContext, "DM041204.0", out _driveErrorState);
            CreateDataItem(setupContext, "DM041205.0", out _driveWarningState);
            CreateDataItem(setupContext, "DM041206.0", out _driveMessageState);
            CreateDataItem(setupContext, "DM041209", out _driveWarningFlags);
            CreateDataItem(setupContext, "DM030101", out _deviceState);

            CreateDataItem(setupContext, "MC.CycleTime", out _tmpMcCycleTime);
            CreateDataItem(setupContext, "VIRT.Config.Axis.DriveType", out _tmpDriveType);

            base.UpdateBindings(setupContext);
        }

        /**********************************************************************************************************/

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            // Notifications that arrive before binding are ignored, since the item fields may not
            // be created yet.
            if (!IsBound) return;

            string itemId = jetItem.ItemInfo.ID;

            // The checks run in order and the first matching ID wins, so a warning-flag change
            // only redraws the warnings tab.
            if (itemId.Equals(_driveWarningFlags.ItemInfo.ID))
            {
                UpdateWarningPanel();
                return;
            }

            if (itemId.Equals(_driveErrorNo.ItemInfo.ID) || itemId.Equals(_driveMessageNo.ItemInfo.ID))
            {
                UpdateErrors();
                return;
            }

            if (itemId.Equals(_driveWarningState.ItemInfo.ID))
            {
                // The warning state sets the tab icon and also redraws the warnings, because
                // GetDriveWarnings shows nothing while the state is false.
                _tabWarnings.ImageIndex = ((IJetDataItem<bool>)jetItem).Value ? 2 : 0;
                UpdateWarningPanel();
                return;
            }

            if (itemId.Equals(_driveErrorState.ItemInfo.ID))
            {
                // An error-state change only updates the LED; GetErrorLevel raises the level to 2
                // when this flag is set.
                UpdateErrorLed();
                return;
            }

            // The device state feeds GetSpecialMessages, so its changes rebuild the whole error
            // list.
            if (itemId.Equals(_deviceState.ItemInfo.ID) || itemId.Equals(_tmpMcCycleTime.ItemInfo.ID))
            {
                UpdateErrors();
                return;
            }

            base.OnValueChanged(jetItem);
        }

        /**********************************************************************************************************/

        protected override int GetErrorLevel() => Math.Max(_driveErrorState.Value ? 2 : 0, base.GetErrorLevel());

        /// <summary>
        /// The order of the ranges here does not decide display order, because UpdateErrorPanel
        /// regroups the messages by type.
        /// </summary>
        protected override List<MotionMessage> GetErrorMessages()
        {
            var result = new List<MotionMessage>();
            result.AddRange(GetSpecialMessages());
            result.AddRange(GetMCErrors());
            result.AddRange(GetDriveErrors());
            result.AddRange(GetMCMessages());
            return result;
        }

        /**********************************************************************************/

        private IEnumerable<MotionMessage> GetSpecialMessages()
        {
            // Only a connected item is evaluated, so the value of a disconnected device-state item
            // raises no message.
            Predicate<IJetDataItemBase> isOnline = item => item.ConnectionState == JetConnectionState.Connected;

            var result = new List<MotionMessage>();

            // Any connected device state other than 2 adds the initialization failure message; for
            // example 1 adds it and 2 does not.
            if (isOnline(_deviceState) && _deviceState.Value != 2)
            {
                var m = new MotionMessage(MotionMessage.MessageType.DeviceManagerError,
                    Motion.Properties.Resources.DevMgr_Error_DriveInitializationFailed);
                result.Add(m);
            }

            if (Eval.TestDiagnosticsLink)
            {
                var msg = new MotionMessage(MotionMessage.MessageType.DeviceManagerError, "TEST ERROR MESSAGE (to test diagnostics link)");
                result.Add(msg);
            }

            return result;
        }

        /**********************************************************************************/

        protected override void UpdateErrorPanel(List<MotionMessage> msgList)
        {
            // The panel is cleared and rebuilt in a fixed type order with per-type colors; types
            // not listed here, such as DriveWarning, are not shown in this panel.
            PnlProcessErrors.Inlines.Clear();

            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCProcessError).ToList(), MotionMessage.COLOR_ERROR);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.DeviceManagerError).ToList(), Color.Red);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.DriveError).ToList(), Color.Red);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCProcessMessage).ToList(), MotionMessage.COLOR_MESSAGE);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCUserError).ToList(), MotionMessage.COLOR_ERROR);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCUserMessage).ToList(), MotionMessage.COLOR_MESSAGE);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.DriveMessage).ToList(), Color.DarkOrange);
        }

        /// <summary>
        /// Warnings are drawn in their own tab, separate from the process error panel.
        /// </summary>
        private void UpdateWarningPanel()
        {
            _pnlWarnings.Inlines.Clear();
            AppendMessages(_pnlWarnings, GetDriveWarnings(), MotionMessage.COLOR_ERROR);
        }

        /**********************************************************************************/

        private IEnumerable<MotionMessage> GetDriveErrors()
        {
            var result = new List<MotionMessage>();

            int driveErrorNo = _driveErrorNo.Value;
            var driveErrorState = _driveErrorState.Value;

            // Both a nonzero number and a set error state are needed; number 5 with the state
            // false yields no message.
            if (driveErrorNo != 0 && driveErrorState)
            {
                // The drive type string is resolved first because the same error number is looked
                // up per drive type.
                DriveType driveType = DriveType.Get(_tmpDriveType.Value);
                DriveError error = DriveError.GetError(driveType, driveErrorNo);

                var message = string.Format("{0}: {1}\n", resMgr.GetString(63012), error);
                result.Add(new MotionMessage(MotionMessage.MessageType.DriveError, message));
            }
            return result;
        }

        private IEnumerable<MotionMessage> GetDriveWarnings()
        {
            var result = new List<MotionMessage>();

            var driveWarningState = _driveWarningState.Value;
            // The uint & int test below is evaluated as long, so for index 31 a set bit gives
            // 2147483648, which is still greater than zero.
            var errCode = (uint)_driveWarningFlags.Value;

            if (errCode != 0 && driveWarningState)
            {
                // Each set bit gives one warning; flags 0x5 produce two, for bits 0 and 2.
                for (byte index = 0; index < 32; index++)
                {
                    if ((errCode & (1 << index)) <= 0) continue;

                    // Bit 2 looks up "<flags ID>.2"; when no item info exists, the text falls back
                    // to the resource label plus "Bit 2".
                    DataTypes.IJetDataItemInfo warningInfo = DevicePropertyInfo.GetItem($"{_driveWarningFlags.ItemInfo.ID}.{index}");

                    var warningText = (warningInfo == null)
                        ? $"{resMgr.GetString(63013)} Bit {index}"
                        : warningInfo.Name;

                    // The resource label is prefixed again, so in the fallback case it appears
                    // twice in the message.
                    string message = resMgr.GetString(63013) + ": " + warningText;
                    result.Add(new MotionMessage(MotionMessage.MessageType.DriveWarning, message));
                }
            }
            return result;
        }

        /**********************************************************************************/



        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base handles its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Creates the designer container that Dispose releases and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
