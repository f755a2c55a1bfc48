/*
 * Extends the MC error panel with drive diagnostics. It binds five drive items: two 32-bit error
 * flag words, a warning flag word, and an error and a warning state flag. Each set bit becomes a
 * message looked up in the string resources. Warnings appear on an extra tab inserted at index 1,
 * and drive errors join the MC messages in the shared error panel. UpdateBindings must run before
 * any value change is handled, because OnValueChanged reads every item field and is guarded only
 * by IsBound.
 */
using Solnolia.Common;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public class MCAxisErrorPanel : MCErrorPanel
    {
        private static readonly IJetResourceManager resMgr = MotionResources.Strings;

        /// <summary>
        /// This is a WPF TextBlock, so it appears in the WinForms tab only through an element host.
        /// </summary>
        private readonly System.Windows.Controls.TextBlock _pnlWarnings;
        private readonly TabPage _tabWarnings;

        private IJetDataItem<int> _driveErrorFlags1;
        private IJetDataItem<int> _driveErrorFlags2;
        private IJetDataItem<int> _driveWarningFlags;
        private IJetDataItem<bool> _driveErrorState;
        private IJetDataItem<bool> _driveWarningState;

        public MCAxisErrorPanel()
        {
            InitializeComponent();

            _pnlWarnings = CreateRichTextBox("Warnings");
            _tabWarnings = new TabPage(MotionResources.Strings.GetString(12003))
            {
                ImageIndex = 0   // no messages
            };
            _tabWarnings.Controls.Add(CreateElementHost(_pnlWarnings));

            TabControl.SuspendLayout();
            // The warnings tab goes in at index 1, after the first existing tab page.
            TabControl.TabPages.Insert(1, _tabWarnings);
            TabControl.ResumeLayout();
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            // The drive items are created before the base binds its own items, so these fields are
            // set before any later change notification reads them.
            this.CreateDataItem(setupContext, "DR581", out _driveWarningFlags);
            this.CreateDataItem(setupContext, "DR585", out _driveErrorFlags1);
            this.CreateDataItem(setupContext, "DR586", out _driveErrorFlags2);
            this.CreateDataItem(setupContext, "DR100.19", out _driveErrorState);
            this.CreateDataItem(setupContext, "DR100.20", out _driveWarningState);

            base.UpdateBindings(setupContext);
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            // Changes are ignored while the panel is unbound.
            if (!IsBound) return;
            var id = jetItem.ItemInfo.ID;

            // Each branch returns, so an item is handled once and the base sees only IDs not
            // matched here.
            if (id.Equals(_driveWarningFlags.ItemInfo.ID))
            {
                UpdateWarningPanel();
                return;
            }

            if (id.Equals(_driveErrorFlags1.ItemInfo.ID) || id.Equals(_driveErrorFlags2.ItemInfo.ID))
            {
                UpdateErrors();
                return;
            }

            if (id.Equals(_driveWarningState.ItemInfo.ID))
            {
                // Index 2 marks active warnings and index 0 means no messages.
                _tabWarnings.ImageIndex = _driveWarningState.Value ? 2 : 0;
                return;
            }

            if (id.Equals(_driveErrorState.ItemInfo.ID))
            {
                UpdateErrorLed();
                return;
            }

            base.OnValueChanged(jetItem);
        }

        protected override int GetErrorLevel()
        {
            // The drive error state counts as level 2 and the higher level wins. With the flag set
            // and a base level of 1 the result is 2, and with the flag clear it is 1.
            return Math.Max(_driveErrorState.Value ? 2 : 0, base.GetErrorLevel());
        }

        protected override List<MotionMessage> GetErrorMessages()
        {
            var msgList = new List<MotionMessage>();
            msgList.AddRange(GetMCErrors());
            msgList.AddRange(GetDriveErrors());
            msgList.AddRange(GetMCMessages());
            return msgList;
        }

        /// <summary>
        /// Messages are grouped by type in a fixed order whatever their order in the list. Drive
        /// errors are drawn in red, and types not listed here, such as DriveWarning, are not shown
        /// in this panel.
        /// </summary>
        protected override void UpdateErrorPanel(List<MotionMessage> msgList)
        {
            PnlProcessErrors.Inlines.Clear();
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCProcessError).ToList(), MotionMessage.COLOR_ERROR);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.DriveError).ToList(), Color.Red);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCProcessMessage).ToList(), MotionMessage.COLOR_MESSAGE);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCUserError).ToList(), MotionMessage.COLOR_ERROR);
            AppendMessages(PnlProcessErrors, msgList.Where(m => m.Type == MotionMessage.MessageType.MCUserMessage).ToList(), MotionMessage.COLOR_MESSAGE);
        }

        #region [DRIVE]

        private void UpdateWarningPanel()
        {
            _pnlWarnings.Inlines.Clear();
            // Warnings use the error colour and are rebuilt from the flag word on every change.
            AppendMessages(_pnlWarnings, GetDriveWarnings(), MotionMessage.COLOR_ERROR);
        }

        private IEnumerable<MotionMessage> GetDriveErrors()
        {
            var msgList = new List<MotionMessage>();
            // Bit i of the first word maps to resource 60000 + i and bit i of the second to 60032
            // + i, so the two words cover 64 consecutive IDs. For example, bit 3 of the second
            // word reads resource 60035.
            for (int i = 0; i < 32; i++)
            {
                if (NumberUtilities.IsBitSet(_driveErrorFlags1.Value, i))
                {
                    // Each line starts with the shared resource 63012 as a prefix and ends with a
                    // newline.
                    var primaryMessage = $"{resMgr.GetString(63012)}: {resMgr.GetString(60000 + i)}\n";
                    msgList.Add(new MotionMessage(MotionMessage.MessageType.DriveError, primaryMessage));
                }
            }
            for (int i = 0; i < 32; i++)
            {
                if (NumberUtilities.IsBitSet(_driveErrorFlags2.Value, i))
                {
                    var primaryMessage = $"{resMgr.GetString(63012)}: {resMgr.GetString(60032 + i)}\n";
                    msgList.Add(new MotionMessage(MotionMessage.MessageType.DriveError, primaryMessage));
                }
            }
            return msgList;
        }

        private IEnumerable<MotionMessage> GetDriveWarnings()
        {
            var msgList = new List<MotionMessage>();
            for (int i = 0; i < 32; i++)
            {
                if (NumberUtilities.IsBitSet(_driveWarningFlags.Value, i))
                {
                    var shortInfo = resMgr.GetString(62000 + i);
                    // The bit index follows as W plus two digits, so bit 5 gives "(W05)".
                    var primaryMessage = $"{shortInfo} (W{i:00})\n";
                    msgList.Add(new MotionMessage(MotionMessage.MessageType.DriveWarning, primaryMessage));
                }
            }
            return msgList;
        }

        #endregion [DRIVE]

        #region " Component Designer generated code "

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // As on the other pages, the container is freed only when disposing is true, and
            // base.Dispose always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // NOTE: Required by the Windows Component Designer
        // It can be modified using the Windows Component Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
