using System.Collections.Generic;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Data item whose value is chosen from a fixed set of enum options.
    /// </summary>
    public interface IJetEnumDataItem : IJetDataItemBase, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the enumeration item.
        /// </summary>
        IJetEnumItem EnumItem { get; }

        /// <summary>
        /// Gets a list of valid options.
        /// </summary>
        IEnumerable<IJetEnumOption> ValidEnumOptions { get; }
    }
}
