/*
 * Models an EtherCAT PDO with its entries and the PDO indices it excludes, and raises
 * PropertyChanged when Active or ExcludedBy changes, so a bound view can follow selection state.
 * The copy constructor builds an independent PDO from any IEtherCATPDO, wrapping each entry in a
 * new PDOEntry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    public class PDO : IEtherCATPDO, INotifyPropertyChanged
    {
        private string _ExcludedBy;
        private bool _Active;
        public List<IEtherCATPDOEntry> PDOEntries { get; set; } = new List<IEtherCATPDOEntry>();
        public List<UInt32> Excludes { get; set; } = new List<UInt32>();

        public PDO()
        {
        }

        /// <summary>
        /// Entries are copied through the PDOEntry copy constructor and Excludes into a new list;
        /// Active and ExcludedBy start at their defaults rather than being copied.
        /// </summary>
        public PDO(IEtherCATPDO sourcePdo)
        {
            PDOType = sourcePdo.PDOType;
            Index = sourcePdo.Index;
            Name = sourcePdo.Name;
            Sm = sourcePdo.Sm;
            Fixed = sourcePdo.Fixed;
            Mandatory = sourcePdo.Mandatory;
            foreach (IEtherCATPDOEntry pdoEntry in from pdoEntry in sourcePdo.PDOEntries
                select new PDOEntry(pdoEntry))
            {
                PDOEntries.Add(pdoEntry);
            }

            foreach (UInt32 excludedPDO in sourcePdo.Excludes)
            {
                Excludes.Add(excludedPDO);
            }
        }

        public EtherCATPDOTypeEnum PDOType { get; set; }

        /// <summary>
        /// Setting the same string again raises no event.
        /// </summary>
        public string ExcludedBy
        {
            get => _ExcludedBy;
            set
            {
                if (_ExcludedBy != value)
                {
                    _ExcludedBy = value;
                    OnPropertyChanged();
                }
            }
        }

        public uint Index { get; set; }

        public string HexIndex
        {
            get
            {
                // Lowercase hex padded to four digits, e.g. Index 26 gives "0x001a" and 0x1A00
                // gives "0x1a00".
                return $"0x{Index:x4}";
            }
        }

        public string Name { get; set; }
        public string Sm { get; set; }

        /// <summary>
        /// Raises PropertyChanged only when the value really changes.
        /// </summary>
        public bool Active
        {
            get => _Active;
            set
            {
                if (_Active != value)
                {
                    _Active = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool Fixed { get; set; }
        public bool Mandatory { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Generic setter helper: returns false and raises nothing when the value is equal by the
        /// default comparer, otherwise stores it, notifies and returns true.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
