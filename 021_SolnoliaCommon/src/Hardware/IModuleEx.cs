namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Additional properties for modules (e.g., MC controller)
	/// </summary>
	public interface IModuleEx : IModule
	{
		/// <summary>
		/// Tells whether the module is also a bus node with a station address.
		/// </summary>
		bool IsBusNode { get; }
		int StationAddress { get; }
	}
}
