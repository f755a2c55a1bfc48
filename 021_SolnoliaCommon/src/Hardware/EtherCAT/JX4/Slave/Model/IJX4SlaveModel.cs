/*
 * Describes one JX4 slave module: its SDO parameters and PDO process data as observable
 * collections, plus its slave number.
 */
using System.Collections.ObjectModel;

using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model
{
    public interface IJX4SlaveModel : IJX4ModuleModel
    {
        ObservableCollection<ISdoEntity> Parameters { get; set; }
        ObservableCollection<IPdoEntity> ProcessData { get; set; }
        uint SlaveNumber { get; set; }
    }
}
