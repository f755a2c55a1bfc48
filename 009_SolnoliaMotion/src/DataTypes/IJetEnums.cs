/*
 * Holds enum descriptions and looks them up by name.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.DataTypes
{
	public interface IJetEnums
	{
		ICollection<IJetEnumItem> EnumItems { get; }
		IJetEnumItem GetEnumItem(string enumName);
	}
}
