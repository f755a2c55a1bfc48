/*
 * Defines the halt mode and the sequential, 4-byte-packed parameter blocks for halt,
 * point-to-point, velocity and new speed or ramp moves. Over RPC, each block is sent as a whole
 * struct. Over register access, MCCommunication writes the fields one by one, numbering them from
 * 1 in the order reflection returns them. Setting a field to the wildcard value leaves that
 * parameter untouched.
 */
using System.Runtime.InteropServices;


namespace Solnolia.Common.Jet32.Rpc.MC
{
    public enum AxisHaltMode
    {
        Normal                      = 1,
        AtActualPosition            = 2
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisMoveHaltParam
    {
        /// <summary>
        /// The enum is written as its int value, so Normal sends 1 and AtActualPosition sends 2.
        /// </summary>
        public AxisHaltMode           HaltMode;
        public double                 Deceleration;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisMovePtpParam
    {
        /// <summary>
        /// Example: over register access, PositioningMode becomes parameter 1, TargetPosition
        /// parameter 2, and so on through TargetWindow as parameter 6. Reordering these fields
        /// changes which parameter each value lands in.
        /// </summary>
        public AxisPositioningMode      PositioningMode;

        public double                 TargetPosition;   //UnitLinear = 1
        public double                 Speed;            //UnitLinear = 1
        public double                 Acceleration;     //UnitLinear = 1
        public double                 Deceleration;     //UnitLinear = 1
        public double                 TargetWindow;     //UnitLinear = 1
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisMoveVelocityParam
    {
        /// <summary>
        /// Written as the enum's int value. Like the doubles after it, it can be skipped by setting
        /// it to the wildcard value.
        /// </summary>
        public Direction              Direction;
        public double                 TargetSpeed;    //UnitLinear = 1
        public double                 Acceleration;   //UnitLinear = 1
        public double                 Deceleration;   //UnitLinear = 1
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisNewAccelerationParam
    {
        public double      Acceleration;   //UnitLinear = 1.0
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisNewDecelerationParam
    {
        public double      Deceleration;   //UnitLinear = 1.0
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisNewSpeedParam
    {
        public double    Speed;          //UnitLinear = 1.0
    };
}
