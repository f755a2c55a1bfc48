/*
 * Holds the description and current value of one SDO sub-item: index, name, default data, data
 * type, access type, bit length and an untyped Value. Each setter raises PropertyChanged when it
 * changes a field. OnPropertyChanged is public and takes an optional sender, so a wrapping object
 * can raise the event in its own name.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

using System.Collections.Generic;
using System.ComponentModel;

using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace FenvoDor.EtherCatJX4.Common.Model
{
    [DebuggerDisplay("Name {Name}, SubIndex {SubIndex},  DataType {DataType}, AccessType {AccessType}, BitLen {BitLen}")]
    public class SdoSubItem : ISdoSubItem
    {
        private uint _subIndex;
        private string _name = "";
        private string _defaultData = "";
        private string _dataType = "";
        private EntityAccessType _accessType;
        private uint _bitLen;
        /// <summary>
        /// Starts null until a caller assigns a value.
        /// </summary>
        private object _value;

        public uint SubIndex
        {
            get { return _subIndex; }
            set { SetField(ref _subIndex, value); }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set { SetField(ref _name, value); }
        }

        public string DefaultData
        {
            get { return _defaultData; }
            set { SetField(ref _defaultData, value); }
        }

        public string DataType
        {
            get { return _dataType; }
            set { SetField(ref _dataType, value); }
        }

        public EntityAccessType AccessType
        {
            get { return _accessType; }
            set { SetField(ref _accessType, value); }
        }

        public uint BitLen
        {
            get { return _bitLen; }
            set { SetField(ref _bitLen, value); }
        }
        
        public object Value 
        {
            get { return _value; }
            // The comparison uses object.Equals, so assigning a boxed 5 over a boxed 5 raises no
            // event, while assigning 5 over 5L does, because the types differ.
            set { SetField(ref _value, value); }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        public void OnPropertyChanged([CallerMemberName] string? propertyName = null, object? sender = null)
        {
            // A null sender falls back to this item, and every setter here passes null.
            sender ??= this;
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
