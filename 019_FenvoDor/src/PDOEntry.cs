/*
 * Models one EtherCAT PDO entry and raises PropertyChanged only for STXVariable, the one property
 * meant to change after creation. The copy constructor copies each field from any
 * IEtherCATPDOEntry, and ConvertToBytesBits formats a bit count as a byte.bit string.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    public class PDOEntry : IEtherCATPDOEntry, INotifyPropertyChanged
    {
        private string _stxVariable;
    
        public PDOEntry()
        {
        }

        /// <summary>
        /// Going through the STXVariable setter raises PropertyChanged only if the copied value is
        /// not null, since the field starts as null.
        /// </summary>
        public PDOEntry(IEtherCATPDOEntry sourcePdoEntry)
        {
            Index = sourcePdoEntry.Index;
            SubIndex = sourcePdoEntry.SubIndex;
            Address = sourcePdoEntry.Address;
            BitLen = sourcePdoEntry.BitLen;
            BitOffset = sourcePdoEntry.BitOffset;
            Name = sourcePdoEntry.Name;
            DataType = sourcePdoEntry.DataType;
            STXVariable = sourcePdoEntry.STXVariable;
        }
    
        /// <summary>
        /// Splits a bit count into whole bytes and leftover bits, e.g. 21 gives 2 bytes and 5 bits,
        /// so "2.5"; 8 gives "1.0".
        /// </summary>
        public string ConvertToBytesBits(uint nValue)
        {
            uint bytes = nValue / 8; // Integer-Division für Bytes
            uint bits = nValue % 8; // Rest für Bits
            return $"{bytes}.{bits}";
        }

        public uint Index { get; set; }
        public uint SubIndex { get; set; }
        public string Address { get; set; }
        public string BitLen { get; set; }
        public string BitOffset { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }

        /// <summary>
        /// Raises PropertyChanged only when the assigned string differs from the current one.
        /// </summary>
        public string STXVariable
        {
            get => _stxVariable;
            set
            {
                if (_stxVariable != value)
                {
                    _stxVariable = value;
                    OnPropertyChanged();
                }
            }
        }
    
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
