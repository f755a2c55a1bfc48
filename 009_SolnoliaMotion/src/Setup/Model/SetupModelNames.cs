// Names the JM2xx setup data model uses: the keys of its MotionResources strings (prefix "Motion_"),
// the error options of the axis error item and the motor ids of "no motor" and of the virtual motor.
namespace Solnolia.Motion.Setup.Model
{
    internal static class Suid
    {
        public const string MotorInfo = nameof(MotorInfo);
        public const string TravelRange = nameof(TravelRange);
        public const string RotaryResolution = nameof(RotaryResolution);
    }

    internal enum AxisErrorType
    {
        NoError,
        Yellow,
        Red
    }

    public enum MotorType
    {
        None = 0,
        Virtual = 500
    }
}
