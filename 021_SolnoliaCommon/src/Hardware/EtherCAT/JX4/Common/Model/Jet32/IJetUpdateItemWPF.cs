/*
 * Update item with an untyped, settable Value plus read-only nullable bool, int and double views
 * of it.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32
{
    using System.ComponentModel;

    using Solnolia.Common.Jet32;

    public interface IJetUpdateItemWPF : IJetUpdateItem, INotifyPropertyChanged
    {
        #region Public Properties

        object Value { get; set; }

        bool? ValueBool { get; }

        int? ValueInt { get; }

        double? ValueDouble { get; }

        #endregion
    }
}
