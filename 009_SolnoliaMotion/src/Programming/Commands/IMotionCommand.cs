/*
 * Contract for a motion command that renders itself as motion API text.
 */
namespace Solnolia.Motion.Programming.Commands
{
    public interface IMotionCommand
    {
        string ToMotionAPI();
    }
}
