/*
 * Presents a PDO sub-item whose shared properties, SubIndex through Value, each read and write an
 * inner SDO sub-item. StxVariable storage is kept here and starts as an empty string. The
 * PropertyChanged event is forwarded as well, so handlers attach to the inner item and hear about
 * changes made through either object.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

using System.ComponentModel;

using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace FenvoDor.EtherCatJX4.Common.Model
{
    [DebuggerDisplay("Name {Name}, SubIndex {SubIndex},  DataType {DataType}, AccessType {AccessType}, BitLen {BitLen}, StxVariable {StxVariable}")]
    public class PdoSubItem: IPdoSubItem
    {
        private ISdoSubItem _sdoSubItem;
        private string _stxVariable;
        public PdoSubItem(ISdoSubItem sdoSubItem)
        {
            _sdoSubItem = sdoSubItem;
            _stxVariable = string.Empty;
        }
        
        public uint SubIndex
        {
            get => _sdoSubItem.SubIndex;
            set => _sdoSubItem.SubIndex = value;
        }

        public string Name
        {
            get => _sdoSubItem.Name;
            set => _sdoSubItem.Name = value;
        }

        public string DefaultData
        {
            get => _sdoSubItem.DefaultData;
            set => _sdoSubItem.DefaultData = value;
        }

        public string DataType
        {
            get => _sdoSubItem.DataType;
            set => _sdoSubItem.DataType = value;
        }

        public EntityAccessType AccessType
        {
            get => _sdoSubItem.AccessType;
            set => _sdoSubItem.AccessType = value;
        }

        public uint BitLen
        {
            get => _sdoSubItem.BitLen;
            set => _sdoSubItem.BitLen = value;
        }

        public object Value
        {
            get => _sdoSubItem.Value;
            set => _sdoSubItem.Value = value;
        }

        /// <summary>
        /// Because handlers sit on the inner item, a set such as Name = "A" made through this
        /// wrapper reaches them with the inner item as sender, not the wrapper.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged
        {
            add => _sdoSubItem.PropertyChanged += value;
            remove => _sdoSubItem.PropertyChanged -= value;
        }

        public void OnPropertyChanged([CallerMemberName] string? propertyName = null, object? sender = null)
        {
            // Events raised through this method report the wrapper as sender unless the caller
            // passes a sender.
            sender ??= this;
            _sdoSubItem.OnPropertyChanged(propertyName, sender);
        }
    }
}
