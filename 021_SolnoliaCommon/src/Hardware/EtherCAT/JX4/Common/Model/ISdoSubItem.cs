/*
 * One SDO entry under an entity holds a name, sub-index, data type as text, access type, bit
 * length, default data and a value of any type.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public interface ISdoSubItem : INotifyPropertyChanged
    {
        #region Public Properties

        string Name { get; set; }

        uint SubIndex { get; set; }

        string DataType { get; set; }

        EntityAccessType AccessType { get; set; }

        uint BitLen { get; set; }

        string DefaultData { get; set; }

        object Value { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Both arguments are optional, and CallerMemberName fills propertyName from the calling
        /// member.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string propertyName = null, object sender = null);

        #endregion
    }
}
