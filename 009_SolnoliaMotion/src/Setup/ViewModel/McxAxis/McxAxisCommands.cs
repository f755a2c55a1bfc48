/*
 * Builds the enable, disable and clear-errors commands for one axis around a single shared
 * context. That context holds the axis ID, an axis user API on the given connection, and the
 * caller's item provider. Each command class passes the base the axis object class, the context,
 * and its own static sets of operating modes and operating states. Its Execute then makes one
 * user-API call with the context's axis ID and ignores the parameter. The commands are created
 * once in the constructor and exposed as read-only ICommand properties.
 */
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.McxProxy;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Solnolia.Motion.Setup.ViewModel.McxAxis
{
    internal class McxAxisCommands
    {
        /// <summary>
        /// Shared by every command built here, so they all address the same axis and use the same
        /// McxAxisUserApi instance.
        /// </summary>
        private readonly CommandContext _cmdContext;

        internal McxAxisCommands(int axisID, McxConnection mcxConnection, IItemProvider itemProvider)
        {
            // The context must exist before the commands, because each command's constructor takes
            // it.
            _cmdContext = new CommandContext(axisID, mcxConnection, itemProvider);
            CmdEnable = new Enable(_cmdContext);
            CmdDisable = new Disable(_cmdContext);
            CmdClearErrors = new ClearErrors(_cmdContext);
        }

        public ICommand CmdEnable { get; }
        public ICommand CmdDisable { get; }
        public ICommand CmdClearErrors { get; }

        /// <summary>
        /// Handed to the command base as an item provider: item lookups and McxInfo are forwarded
        /// unchanged to the wrapped provider, while AxisID and AxisUserApi are added for the
        /// Execute methods.
        /// </summary>
        private class CommandContext : IItemProvider
        {
            private readonly IItemProvider _itemProvider;

            public CommandContext(int axisID, McxConnection mcxConnection, IItemProvider itemProvider)
            {
                AxisID = axisID;
                // A new McxCommunication is created over the connection for this context alone;
                // the user API is built on it once and reused by every Execute.
                McxCommunication mcxCommunication = new McxCommunication(mcxConnection);
                AxisUserApi = new McxAxisUserApi(mcxCommunication);
                _itemProvider = itemProvider;
            }

            public int AxisID { get; }
            public McxAxisUserApi AxisUserApi { get; }
            public IMcxInfo McxInfo => _itemProvider.McxInfo;

            public V GetUpdateItem<V>(string jetID) where V : IJetDataItemBase
            {
                return _itemProvider.GetUpdateItem<V>(jetID);
            }
        }

        private abstract class AxisCommandBase : McxCommandBase
        {
            /// <summary>
            /// Kept typed as CommandContext so derived Execute methods can reach AxisID and
            /// AxisUserApi directly.
            /// </summary>
            protected readonly CommandContext _cmdContext;

            protected AxisCommandBase(CommandContext cmdContext, HashSet<OperatingMode> opModes, HashSet<OperatingState> opStates)
                :base(MCObjectClass.Axis, cmdContext, opModes, opStates)
            {
                _cmdContext = cmdContext;
            }
        }

        private class Enable : AxisCommandBase
        {
            /// <summary>
            /// Static, so every Enable instance for every axis shares these sets; the state set
            /// holds only Disabled, and the mode set holds Normal and Buffered.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes  = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Buffered };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Disabled };

            public Enable(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.AxisUserApi.PowerEnable(_cmdContext.AxisID);
            }
        }

        private class Disable : AxisCommandBase
        {

            private static readonly HashSet<OperatingMode> opModes  = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Buffered };
            /// <summary>
            /// Lists the enabled states, including EnabledError, plus Suspended; Disabled,
            /// DisabledError and Inactive are absent, unlike in the ClearErrors sets.
            /// </summary>
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled,
                OperatingState.EnabledRunning,
                OperatingState.EnabledError,
                OperatingState.Suspended
            };
            public Disable(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                _cmdContext.AxisUserApi.PowerDisable(_cmdContext.AxisID);
            }


        }

        private class ClearErrors : AxisCommandBase
        {
            /// <summary>
            /// The widest sets here: beyond Enable's and Disable's they add the Inactive and Error
            /// modes and the Inactive and DisabledError states.
            /// </summary>
            private static readonly HashSet<OperatingMode> opModes  = new HashSet<OperatingMode>
            {
                OperatingMode.Inactive,
                OperatingMode.Normal,
                OperatingMode.Buffered,
                OperatingMode.Error
            };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Inactive,
                OperatingState.Enabled,
                OperatingState.EnabledRunning,
                OperatingState.EnabledError,
                OperatingState.Suspended,
                OperatingState.Disabled,
                OperatingState.DisabledError
            };

            public ClearErrors(CommandContext cmdContext) : base(cmdContext, opModes, opStates) { }

            public override void Execute(object parameter)
            {
                // Addresses only this context's axis; each axis gets its own McxAxisCommands and
                // context.
                _cmdContext.AxisUserApi.ClearErrors(_cmdContext.AxisID);
            }
        }

        private class MovePtp : AxisCommandBase
        {
            private readonly IJetNumericDataItem<double> _movePtpTargetPosition;
            private static readonly HashSet<OperatingMode>       opModes = new HashSet<OperatingMode>
            {
                OperatingMode.Normal,
            };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Enabled,
                OperatingState.EnabledRunning,
            };

            public MovePtp(CommandContext cmdContext) :
                base(cmdContext, opModes, opStates)
            {
                _movePtpTargetPosition = cmdContext.GetUpdateItem<IJetNumericDataItem<double>>("MC010502");
            }

            public override void Execute(object parameter)
            {
                int                axisID               = _cmdContext.AxisID;
                bool               AxisIsRotaryModulo   = false;
                AxisPositioningMode axisPositioningMode   = AxisPositioningMode.AbsNormal;
                double             targetPosition       = _movePtpTargetPosition.Value;

                if (AxisIsRotaryModulo)
                {
                    axisPositioningMode = AxisPositioningMode.AbsModuloAuto;

                    double configAxisPosUpper = _cmdContext.AxisUserApi.ReadParameter<double>(axisID, AxisParameter.ConfigAxisPosUpper);
                    double configAxisPosLower = _cmdContext.AxisUserApi.ReadParameter<double>(axisID, AxisParameter.ConfigAxisPosLower);
                    targetPosition            = Math.Min(targetPosition, configAxisPosUpper);
                    targetPosition            = Math.Max(targetPosition, configAxisPosLower);
                }

                AxisMovePtpParam movePtpParam = new AxisMovePtpParam
                                                {
                                                    PositioningMode = axisPositioningMode,
                                                    TargetPosition  = targetPosition,
                                                    Speed           = double.MaxValue,
                                                    Acceleration    = double.MaxValue,
                                                    Deceleration    = double.MaxValue,
                                                    TargetWindow    = double.MaxValue
                                                };

                _cmdContext.AxisUserApi.MovePtp(axisID, movePtpParam);
            }
        }
    }
}
