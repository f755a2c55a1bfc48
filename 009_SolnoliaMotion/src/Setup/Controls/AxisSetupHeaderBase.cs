/*
 * Header for axis setup pages that connects the shared setup header to the command names and
 * status item IDs of one axis category. Static tables map each of the four supported categories to
 * a command map, which goes to the base class, and to an item map. UpdateBindings reads two status
 * items from the item map and recomputes the header's connection state whenever either one reports
 * a ConnectionState change. If a special option is set, it also builds a context menu from two
 * commands fetched in the same call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Motion.Setup.ViewModel;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
   public class AxisSetupHeaderBase : SetupHeaderBase
   {
      protected enum ItemAlias
      {
         StatusItemMotion = 1,
         StatusItemDrive
      }

      /// <summary>
      /// The command name tables differ only in the first three entries (update config, load and
      /// save), which use MC-prefixed names for motion-control axes.
      /// </summary>
      private static readonly Dictionary<Command, string> CMD_MAP_JM_AXIS = new Dictionary<Command, string>();
      private static readonly Dictionary<Command, string> CMD_MAP_MC_AXIS = new Dictionary<Command, string>();
      private static readonly Dictionary<Command, string> CMD_MAP_MC_JM1xxx = new Dictionary<Command, string>();

      private static readonly Dictionary<ItemAlias, string> ITEM_MAP_JM_AXIS = new Dictionary<ItemAlias, string>();
      private static readonly Dictionary<ItemAlias, string> ITEM_MAP_MC_AXIS = new Dictionary<ItemAlias, string>();
      private static readonly Dictionary<ItemAlias, string> ITEM_MAP_MC_JM1xxx = new Dictionary<ItemAlias, string>();

      /// <summary>
      /// MC_JM3xxx reuses the MC_JM1xxx tables. Only the four registered categories may reach the
      /// constructor, because the Dictionary indexer throws KeyNotFoundException for any other key.
      /// </summary>
      private static readonly Dictionary<AxisCategory, Dictionary<Command, string>> CMD_MAPS = new Dictionary<AxisCategory, Dictionary<Command, string>>();
      private static readonly Dictionary<AxisCategory, Dictionary<ItemAlias, string>> ITEM_MAPS = new Dictionary<AxisCategory, Dictionary<ItemAlias, string>>();

      static AxisSetupHeaderBase()
      {
         CMD_MAP_JM_AXIS.Add(Command.CmdUpdateConfig, "UpdateConfig");
         CMD_MAP_JM_AXIS.Add(Command.CmdLoad, "LoadParameterFile");
         CMD_MAP_JM_AXIS.Add(Command.CmdSave, "SaveParameterFile");
         CMD_MAP_JM_AXIS.Add(Command.CmdDownload, "DownloadParameterFile");
         CMD_MAP_JM_AXIS.Add(Command.CmdUpload, "UploadParameterFile");
         CMD_MAP_JM_AXIS.Add(Command.CmdShowHelp, "ShowHelp");
         CMD_MAP_JM_AXIS.Add(Command.CmdEditSettings, "EditSettings");

         // Both aliases point to the same ID here, so for JM2xx axes the motion and drive status
         // read the same item.
         ITEM_MAP_JM_AXIS.Add(ItemAlias.StatusItemMotion, "DR100");
         ITEM_MAP_JM_AXIS.Add(ItemAlias.StatusItemDrive, "DR100");

         CMD_MAP_MC_AXIS.Add(Command.CmdUpdateConfig, "MCUpdateConfig");
         CMD_MAP_MC_AXIS.Add(Command.CmdLoad, "MCLoadParameterFile");
         CMD_MAP_MC_AXIS.Add(Command.CmdSave, "MCSaveParameterFile");
         CMD_MAP_MC_AXIS.Add(Command.CmdDownload, "DownloadParameterFile");
         CMD_MAP_MC_AXIS.Add(Command.CmdUpload, "UploadParameterFile");
         CMD_MAP_MC_AXIS.Add(Command.CmdShowHelp, "ShowHelp");
         CMD_MAP_MC_AXIS.Add(Command.CmdEditSettings, "EditSettings");

         ITEM_MAP_MC_AXIS.Add(ItemAlias.StatusItemMotion, "MC010001");
         ITEM_MAP_MC_AXIS.Add(ItemAlias.StatusItemDrive, "DR100");

         CMD_MAP_MC_JM1xxx.Add(Command.CmdUpdateConfig, "MCUpdateConfig");
         CMD_MAP_MC_JM1xxx.Add(Command.CmdLoad, "MCLoadParameterFile");
         CMD_MAP_MC_JM1xxx.Add(Command.CmdSave, "MCSaveParameterFile");
         CMD_MAP_MC_JM1xxx.Add(Command.CmdDownload, "DownloadParameterFile");
         CMD_MAP_MC_JM1xxx.Add(Command.CmdUpload, "UploadParameterFile");
         CMD_MAP_MC_JM1xxx.Add(Command.CmdShowHelp, "ShowHelp");
         CMD_MAP_MC_JM1xxx.Add(Command.CmdEditSettings, "EditSettings");

         // This differs from the MC_JM2xx item map only in the drive status ID.
         ITEM_MAP_MC_JM1xxx.Add(ItemAlias.StatusItemMotion, "MC010001");
         ITEM_MAP_MC_JM1xxx.Add(ItemAlias.StatusItemDrive, "DM030101");

         CMD_MAPS.Add(AxisCategory.JM2xx, CMD_MAP_JM_AXIS);
         CMD_MAPS.Add(AxisCategory.MC_JM2xx, CMD_MAP_MC_AXIS);
         CMD_MAPS.Add(AxisCategory.MC_JM1xxx, CMD_MAP_MC_JM1xxx);
         CMD_MAPS.Add(AxisCategory.MC_JM3xxx, CMD_MAP_MC_JM1xxx);

         ITEM_MAPS.Add(AxisCategory.JM2xx, ITEM_MAP_JM_AXIS);
         ITEM_MAPS.Add(AxisCategory.MC_JM2xx, ITEM_MAP_MC_AXIS);
         ITEM_MAPS.Add(AxisCategory.MC_JM1xxx, ITEM_MAP_MC_JM1xxx);
         ITEM_MAPS.Add(AxisCategory.MC_JM3xxx, ITEM_MAP_MC_JM1xxx);
      }

      private readonly IDictionary<ItemAlias, string> _itemMap;

      private IJetDataItem<int> _statusItemMotion;
      private IJetDataItem<int> _statusItemDrive;

      private ISetupCommand _cmdCopyAsStx;
      private ISetupCommand _cmdResetToDefaultValues;

      /// <summary>
      /// Only for deserialization purposes
      /// </summary>
      public AxisSetupHeaderBase() : this(AxisCategory.JM2xx)
      {
      }

      /// <summary>
      /// The base class receives the command table, and this class keeps the item table for
      /// UpdateBindings.
      /// </summary>
      protected AxisSetupHeaderBase(AxisCategory axisCategory) : base(CMD_MAPS[axisCategory])
      {
         _itemMap = ITEM_MAPS[axisCategory];
      }

      /// <summary>
      /// Base bindings run first, then the commands and status items are fetched. The casts require
      /// both items to be IJetDataItem&lt;int&gt;. The one handler ignores every property except
      /// ConnectionState, so other value updates do not touch the header.
      /// </summary>
      public override void UpdateBindings(ISetupControlContext setupDataSource)
      {
         base.UpdateBindings(setupDataSource);
         _cmdCopyAsStx = setupDataSource.GetCommand(SetupCommands.CmdCopyAsStxCode);
         _cmdResetToDefaultValues = setupDataSource.GetCommand(SetupCommands.CmdResetToDefaultValues);

         _statusItemMotion = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem(_itemMap[ItemAlias.StatusItemMotion]);
         _statusItemDrive = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem(_itemMap[ItemAlias.StatusItemDrive]);

         PropertyChangedEventHandler handler = (sender, args) =>
         {
            if (Equals(args.PropertyName, "ConnectionState"))
            {
               UpdateConnectionState();
            }
         };
         _statusItemMotion.PropertyChanged += handler;
         _statusItemDrive.PropertyChanged += handler;

         if (SpecialOptions.Motion.Eval.TestMotionSetupContextMenuSTX)
            InitContextMenu();
      }

      /// <summary>HINT: From now on (JVM >= 1.51 & JM(2)xx==>SR02u or JM(X) & JM1xxx+JM3xxx==>SR18n) use checkboth to check both NoDrive (motion ConnectionState = 1) and Drive (motion ConnectionState = 0) configurations.
      /// </summary>
      private void UpdateConnectionState()
      {
         // For JM2xx the motion item is DR100, so isControllerDrive is true and both items count.
         // For MC categories the motion item is MC010001; a value of 1 brings in the drive item,
         // and any other value makes the device state copy the control state, so only the motion
         // item matters. The result is Connected only if both states are Connected, Relaxed only
         // if both are Relaxed, and Checking for any mix such as Connected with Relaxed.
         bool isControllerDrive = _statusItemMotion.ItemInfo.ID != "MC010001" || _statusItemMotion.Value == 1;  // is DR100 for JC200+ (now always 1) / ether-mc onboard control
         JetConnectionState connectionStateControl = _statusItemMotion.ConnectionState; // DR100 for JC200+ / ether-mc onboard control (MC010001 .. does not exist for ether-mc motion control modules!)
         JetConnectionState connectionStateDevice = isControllerDrive ? _statusItemDrive.ConnectionState : connectionStateControl;  // DR100 for JC200+ in or ether-mc onboard  / DM030101 for external motion control modules
         if (connectionStateControl == JetConnectionState.Connected && connectionStateDevice == JetConnectionState.Connected)
            SetConnectionState(JetConnectionState.Connected);
         else if (connectionStateControl == JetConnectionState.Relaxed && connectionStateDevice == JetConnectionState.Relaxed)
            SetConnectionState(JetConnectionState.Relaxed);
         else
            SetConnectionState(JetConnectionState.Checking);
      }


      /// <summary>
      /// This relies on UpdateBindings having already fetched both commands, since it reads their
      /// Name for the item text and runs Execute on click. The strip is disposed together with this
      /// control through the Disposed event.
      /// </summary>
      private void InitContextMenu()
      {
         EventHandler evCopyAsStx = (sender, args) => { _cmdCopyAsStx.Execute(); };
         EventHandler evResetToDefaultValue = (sender, args) => { _cmdResetToDefaultValues.Execute(); };

         ToolStripMenuItem menuItemCopyAsStx = new ToolStripMenuItem(_cmdCopyAsStx.Name, null, evCopyAsStx);
         ToolStripMenuItem menuItemResetToDefaultValues = new ToolStripMenuItem(_cmdResetToDefaultValues.Name, null, evResetToDefaultValue);

         ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
         contextMenuStrip.Items.Add(menuItemCopyAsStx);
         contextMenuStrip.Items.Add(menuItemResetToDefaultValues);

         Disposed += (a, b) =>
            {
               contextMenuStrip.Dispose();
            };
         SetGlobalContextMenu(contextMenuStrip);
      }
   }
}
