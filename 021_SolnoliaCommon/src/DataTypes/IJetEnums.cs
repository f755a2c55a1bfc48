/*
 * Lists loaded enumeration items and looks one up by its name.
 */
using System.Collections.Generic;
using Solnolia;
using Solnolia.Common;


namespace Solnolia.Common.DataTypes
{
  public interface IJetEnums
  {
    ICollection<IJetEnumItem> EnumItems { get; }

    IJetEnumItem GetEnumItem(string enumName);
  }
}
