using System.Collections.Generic;

namespace Solnolia.Motion.DataTypes
{
	/// <summary>
	/// Provides access to an enum.
	/// </summary>
	public interface IJetEnumItem
	{
		/// <summary>
		/// The ID of the enum item.
		/// </summary>
		string ID { get; }

		/// <summary>
		/// The name of the enum item.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// An enumeration of all options.
		/// </summary>
		IEnumerable<IJetEnumOption> Options { get; }

		/// <summary>
		/// Returns the option with the given id.
		/// </summary>
		/// <param name="id">The id to get the option for.</param>
		IJetEnumOption GetOption(string id);

		/// <summary>
		/// Returns the option with the given value.
		/// </summary>
		/// <param name="value">Value to get the option for.</param>
		IJetEnumOption GetOption(int value);

	}
}
