/*
 * Defines the sequential, 4-byte-packed blocks that set an axis's reaction options and its linear
 * and rotary units. Each field maps to one parameter of the function, in declaration order.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32.Rpc.MC
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisDefineOptionsParam
    {
        public ReactionEnable            ReactionEnable;
        public ReactionDisable           ReactionDisable;
        /// <summary>
        /// This is an int while its neighbours are enums. Register mode writes both kinds as Int32,
        /// so it is still skipped when it holds the wildcard int.
        /// </summary>
        public int                       ReactionStart;
        public ReactionStopSuspend       ReactionStopSuspend;
        public ReactionErrorDisable      ReactionErrorDisable;
        public ReactionErrorStopSuspend  ReactionErrorStopSuspend;
        public ReactionUserInactive      ReactionUserInactive;
        public ReactionAbsoluteModuloAutomatic    ReactionAbsModuloAuto;
        public ReactionStopRamp                   ReactionStopRamp;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisDefineUnitsParam
    {
        /// <summary>
        /// The first four fields are the linear units and the last four the rotary ones. Each is
        /// written as its enum's int value.
        /// </summary>
        public LinearPositionUnit            LinearPositionUnit;
        public LinearSpeedUnit               LinearSpeedUnit;
        public LinearAccelerationUnit        LinearAccelerationUnit;
        public LinearJerkUnit                LinearJerkUnit;
        public RotatoryPositionUnit          RotatoryPositionUnit;
        public RotatorySpeedUnit             RotatorySpeedUnit;
        public RotatoryAccelerationUnit      RotatoryAccelerationUnit;
        public RotatoryJerkUnit              RotatoryJerkUnit;
    };
}
