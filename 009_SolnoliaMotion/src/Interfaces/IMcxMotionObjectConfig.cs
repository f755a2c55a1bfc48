/*
 * Adds an MCObjectClass to the ID, name and change notification every config object carries.
 */
using Solnolia.Motion.McxProxy;

namespace Solnolia.Motion.Interfaces
{
    public interface IMcxMotionObjectConfig : IMcxObjectConfig
    {
        MCObjectClass McxClass { get; }
    }
}
