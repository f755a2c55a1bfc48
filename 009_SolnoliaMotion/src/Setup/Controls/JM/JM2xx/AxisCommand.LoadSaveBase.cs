/*
 * Shared enabling logic for the load and save commands. It subscribes to five data items:
 * configured mechanism and modulo type, the DR191 and DR192 items, and the operating state. Any
 * change to one of them recomputes two flags and then CanExecute. Offline the command is always
 * enabled. While connected it needs an operating state inside the allowed set and matching axis
 * types. In any other connection state it is disabled.
 */
using System.Windows.Forms;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public abstract partial class AxisCommand
    {
        public abstract class LoadSaveBase : AxisCommand
        {
            /// <summary>
            /// Each item is created through Create, so a change in any of these fields triggers
            /// OnValueChanged.
            /// </summary>
            private readonly IJetDataItem<int> cfgAxisMechanism;
            private readonly IJetDataItem<int> cfgAxisModuloType;

            private readonly IJetDataItem<int> dr191;
            private readonly IJetDataItem<int> dr192;

            private readonly IJetDataItem<int> opState;

            /// <summary>
            /// Allowed operating-state flags. Undefined accepts every state.
            /// </summary>
            private readonly MotionOperatingStates execStates;

            private bool isOnline;

            private bool isValidOpState;
            protected bool axisTypesMatch;

            protected LoadSaveBase(
                IProjectContext projectContext, IAxisSetupDataModel dataModel,
                ISetupDataSource dataSource, IWin32Window window,
                MotionOperatingStates execStates)
                : base(projectContext, dataModel, dataSource, window, false)
            {
                cfgAxisMechanism = Create<int>("VIRT.Config.Axis.Mechanism");
                cfgAxisModuloType = Create<int>("VIRT.Config.Axis.ModuloType");
                dr191 = Create<int>("DR191");
                dr192 = Create<int>("DR192");
                opState = Create<int>("VIRT.Axis.OperatingState");                

                this.execStates = execStates;

                // Called once after every item exists and execStates is assigned, because the
                // handler reads all of them. Without this call the flags keep their defaults until
                // the first change event.
                OnValueChanged(null, null);
            }

            private IJetDataItem<T> Create<T>(string jetID)
            {
                // The cast assumes the data source returns an int-typed item for each of these
                // IDs.
                var item = (IJetDataItem<T>) DataSource.GetDataItem(jetID);
                item.ValueChanged += OnValueChanged;
                return item;
            }


            private void OnValueChanged(object sender, ValueChangedEventArgs args)
            {
                MotionOperatingStates v = (MotionOperatingStates) opState.Value;
                // HasFlag is true when every bit of the current state is also set in execStates.
                // For example, an allowed set of Disabled accepts a current state of Disabled.
                isValidOpState = execStates == MotionOperatingStates.Undefined || execStates.HasFlag(v);
                // Both pairs must be equal. A mismatch in either the mechanism or the modulo type
                // blocks the command while connected.
                axisTypesMatch = (cfgAxisMechanism.Value == dr191.Value) &&
                                 (cfgAxisModuloType.Value == dr192.Value);
                UpdateCanExecute();
            }


            protected override void UpdateCanExecute()
            {
                // Replaces the base rule, which only blocks while connecting. Connecting and any
                // unlisted state fall to the default branch and disable the command.
                switch (ConnectionState)
                {
                    case JetConnectionState.Offline:
                        CanExecute = true;
                        break;
                    case JetConnectionState.Connected:
                        CanExecute = isValidOpState && axisTypesMatch;
                        break;
                    case JetConnectionState.Connecting:
                    default:
                        CanExecute = false;
                        break;
                }
            }
        }
    }
}
