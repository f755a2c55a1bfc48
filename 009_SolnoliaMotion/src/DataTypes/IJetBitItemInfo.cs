/*
 * Adds a bit index to a derived data item description.
 */
namespace Solnolia.Motion.DataTypes
{
	public interface IJetBitItemInfo : IJetDerivedDataItemInfo
	{
		int Bit { get; }
	}
}
