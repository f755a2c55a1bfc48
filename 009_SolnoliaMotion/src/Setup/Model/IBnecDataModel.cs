/*
 * Setup data model for a module, configured with its controller, module and device ID.
 */
using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Model
{
    public interface IBnecDataModel : ISetupDataModel, IJetDataItemInfoSource, INotifyPropertyChanged
    {
        void Configure(IController controller, IJetModule jetModule, int deviceId);
    }
}
