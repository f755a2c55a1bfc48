using Solnolia.Controls;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.Collections.Generic;

namespace Solnolia.Motion.Setup.Controls.BNEC
{
    /// <summary>
    /// Header bar for BNEC modules; it maps the menu commands it offers and mirrors the device's
    /// connection state into the header.
    /// </summary>
    public class BnecSetupHeader: SetupHeaderBase
    {
        #region Constants
        /// <summary>
        /// JeDeviceType Index:2 Subindex:0
        /// </summary>
        private const string ItemDeviceType = "CO100000";
        #endregion
        #region Members

        private IJetDataItem<int> _itemModuleType;

        #endregion

        /// <summary>
        /// The key is the id of the button displayed in the menu bar.
        /// The value this is the jet_id for the corresponding data item.
        /// </summary>
        private static readonly Dictionary<Command, string> BNEC_MAP;

        /// <summary>
        /// Every command maps to an empty jet_id, so the header shows these buttons without binding
        /// them to a specific data item.
        /// </summary>
        static BnecSetupHeader()
        {
            // Dictionary.Add throws on a duplicate key, so each command may appear only once here.
            BNEC_MAP = new Dictionary<Command, string>();
            BNEC_MAP.Add(Command.CmdUpdateConfig, string.Empty);
            BNEC_MAP.Add(Command.CmdLoad, string.Empty);
            BNEC_MAP.Add(Command.CmdSave, string.Empty);
            BNEC_MAP.Add(Command.CmdDownload, string.Empty);
            BNEC_MAP.Add(Command.CmdUpload, string.Empty);
            BNEC_MAP.Add(Command.CmdShowHelp, string.Empty);
            BNEC_MAP.Add(Command.CmdEditSettings, string.Empty);
       }

        public BnecSetupHeader()
            : base(BNEC_MAP)
        {
        }

        /// <summary>
        /// The cast to IJetDataItem&lt;int&gt; throws if the data source returns another item type
        /// for ItemDeviceType.
        /// </summary>
        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            // The base bindings are set up before the device type item is fetched and observed.
            base.UpdateBindings(setupDataSource);
            // Get the JeDeviceType Index:2 Subindex:0.
            _itemModuleType = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem(ItemDeviceType);
            // If the communication to the device fails, the connection
            //state property is changed to disconnected.
            _itemModuleType.PropertyChanged += (sender, args) =>
            {
                // Check if the connection state is changed on the device.
                if (Equals(args.PropertyName, "ConnectionState"))
                {
                    // The state is read from the item rather than from the event arguments, which
                    // carry only the property name.
                    var state = _itemModuleType.ConnectionState;
                    // Update the connection state the header uses...
                    SetConnectionState(state);
                }
            };
        }
    }
}
