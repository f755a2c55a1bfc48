/*
 * Row model for one axis in the safety axes assignment list. It holds the name, type, station
 * address and UID, plus two checkbox states. Each property except UID raises PropertyChanged only
 * when its value actually changes. SafetyAxesViewModel relies on this to react to Assigned toggles
 * without looping when a value is set again.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Solnolia.Common;

namespace FenvoDor.ViewClasses.WPF.SafetyAxes
{
    public class SafetyAxis : INotifyPropertyChanged
    {
        private bool _bAssigned;
        private bool _bAssignedEnabled;
        private string _strName;
        private string _strAxisType;
        private string _strStationAddress;

        /// <summary>
        /// True when the axis is in the controller's safety axes list. Setting the current value
        /// raises no event.
        /// </summary>
        public bool Assigned
        {
            get => _bAssigned;
            set
            {
                if (_bAssigned != value)
                {
                    _bAssigned = value;
                    OnPropertyChanged(nameof(Assigned));
                }
            }
        }

        /// <summary>
        /// Whether the user may change Assigned. The view model sets it to false when another node
        /// already lists this axis.
        /// </summary>
        public bool AssignedEnabled
        {
            get => _bAssignedEnabled;
            set
            {
                if (_bAssignedEnabled != value)
                {
                    _bAssignedEnabled = value;
                    OnPropertyChanged(nameof(AssignedEnabled));
                }
            }
        }

        public string Name
        {
            get => _strName;
            set
            {
                // Strings compare by value here, so assigning an equal string raises nothing.
                if (_strName != value)
                {
                    _strName = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        public string AxisType
        {
            get => _strAxisType;
            set
            {
                if (_strAxisType != value)
                {
                    _strAxisType = value;
                    OnPropertyChanged(nameof(AxisType));
                }
            }
        }

        /// <summary>
        /// The slave number plus 999 as text, or "---" when the slave number is negative.
        /// </summary>
        public string StationAddress
        {
            get => _strStationAddress;
            set
            {
                if (_strStationAddress != value)
                {
                    _strStationAddress = value;
                    OnPropertyChanged(nameof(StationAddress));
                }
            }
        }

        /// <summary>
        /// Plain property without notification. The view model sets it before adding the row and
        /// searches by it when a node is deleted.
        /// </summary>
        public int UID { get; set; }

        #region INotifyPropertyChanged
        [method: SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Implements INotifyPropertyChanged")]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
