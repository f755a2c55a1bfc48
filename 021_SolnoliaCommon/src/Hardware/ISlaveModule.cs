namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Describes a bus slave and its relation to a JX3 controller.
	/// </summary>
	public interface ISlaveModule : IBusSlave, System.IComparable<ISlaveModule>
	{
		/// <summary>
		/// 0 for iMC-8 independent slaves, 0, ..., 7 for all others.
		/// </summary>
		int SlaveNo { get; }
	}
}
