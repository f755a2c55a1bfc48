/*
 * Holds the observable state of one EtherCAT sub-device: its identity numbers, bus diagnostics,
 * sub-modules and child devices. Every property setter goes through SetField, which raises
 * PropertyChanged only when the value actually changes. An instance is built either from a
 * sub-module list or as a copy of another view through Assign. Assign takes the scalar values and
 * fresh shallow list copies from the source's Duplicate methods. IsEqual compares two views, using
 * the comparer built once in the constructor for the sub-modules.
 */
using RASClient.Contracts.Enums;
using RASClient.Contracts.Model;
using RASClient.Contracts.Model.Factories;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RASClient.Impl.Model
{
    [DebuggerDisplay("{Name}, {StationAddress}, ProductCode: {ProductCode}, Notes: {Notes}")]
    public class ECatSubDeviceView : IECatSubDeviceView, INotifyPropertyChanged
    {
        #region Member
        private string _name;
        private int _moduleCode;
        private uint _vendorId;
        private uint _productCode;
        private uint _revisionNo;
        private int _stationAddress;
        private StateOfEtherCat _state;
        private string _notes;
        private uint _wkc;
        private int _crc;
        private IList<IECatSubModuleView> _subModules;
        private IList<IECatSubDeviceView> _childSubDevices;
        private readonly IECatSubModulViewComparer _Comparer;
        private bool _isAxis;
        #endregion Member

        public ECatSubDeviceView(IList<IECatSubModuleView> subModules, IECatSubModuleViewComparerFactory comparerFactory)
        {
            // The factory is optional; without one the comparer stays null, and SequenceEqual in
            // IsEqual then falls back to the default equality of IECatSubModuleView.
            _Comparer = comparerFactory?.Create();

            // Fields are written directly rather than through the properties, so construction
            // raises no PropertyChanged events.
            _name = string.Empty;
            _moduleCode = 0;
            _stationAddress = 0;
            _productCode = 0;
            _revisionNo = 0;
            _state = StateOfEtherCat.Unknown;
            _notes = string.Empty;
            _wkc = 0;
            _crc = 0;
            _isAxis = false;
            _subModules = subModules;
            // A null argument is replaced by an empty list, so SubModules is non-null after this
            // constructor.
            if (null == _subModules)
            {
                _subModules = new List<IECatSubModuleView>();
            }
            _childSubDevices = new List<IECatSubDeviceView>();
        }

        public ECatSubDeviceView(IECatSubDeviceView source, IECatSubModuleViewComparerFactory comparerFactory)
        {
            _Comparer = comparerFactory?.Create();
            // Every value is copied through the property setters; source must not be null, because
            // Assign reads its members without a check.
            Assign(source);
        }

        #region Public Props

        public string Name {
            get { return _name; }
            set { this.SetField(ref _name, value); }
        }

        public int ModuleCode {
            get { return _moduleCode; }
            set { this.SetField(ref _moduleCode, value); }
        }

        public int StationAddress {
            get { return _stationAddress; }
            set { this.SetField(ref _stationAddress, value); }
        }

        public uint VendorId {
            get { return _vendorId; }
            set { this.SetField(ref _vendorId, value); }
        }

        public uint ProductCode {
            get { return _productCode; }
            set { this.SetField(ref _productCode, value); }
        }

        public uint RevisionNo {
            get { return _revisionNo; }
            set { this.SetField(ref _revisionNo, value); }
        }

        public StateOfEtherCat State {
            get { return _state; }
            set { this.SetField(ref _state, value); }
        }

        public string Notes {
            get { return _notes; }
            set { this.SetField(ref _notes, value); }
        }

        public uint WKC {
            get { return _wkc; }
            set { this.SetField(ref _wkc, value); }
        }

        public int CRC {
            get { return _crc; }
            set { this.SetField(ref _crc, value); }
        }

        public bool IsAxis {
            get { return _isAxis; }
            set { this.SetField(ref _isAxis, value); }
        }

        public IList<IECatSubModuleView> SubModules {
            get { return _subModules; }
            set { this.SetField(ref _subModules, value); }
        }

        public IList<IECatSubDeviceView> ChildDevices {
            get { return _childSubDevices; }
            set { this.SetField(ref _childSubDevices, value); }
        }
        #endregion Public Props

        #region Public Methode
        /// <summary>
        /// Sub-modules are compared element by element in order, but child devices only by count,
        /// so two views with different children of the same number count as equal. A null source
        /// gives false, while a null source.SubModules makes SequenceEqual throw.
        /// </summary>
        public bool IsEqual(IECatSubDeviceView source)
        {
            if (null == source)
            {
                return false;
            }

            // The sub-module check runs first and ends the comparison early on a mismatch.
            if (!(source.SubModules.SequenceEqual(SubModules, _Comparer)))
            {
                return false;
            }

            return source.StationAddress == _stationAddress &&
                    source.Name == Name &&
                    source.ModuleCode == ModuleCode &&
                    source.VendorId == VendorId &&
                    source.ProductCode == ProductCode &&
                    source.RevisionNo == RevisionNo &&
                    source.State == State &&
                    source.Notes == Notes &&
                    source.WKC == WKC &&
                    source.CRC == CRC &&
                    source.IsAxis == IsAxis &&
                    source.ChildDevices.Count == ChildDevices.Count;
        }

        /// <summary>
        /// Each setter raises PropertyChanged for every value that differs. A null source list
        /// becomes an empty list. Otherwise the target gets a new list holding the same element
        /// references, so adding to or removing from either list leaves the other unchanged, while
        /// edits to a shared sub-module show through both.
        /// </summary>
        public void Assign(IECatSubDeviceView source)
        {
            ModuleCode = source.ModuleCode;
            StationAddress = source.StationAddress;
            VendorId = source.VendorId;
            ProductCode = source.ProductCode;
            RevisionNo = source.RevisionNo;
            Name = source.Name;
            State = source.State;
            Notes = source.Notes;
            WKC = source.WKC;
            CRC = source.CRC;
            IsAxis = source.IsAxis;
            SubModules = null == source.SubModules ? new List<IECatSubModuleView>() : source.DuplicateSubModules();
            ChildDevices = null == source.ChildDevices ? new List<IECatSubDeviceView>() : source.DuplicateChildDevices();
        }

        /// <summary>
        /// Always returns a new list, even for a null or empty source; for example, three children
        /// give a new list with the same three objects.
        /// </summary>
        public IList<IECatSubDeviceView> DuplicateChildDevices()
        {
            if (null == ChildDevices || 0 == ChildDevices.Count)
            {
                return new List<IECatSubDeviceView>();
            }

            return new List<IECatSubDeviceView>(ChildDevices);
        }

        /// <summary>
        /// Same rule as DuplicateChildDevices, applied to the sub-module list.
        /// </summary>
        public IList<IECatSubModuleView> DuplicateSubModules()
        {
            if (null == SubModules || 0 == SubModules.Count)
            {
                return new List<IECatSubModuleView>();
            }

            return new List<IECatSubModuleView>(SubModules);
        }
        #endregion Public Methode

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when none is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses the default equality for T: value equality for the numbers, strings and the enum,
        /// but reference equality for the lists, so assigning a different list with the same
        /// contents still raises the event. Returns whether the field changed.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion INotifyPropertyChanged
    }
}
