using Solnolia.Common.General.Converters;

namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Physical hardware module in hardware configuration. Some modules are COM extensions (that are plugged into controllers),
	/// others are controllers too. Thus all controllers are also modules but not VICE VERSA.
	/// </summary>
	public interface IModule
	{
		/// <summary>
		/// Product name, group and code identify the hardware type.
		/// </summary>
		string ProductName { get; }

		uint ModuleGroup { get; }

		/// <summary>
		/// Numeric code of the module.
		/// </summary>
		int ModuleCode { get; }

		string UserName { get; }

		int Uid { get; }

		/// <summary>
		/// OS version kept as a string.
		/// </summary>
		string OsVersion { get; }

		BusType BusType { get; }

		int DeviceId { get; }
	}
}
