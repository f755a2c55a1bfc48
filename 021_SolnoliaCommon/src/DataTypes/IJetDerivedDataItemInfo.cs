using System.Linq;

namespace Solnolia.Common.DataTypes
{
  /// <summary>
  /// Data item derived from a base item, either a single bit or one enum option.
  /// </summary>
  public interface IJetDerivedDataItemInfo : IJetDataItemInfo
  {
    /// <summary>
    /// Base item from which current was derived
    /// </summary>
    IJetDataItemInfo BaseItem { get; }
  }
}
