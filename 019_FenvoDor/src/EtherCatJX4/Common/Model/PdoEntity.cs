/*
 * Holds one PDO object, with its Index, its Category and an observable list of PDO sub-items. It
 * raises PropertyChanged when a property is set to a value different from the stored one. SetField
 * compares the old and new values, stores the new one and notifies only when they differ, and
 * takes the property name from the calling property.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace FenvoDor.EtherCatJX4.Common.Model
{
    [DebuggerDisplay("Name {SubItems[0].Name}, Index {Index}, Category {Category}, DataType {SubItems[0].DataType}, AccessType {SubItems[0].AccessType}, SubItems {SubItems.Count}")]
    public class PdoEntity: IPdoEntity
    {
        private uint _index = 0;
        private string _category = "";
        private ObservableCollection<IPdoSubItem> _subItems = new ObservableCollection<IPdoSubItem>();
        
        public uint Index
        {
            get { return _index; }
            set { SetField(ref _index, value); }
        }
        public string Category
        {
            get { return _category; }
            set { SetField(ref _category, value); }
        }

        public ObservableCollection<IPdoSubItem> SubItems
        {
            get { return _subItems; }
            // Replacing the collection raises PropertyChanged for SubItems. Adding or removing
            // items in place raises only the collection's own events.
            set { SetField(ref _subItems, value); }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            // EqualityComparer<T>.Default compares strings by content, so setting Category to an
            // equal string raises nothing and returns false.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
