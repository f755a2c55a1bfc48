/*
 * Three acceleration dimensions, numbered from one, so zero names none.
 */
namespace Solnolia.Motion.Interfaces
{
	public enum AccelerationDimension
	{
		UserDefined = 1,
		Percentaged = 2,
		MilliSeconds = 3,
	}
}
