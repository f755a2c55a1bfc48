namespace Solnolia.Motion.Interfaces
{
	/// <summary>
	/// Enum to specify the datatype DriveModuloPosition
	/// </summary>
	public enum AxisModuloType
	{
		/// <summary>
		/// No modulo axis type.
		/// </summary>
		None = 0,

		/// <summary>
		/// Modulo type for bi-directional operating axis.
		/// </summary>
		BiDirectional = 1,

		/// <summary>
		/// Modulo type for uni-directional positive operating axis.
		/// </summary>
		UniDirectionalPos = 2,

		/// <summary>
		/// Modulo type for uni-directional negative operating axis.
		/// </summary>
		UniDirectionalNeg = 3,
	}
}
