/*
 * Gives an item's default, bounds and format as strings, plus an enum.
 */
namespace Solnolia.Motion.DataTypes
{
	public interface IValueInfo
	{
		string DefaultValue { get; }

		string MinValue { get; }

		string MaxValue { get; }

		string Format { get; }

		IJetEnumItem EnumItem { get; }
	}
}
