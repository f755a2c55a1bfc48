/*
 * Generic SDO entity with an index, a category and observable sub-items, limited to sub-item types
 * that implement ISdoSubItem. SubItems is settable, so the whole collection can be swapped as well
 * as edited in place.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;

    public interface ISdoEntityBase<TSubItem> : INotifyPropertyChanged
        where TSubItem : ISdoSubItem
    {
        #region Public Properties

        uint Index { get; set; }

        string Category { get; set; }

        ObservableCollection<TSubItem> SubItems { get; set; }

        #endregion
    }
}
