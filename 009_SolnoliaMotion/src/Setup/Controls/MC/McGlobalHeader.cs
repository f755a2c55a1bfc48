/*
 * Header bar for motion control setup that keeps its connection indicator and title in step with
 * two data items. UpdateBindings looks up the faulty-object count and version items and attaches
 * one shared handler to both. On a ConnectionState change, the count item's state is copied to the
 * header and the title is rebuilt with the version when it is available.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Common.Jet32;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public class McGlobalHeader : SetupHeaderBase
    {
        /// <summary>
        /// Every command maps to an empty string; the map is shared by all instances and handed to
        /// the base constructor.
        /// </summary>
        private static readonly Dictionary<Command, string> CMD_MAP = new Dictionary<Command, string>();

        static McGlobalHeader()
        {
            CMD_MAP.Add(Command.CmdUpdateConfig, string.Empty);
            CMD_MAP.Add(Command.CmdLoad, string.Empty);
            CMD_MAP.Add(Command.CmdSave, string.Empty);
            CMD_MAP.Add(Command.CmdDownload, string.Empty);
            CMD_MAP.Add(Command.CmdUpload, string.Empty);
            CMD_MAP.Add(Command.CmdShowHelp, string.Empty);
            CMD_MAP.Add(Command.CmdEditSettings, string.Empty);
        }

        public McGlobalHeader() : base(CMD_MAP)
        {
            Title = "Motion Control";
        }

        IJetDataItem<int> _faultyObjects;
        IJetDataItem<string> _mcVersion;

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);
            // The casts throw InvalidCastException if an item does not carry the expected value
            // type.
            _faultyObjects = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem("MC009101");
            _mcVersion = (IJetDataItem<string>)setupDataSource.DataSource.GetDataItem("VIRT.MC.Version");

            PropertyChangedEventHandler propertyChangedEvHandler = (sender, args) =>
            {
                // Only ConnectionState notifications trigger a refresh; other property names are
                // ignored.
                if (Equals(args.PropertyName, "ConnectionState"))
                    UpdateConnectionState();
            };

            _faultyObjects.PropertyChanged += propertyChangedEvHandler;
            _mcVersion.PropertyChanged += propertyChangedEvHandler;
        }

        private void UpdateConnectionState()
        {
            JetConnectionState state = _faultyObjects.ConnectionState;
            SetConnectionState(state);

            string title = "Motion Control";
            // A version value of 2.1 gives "Motion Control v2.1"; when unavailable the title falls
            // back to the plain text.
            if (_mcVersion.IsAvailable)
                title += string.Format(" v{0}", _mcVersion.Value);

            Title = title;
        }
    }
}
