/*
 * Value limits, default and format as strings, with an optional linked enumeration.
 */
using Solnolia;
using Solnolia.Common;


namespace Solnolia.Common.DataTypes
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
