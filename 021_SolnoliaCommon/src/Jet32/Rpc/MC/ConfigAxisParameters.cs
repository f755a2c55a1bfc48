/*
 * Defines the sequential, 4-byte-packed parameter blocks that configure an axis: mechanics and
 * limits, homing, kinematics, monitoring and slope. The field order is the wire layout for RPC
 * calls. In register mode it is also the 1-based parameter number each field is written to, so
 * fields must not be reordered. Enum fields go out as their int values. A field set to the
 * wildcard int or double is skipped in register mode.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32.Rpc.MC
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisConfigAxisParam
    {
        /// <summary>
        /// As the first field, this becomes parameter 1 when the struct is written over registers.
        /// </summary>
        public Mode             InvertDirection;

        public double           LinRot;         //UnitLinear = 1
        public double           GearMotor;      //UnitLinear = 1
        public double           GearLoad;       //UnitLinear = 1
        public double           PosUpper;       //UnitLinear = 1
        public double           PosLower;       //UnitLinear = 1
        public double           MaxSpeed;       //UnitLinear = 1
        public double           MaxAcceleration;//UnitLinear = 1
        public double           MaxJerk;        //UnitLinear = 1
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisConfigHomingParam
    {
        //5100
        public ReferencingMode             ReferenceMark;
        /// <summary>
        /// Example of the numbering: ReferenceMark is parameter 1 and SwitchConfig is parameter 2,
        /// with Direction and the two positions following as parameters 3 to 5.
        /// </summary>
        public ReferencingSwitchConfig      SwitchConfig;
        public Direction                Direction;
        public double                   NormalPosition;     //UnitLinear = 1
        public double                   ReferenceOffset;    //UnitLinear = 1
        
        //5101
        public double                   SpeedSwitchSearch;  //UnitLinear = 1
        public double                   SpeedReferenceSearch;//UnitLinear = 1
        public double                   Acceleration;       //UnitLinear = 1

        /// <summary>
        /// The three distance limits come last, as parameters 9 to 11 in register mode.
        /// </summary>
        public double                   MaxDistanceSwitchSearch; //UnitLinear = 1
        public double                   MaxDistanceReferenceSearch; //UnitLinear = 1
        public double                   MaxDistanceSwitch; //UnitLinear = 1
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisConfigKinematicsParam
    {
        public double               Offset;
        public Mode                 InvertDirection;
        public double               Parameter1;
        public double               Parameter2;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisConfigMonitoringParam
    {
        public double                   SwLimitSwitchMax; //UnitLinear = 1
        public double                   SwLimitSwitchMin; //UnitLinear = 1
        /// <summary>
        /// Each of the three limits below is paired with its own ErrorLevel field, which selects
        /// the reaction when that limit is violated.
        /// </summary>
        public double                   TrackingErrorLimit; //except Sinsoidal 

        public ErrorLevel               ConfigHWLimitSwitch;
        public ErrorLevel               ConfigSWLimitSwitch;
        public ErrorLevel               ConfigTrackingError;

        /// <summary>
        /// GantryWindow and its error level come after the three error levels, so they are
        /// parameters 7 and 8.
        /// </summary>
        public double                   GantryWindow; //UnitLinear = 1
        public ErrorLevel               ConfigGantryWindow;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AxisConfigSlopeParam
    {
        public RampCombiType                Type;

        public RampTypeSpeedUnit            SpeedUnit;
        public double                       Speed;          //UnitLinear = 1

        public RampTypeAccelerationUnit     AccelerationUnit;
        public double                       Acceleration;   //UnitLinear = 1
        public double                       Deceleration;   //UnitLinear = 1
    };
}
