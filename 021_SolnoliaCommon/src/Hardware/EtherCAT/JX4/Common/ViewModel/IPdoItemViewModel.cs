/*
 * One PDO row holds a row handle, name, index, sub-index, get-only data type info, access type as
 * text, bit length, value and an STX variable name. StxVariable is the only member that
 * ISdoItemViewModel lacks, and both are also IJetUpdateItem.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel
{
    using System.ComponentModel;

    using Solnolia.Common.Hardware.EtherCAT.General.DataType;
    using Solnolia.Common.Jet32;

    public interface IPdoItemViewModel : INotifyPropertyChanged, IJetUpdateItem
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

        string StxVariable { get; set; }

        #endregion
    }
}
