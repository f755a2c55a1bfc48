/*
 * Observable, settable identity of a module holds display and type names plus four integer ids:
 * station address, device, module and communication device.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model
{
    using System.ComponentModel;

    public interface IJX4ModuleModel : INotifyPropertyChanged
    {
        #region Public Properties

        string ModuleName { get; set; }

        string TypeName { get; set; }

        int StationAddress { get; set; }

        int DeviceId { get; set; }

        int ModuleId { get; set; }

        int CommDeviceId { get; set; }

        #endregion
    }
}
