namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Port of an EtherCAT sub-device (e.g. switch box)
	/// </summary>
	public interface IPort
	{
		/// <summary>
		/// Port type
		/// </summary>
		string Type { get; }

		/// <summary>
		/// Port label
		/// </summary>
		string Label { get; }
	}
}
