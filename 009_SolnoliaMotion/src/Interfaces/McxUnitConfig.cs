/*
 * A rotary flag plus a Units struct of unit codes and dimensions.
 */
namespace Solnolia.Motion.Interfaces
{
    public interface IMcxUnitConfig
    {
        bool IsRotatory { get; }

        /// <summary>
        /// Units is a struct returned by a property: each read gives a copy, so assigning a field
        /// through it does not compile.
        /// </summary>
        Units Units{ get; }
        
    }

    public struct Units
    {
        public int Position;
        public int Speed;
        public int Acceleration;
        public int Jerk;
        public AccelerationDimension AccelerationDimension;
        public SpeedDimension SpeedDimension;
    }

    public enum SpeedDimension
    {
        UserDefined = 0x0001,
        Percentaged = 0x0002,
    }
}
