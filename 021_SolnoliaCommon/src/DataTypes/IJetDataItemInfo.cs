using System;
using System.Collections.Generic;
using Solnolia;
using Solnolia.Common;
using Solnolia.Common.DataTypes;

namespace Solnolia.Common.DataTypes
{
  /// <summary>
  /// Description of one controller data item, or of a bit or status item derived from one.
  /// </summary>
  public interface IJetDataItemInfo
  {
    /// <summary>
    /// CI id (dec string) or e.g. VIRT.BaseFrequency
    /// </summary>
    string ID { get; }
    // for dlg titles, headings and column names
    string Name { get; }
    /// <summary>
    /// Null for derived bit and status items.
    /// </summary>
    string SymbolicName { get; }
    // for range check (int..., float)
    /// <summary>
    /// Valid types: int8, uint8, int16, uint16, int32, uint32, int, uint, float.
    /// </summary>
    string Type { get; }
    /// <summary>
    /// Always empty for derived bit and status items.
    /// </summary>
    string Unit { get; }
    /// <summary>
    /// Null for status items.
    /// </summary>
    IValueInfo ValueInfo { get; }
    bool IsReadOnly { get; }
    bool Osci { get; }
    string Group { get; }
    /// <summary>
    /// Data items names on which current item is dependent
    /// </summary>
    IEnumerable<string> DependentUpon { get; }
    /// <summary>
    /// List of Bit infos of current item
    /// </summary>
    IEnumerable<IJetBitItemInfo> BitItemInfos { get; }
  }
}
