/*
 * Page view model for one slave: it exposes the slave model and takes symbol updates as a device
 * prefix plus a string dictionary.
 */
using System.Collections.Generic;

using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel
{
    public interface IJX4SlavePageViewModel : IJX4ModulePageViewModel
    {
        IJX4SlaveModel SlaveModel { get; }

        void UpdateSymbols(string symbolDevicePrefix, Dictionary<string, string> symbols);
    }
}
