/*
 * Master module model holds the common module fields plus SDO entities, string lists of configured
 * and found slaves, and previous address and port selections with choice lists and an enabled
 * flag. Every collection is settable, so a whole list can be replaced as well as changed in place.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

    public interface IJX4MasterModel : IJX4ModuleModel, INotifyPropertyChanged
    {
        #region Public Properties

        ObservableCollection<ISdoEntity> Entities { get; set; }

        ObservableCollection<string> ConfigSlaves { get; set; }

        ObservableCollection<string> FoundSlaves { get; set; }

        string PreviousAddress { get; set; }

        ObservableCollection<string> PreviousAddressList { get; set; }

        string PreviousPort { get; set; }

        ObservableCollection<string> PreviousPortList { get; set; }

        bool PreviousAddressEnabled { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Called from a setter with no argument, it reports that setter's property name.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string propertyName = null);

        #endregion
    }
}
