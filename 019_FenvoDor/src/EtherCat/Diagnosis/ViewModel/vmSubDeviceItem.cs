/*
 * Holds one row of the sub-device grid: either a device copied from an IECatSubDeviceView or a
 * sub-module that carries only a name and notes. Id and ParentId link sub-module rows to their
 * device row to form the tree. IsECatSubDevice tells the two kinds apart for the cell template
 * selectors, and IsSelected is the only property whose setter raises a change notification.
 */
using RASClient.Contracts.Enums;
using RASClient.Contracts.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FenvoDor.EtherCat.Diagnosis.ViewModel
{
    public class vmSubDeviceItem
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public IECatSubDeviceView Source { get; }

        /// <summary>
        /// Backing field of IsSelected; writing it directly skips the change notification.
        /// </summary>
        public bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetField(ref _isSelected, value); }
        }

        public string Name { get; }
        public int Address { get; }
        public uint ProductCode { get; }
        public uint VendorId { get; }
        public StateOfEtherCat State { get; }
        public string Notes { get; }
        public int CRC { get; }
        public uint WKC { get; }

        public bool IsECatSubDevice { get; set; }

        public bool ShowExtendedInfo { get { return false; } }

        /// <summary>
        /// source must not be null, because Name and Notes are read from it directly. Values are
        /// copied once, so later changes in the source do not show in this row.
        /// </summary>
        public vmSubDeviceItem(int id, int parentId, IECatSubDeviceView source)
        {
            Id = id;
            ParentId = parentId;
            IsSelected = false;

            Source = source;
            Name = Source.Name;
            Notes = Source.Notes;
            Address = source?.StationAddress ?? 0;
            ProductCode = (uint)(source?.ProductCode ?? 0);
            VendorId = (uint)(source?.VendorId ?? 0);
            State = source != null ? source.State : StateOfEtherCat.None;
            CRC = source?.CRC ?? 0;
            WKC = (uint)(source?.WKC ?? 0);

            // True for device rows; the view model sends the Source of selected rows, and the
            // checkbox selector shows its template only for rows where this is true.
            IsECatSubDevice = (Source != null);
        }

        /// <summary>
        /// Sub-module row: no Source, zeroed device data and State None, so both template selectors
        /// treat it as a non-device row.
        /// </summary>
        public vmSubDeviceItem(int id, int parentId, string name, string notes)
        {
            Id = id;
            ParentId = parentId;
            IsSelected = false;
            Source = null;

            IsECatSubDevice = false;
            Name = name;
            Notes = notes;
            Address = 0;
            ProductCode = 0;
            VendorId = 0;
            State = StateOfEtherCat.None;
            CRC = 0;
            WKC = 0;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, and returns whether it did.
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
