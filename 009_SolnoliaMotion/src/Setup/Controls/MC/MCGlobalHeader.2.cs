/*
 * Builds the header of the motion control setup page. A fixed set of item aliases, each mapped to
 * an empty string, is passed to the base. When bindings are set, two data items are read from the
 * setup data source and watched. A change in either item's connection state refreshes the header's
 * connection state and its title, which gains a version suffix when that item is available.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Controls.Setup;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public class MCGlobalHeader : MotionSetupHeader
    {
        /// <summary>
        /// The map is shared by all instances and filled once, by the static constructor, before
        /// any instance reaches the base constructor.
        /// </summary>
        private static readonly Dictionary<ItemAlias, string> DUMMY_MAP = new Dictionary<ItemAlias, string>();

        private IJetDataItem<Int32> _faultyObjects;

        private IJetDataItem<String> _mcVersion;

        static MCGlobalHeader()
        {
            DUMMY_MAP.Add(ItemAlias.CmdUpdateAxisType, string.Empty);
            DUMMY_MAP.Add(ItemAlias.CmdLoad, string.Empty);
            DUMMY_MAP.Add(ItemAlias.CmdSave, string.Empty);
            DUMMY_MAP.Add(ItemAlias.CmdDownload, string.Empty);
            DUMMY_MAP.Add(ItemAlias.CmdUpload, string.Empty);
            DUMMY_MAP.Add(ItemAlias.CmdShowHelp, string.Empty);
            DUMMY_MAP.Add(ItemAlias.CmdEditSettings, string.Empty);
            DUMMY_MAP.Add(ItemAlias.StatusItemMotion, string.Empty);
            DUMMY_MAP.Add(ItemAlias.StatusItemDrive, string.Empty);
        }

        public MCGlobalHeader() : base(DUMMY_MAP)
        {
            Title = "Motion Control";
        }

        #region implemented abstract members of MotionSetupHeader

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);
            // The callback reads both fields, so connection-state updates start only after this
            // method has run. A data item of another type makes its cast throw.
            _faultyObjects = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem("MC009101");
            _mcVersion = (IJetDataItem<String>)setupDataSource.DataSource.GetDataItem("VIRT.MC.Version");
            // One handler serves both items and ignores every property but ConnectionState.
            PropertyChangedEventHandler callback = (sender, args) =>
            {
                if (args.PropertyName.Equals("ConnectionState"))
                {
                    UpdateConnectionState();
                }
            };
            _faultyObjects.PropertyChanged +=callback;
            _mcVersion.PropertyChanged += callback;
        }

        private void UpdateConnectionState()
        {
            // Only the first item's state sets the header state; the second item affects just the
            // title.
            JetConnectionState mcState = _faultyObjects.ConnectionState;
            SetConnectionState(mcState);
            string suffix = "Motion Control";
            if (_mcVersion.IsAvailable)
            {
                // For example, a Value of 2.1 yields the title "Motion Control v2.1".
                suffix += String.Format(" v{0}", _mcVersion.Value);
            }
            Title = suffix;
        }

        #endregion
    }
}
