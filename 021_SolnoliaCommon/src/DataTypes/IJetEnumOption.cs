using System.Linq;
using Solnolia;
using Solnolia.Common;


namespace Solnolia.Common.DataTypes
{
  /// <summary>
  /// A single option from an an enumeration item. Uses a collection (typically a text file providing a number
  /// of possibilities for each item in some context, such as device type, control method,
  /// motion mode etc.) to determine option names for each value.
  /// </summary>
  public interface IJetEnumOption
  {
    /// <summary>
    /// The internal, i.e. not localized ID of the option. 
    /// It usually corresponds with the text in the ommision menu or a function name.
    /// </summary>
    string ID { get; }
    /// <summary>
    /// The name as shown in the GUI in the Locale, selected in Profikit.
    /// </summary>
    string Name { get; }
    /// <summary>
    /// The value as numeric number
    /// </summary>
    int Value { get; }
  }
}
