using Solnolia.Common.DataTypes; 

namespace Solnolia.Motion.Data 
{ 
    /// <summary> 
    /// This interface represents a [motor]. 
    /// </summary> 
    public interface IMotor : IJetEnumOption 
    { 
        /// <summary> 
        /// The rated current of the [motor]. 
        /// </summary> 
        double RatedCurrent { get; } 

        /// <summary> 
        /// The peak current of the [motor]. 
        /// </summary> 
        double PeakCurrent { get; } 

        /// <summary> 
        /// The maximum speed of the [motor]. 
        /// </summary> 
        double MaxSpeed { get; } 

        /// <summary> 
        /// The inductance of the [motor]. 
        /// </summary> 
        double Inductance { get; } 

        /// <summary> 
        /// The resistance of the [motor]. 
        /// </summary> 
        double Resistance { get; } 

        /// <summary> 
        /// The voltage constant of the [motor], if available. 
        /// </summary> 
        double VoltageConstant { get; } 

        /// <summary> 
        /// The torque constant of the [motor], if available. 
        /// </summary> 
        double TorqueConstant { get; } 

        /// <summary> 
        /// The commutation offset of the [motor]. 
        /// </summary> 
        double CommutationOffset { get; } 

        /// <summary> 
        /// The pole pair count of the [motor]. The pole pair count is a constant inherent from 
        /// the construction of the brushless servomotor and generally presented in combination with  
        /// the motor type on the type plate. 
        /// </summary> 
        int PolePairCount { get; } 

        /// <summary> 
        /// The DC link Voltage of the [motor]. 
        /// </summary> 
        int DCLinkVoltage { get; } 

        /// <summary> 
        /// The moment of inertia of the [motor]. 
        /// </summary> 
        double MomentOfInertia { get; } 

        /// <summary> 
        /// The thermal time constant of the [motor]. 
        /// </summary> 
        double ThermalTimeConstant { get; } 

        /// <summary> 
        /// The alternative maximum speed of the [motor]. 
        /// </summary> 
        double MaxSpeedAlt { get; } 

        /// <summary> 
        /// The alternative rated current of the [motor]. 
        /// </summary> 
        double RatedCurrentAlt { get; } 

        /// <summary> 
        /// The alternative peak current of the [motor]. 
        /// </summary> 
        double PeakCurrentAlt { get; } 

        /// <summary> 
        /// The motor has an alternative settings. 
        /// </summary> 
        bool HasAlternativeSettings { get; } 
    } 
} 
