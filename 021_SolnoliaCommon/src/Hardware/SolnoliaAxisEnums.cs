namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Kinematics of an MC-Geo group: the value of IAxisGroup.Kinematics modulo 1000 (the
	/// thousands give the axis count, e.g. 2006 = 2-axis Delta).
	/// </summary>
	public enum SolnoliaAxisKinematics
	{
		Cartesian = 1,
		SCARA = 2,
		Delta2D = 6,
		Delta3D = 7,
		SerialPoint6Ax = 8
	}

	/// <summary>
	/// Function of an axis group (IAxisGroup.Function); new MC groups are created as Master.
	/// </summary>
	public enum SolnoliaAxisGroupFunctions
	{
		Master = 1
	}
}
