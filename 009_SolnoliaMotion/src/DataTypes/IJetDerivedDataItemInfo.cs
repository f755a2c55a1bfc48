/*
 * Data item description that links back to its base item.
 */
namespace Solnolia.Motion.DataTypes
{
	public interface IJetDerivedDataItemInfo : IJetDataItemInfo
	{
		IJetDataItemInfo BaseItem { get; }
	}
}
