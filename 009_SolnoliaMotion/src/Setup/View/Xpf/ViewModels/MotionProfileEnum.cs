/*
 * Kind of motion profile; Unknown is zero, which is the default value.
 */
namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    public enum MotionProfileEnum
    {
        Unknown,
        Kinematics,
        Techno
    }
}
