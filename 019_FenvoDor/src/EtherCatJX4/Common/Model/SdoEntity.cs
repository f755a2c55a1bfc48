/*
 * Holds one SDO object, with its Index, its Category and an observable list of SDO sub-items. It
 * raises PropertyChanged when a setter receives a value different from the stored one. SetField
 * does the comparing, storing and notifying, and CallerMemberName supplies the name of the
 * property being set.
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
    public class SdoEntity : ISdoEntity
    {
        private uint _index = 0;
        private ObservableCollection<ISdoSubItem> _subItems = new ObservableCollection<ISdoSubItem>();
        private string _category = "";

        public uint Index
        {
            get { return _index; }
            set { SetField(ref _index, value); }
        }

        public ObservableCollection<ISdoSubItem> SubItems
        {
            get { return _subItems; }
            // Assigning a different collection raises a SubItems change. The entity raises no
            // event when items are added to the existing collection, as the loader does.
            set { SetField(ref _subItems, value); }
        }

        public string Category
        {
            get { return _category; }
            set { SetField(ref _category, value); }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            // uint values compare by value and strings by content, so setting Index from 3 to 3
            // returns false and raises no event.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
