/*
 * One SDO row with the same members as IPdoItemViewModel except StxVariable, and likewise an
 * IJetUpdateItem. Type is get-only, unlike the other descriptive members.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel
{
    using System.ComponentModel;

    using Solnolia.Common.Hardware.EtherCAT.General.DataType;
    using Solnolia.Common.Jet32;

    public interface ISdoItemViewModel : INotifyPropertyChanged, IJetUpdateItem
    {
        #region Public Properties

        int RowHandle { get; set; }

        string Name { get; set; }

        uint Index { get; set; }

        uint SubIndex { get; set; }

        IEtherCatDataTypeInfo Type { get; }

        string AccessType { get; set; }

        uint BitLen { get; set; }

        object Value { get; set; }

        #endregion
    }
}
