/*
 * Two axis mechanisms, numbered from one, so zero names neither.
 */
namespace Solnolia.Motion.Interfaces
{
	public enum AxisMechanism { Linear = 1, Rotatory = 2 };
}
