using Solnolia;
using Solnolia.Common;

namespace Solnolia.Common.DataTypes
{
  /// <summary>
  /// Enumeration item pointing to one of a number of options
  /// </summary>
  public interface IJetStatusItemInfo : IJetDerivedDataItemInfo
  {
    /// <summary>
    /// the option
    /// </summary>
    IJetEnumOption EnumOption { get; }
  }
}
