using System.Collections.Generic;

namespace Solnolia.Motion.DataTypes
{
	/// <summary>
	/// Interface to define an abstraction of a data item in a list control.
	/// </summary>
	public interface IJetDataItemInfo
	{
		/// <summary>
		/// The id of the item.
		/// </summary>
		string ID { get; }

		/// <summary>
		/// The type of the item.
		/// </summary>
		string Type { get; }

		/// <summary>
		/// The unit of the items value.
		/// </summary>
		string Unit { get; }

		/// <summary>
		/// The name of the item.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// The symbolic name of the item.
		/// </summary>
		string SymbolicName { get; }

		/// <summary>
		/// Defines if the item is constantly read only.
		/// </summary>
		bool IsReadOnly { get; }

		/// <summary>
		/// Defines if the item can produce osci values.
		/// </summary>
		bool Osci { get; }

		/// <summary>
		/// Items with no group give an empty string here.
		/// </summary>
		string Group { get; }

		/// <summary>
		/// The value information about an item.
		/// </summary>
		IValueInfo ValueInfo { get; }

		/// <summary>
		/// IDs of the items this one depends on. The list may be empty but is never null in the
		/// shown implementations.
		/// </summary>
		IEnumerable<string> DependentUpon { get; }

		/// <summary>
		/// Empty for items that have no bits.
		/// </summary>
		IEnumerable<IJetBitItemInfo> BitItemInfos { get; }
	}
}
