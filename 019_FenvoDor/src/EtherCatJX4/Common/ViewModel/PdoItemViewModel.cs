/*
 * One PDO row for the grid, wrapping a Jet update item. The row's descriptive fields live here and
 * raise change notices, while Value, ID, RemoteAccess, DataType and ordering are forwarded to the
 * wrapped item. When new online data arrives through UpdateOnlineValue, the wrapped item is
 * updated first and then a Value change is raised, which is what refreshes bound cells. The data
 * type info is fixed at construction.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Jet32;
using System;

namespace FenvoDor.EtherCatJX4.Common.ViewModel
{
    public class PdoItemViewModel : IPdoItemViewModel
    {
        private IJetUpdateItemWPF _jetUpdateItem;
        private int _rowHandle;
        private string _name;
        private string _stxVariable;
        private uint _index;
        private uint _subIndex;
        private readonly IEtherCatDataTypeInfo _type;
        private string _accessType;
        private uint _bitLen;

        public int RowHandle { get { return _rowHandle; } set { SetField(ref _rowHandle, value); } }
        public string Name { get { return _name; } set { SetField(ref _name, value); } }
        public string StxVariable { get { return _stxVariable; } set { SetField(ref _stxVariable, value); } }
        public uint Index { get { return _index; } set { SetField(ref _index, value); } }
        public uint SubIndex { get { return _subIndex; } set { SetField(ref _subIndex, value); } }
        public IEtherCatDataTypeInfo Type { get { return _type; } }
        public string AccessType { get { return _accessType; } set { SetField(ref _accessType, value); } }
        public uint BitLen { get { return _bitLen; } set { SetField(ref _bitLen, value); } }
        /// <summary>
        /// Setting Value writes straight to the wrapped item and raises no PropertyChanged here; a
        /// refresh only comes through UpdateOnlineValue.
        /// </summary>
        public object Value { get { return _jetUpdateItem.Value; } set { _jetUpdateItem.Value = value; } }

        public string ID => ((IJetUpdateItem)_jetUpdateItem).ID;

        public IJet32RemoteAccess RemoteAccess => ((IJetUpdateItem)_jetUpdateItem).RemoteAccess;

        /// <summary>
        /// This string comes from the wrapped item and is separate from Type.DataType, the enum
        /// that the grid's template and editor logic check.
        /// </summary>
        public string DataType => ((IJetUpdateItem)_jetUpdateItem).DataType;

        public event PropertyChangedEventHandler PropertyChanged;


        public PdoItemViewModel(IJetUpdateItemWPF jetUpdateItem, IEtherCatDataTypeInfo type)
        {
            _jetUpdateItem = jetUpdateItem;
            _type = type;
        }

        /// <summary>
        /// This is an explicit interface member, reachable only through IJetUpdateItem. The
        /// notification follows the forward so that the Value getter already returns the new data.
        /// </summary>
        void IJetUpdateItem.UpdateOnlineValue<T>(T value)
        {
            ((IJetUpdateItem)_jetUpdateItem).UpdateOnlineValue(value);
            OnPropertyChanged(nameof(Value));
        }

        public int CompareTo(IJetUpdateItem other)
        {
            return _jetUpdateItem.CompareTo(other);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the new value equals the current one by the
        /// default comparer; for example, setting Index to 5 when it is already 5. Otherwise it
        /// stores the value and raises PropertyChanged with the calling property's name.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
