/*
 * Holds the editable data of one JX4 slave: its names and identifying numbers plus its SDO
 * parameter and PDO process data collections. Every property setter goes through SetField.
 * SetField stores the value and raises PropertyChanged with the property's name only when the
 * value really changes, so bound views update without redundant notifications.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;

namespace FenvoDor.EtherCatJX4.Slave.Model
{
    /// <summary>
    ///  Represents a JX4 Slave device model.
    /// </summary>
    public class JX4SlaveModel : IJX4SlaveModel
    {
        #region private data

        /// <summary>
        /// Both collections start empty rather than null, so readers can enumerate them before any
        /// data is loaded; the page view model later replaces them whole.
        /// </summary>
        private ObservableCollection<ISdoEntity> _parameters = new ObservableCollection<ISdoEntity>();
        private ObservableCollection<IPdoEntity> _processdata = new ObservableCollection<IPdoEntity>();

        #endregion

        #region public properties

        private string _moduleName;
        /// <inheritdoc />
        public string ModuleName
        {
            get { return _moduleName; }
            set { this.SetField(ref _moduleName, value); }
        }

        private string _typeName;
        /// <inheritdoc />
        public string TypeName
        {
            get { return _typeName; }
            set { this.SetField(ref _typeName, value); }
        }

        private int _stationAddress;
        /// <inheritdoc />
        public int StationAddress
        {
            get { return _stationAddress; }
            set { this.SetField(ref _stationAddress, value); }
        }

        private int _deviceId;
        /// <inheritdoc />
        public int DeviceId
        {
            get { return _deviceId; }
            set { this.SetField(ref _deviceId, value); }
        }

        private int _moduleId;
        /// <inheritdoc />
        public int ModuleId
        {
            get { return _moduleId; }
            set { this.SetField(ref _moduleId, value); }
        }

        private int _commDeviceId;
        /// <inheritdoc />
        public int CommDeviceId
        {
            get { return _commDeviceId; }
            set { this.SetField(ref _commDeviceId, value); }
        }

        /// <inheritdoc />
        public ObservableCollection<ISdoEntity> Parameters 
        {
            get { return _parameters; }
            // Assigning a new collection replaces the instance and raises PropertyChanged for
            // Parameters; adding or removing items raises only the collection's own change events.
            set { this.SetField(ref _parameters, value); }
        }

        /// <inheritdoc />
        public ObservableCollection<IPdoEntity> ProcessData 
        {
            get { return _processdata; }
            set { this.SetField(ref _processdata, value); }
        }

        /// <summary>
        /// Unsigned; the page view model shifts it left by 4, i.e. multiplies it by 16, to offset
        /// each loaded entity's index.
        /// </summary>
        private uint _slaveNumber;
        /// <summary>
        ///  Gets or sets the slaves Number
        /// </summary>
        public uint SlaveNumber
        {
            get { return _slaveNumber; }
            set { this.SetField(ref _slaveNumber, value); }
        }
        #endregion

        #region Implementation of the PropertyChanged pattern

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Returns false without notifying when the old and new values are equal by the type's
            // default comparer, e.g. setting StationAddress to its current value raises nothing.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            // propertyName is filled in by the compiler with the calling setter's name, such as
            // ModuleName.
            OnPropertyChanged(propertyName);
            return true;
        }

        #endregion
    }
}
