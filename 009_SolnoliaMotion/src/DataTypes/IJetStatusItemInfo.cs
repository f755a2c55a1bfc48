/*
 * Derived data item description bound to one enum option.
 */
namespace Solnolia.Motion.DataTypes
{
	public interface IJetStatusItemInfo : IJetDerivedDataItemInfo
	{
		IJetEnumOption EnumOption { get; }
	}
}
