using System.Collections.Generic;
using Solnolia;
using Solnolia.Common;


namespace Solnolia.Common.DataTypes
{
  /// <summary>
  /// Item of an enumeration. Uses a collection (typically a text file providing a number
  /// of possibilities for each item in some context, such as device type, control method,
  /// motion mode etc.) to determine option names for each value.
  /// </summary>
  public interface IJetEnumItem
  {
    /// <summary>
    /// The ID usually corresponds with the name of the enumeration item.
    /// E.g. ErrorClasss
    /// </summary>
    string ID { get; }
    /// <summary>
    /// The localised name
    /// </summary>
    string Name { get; }
    /// <summary>
    /// The list of possibles the enumeration provides
    /// </summary>
    IEnumerable<IJetEnumOption> Options { get; }
    /// <summary>
    /// Find the enumeration option for a value, or null if there is none.
    /// </summary>
    /// <param name="id">Symbolic name of enumeration value</param>
    /// <returns>null if there is no option for the name</returns> 
    IJetEnumOption GetOption(string id);
    /// <summary>
    /// Find the enumeration option for a value, or null if there is none.
    /// </summary>
    /// <param name="value">Numeric value of the enumeration item</param>
    /// <returns>null if there is no option for the name</returns> 
    IJetEnumOption GetOption(int value);
  }
}
