/*
 * Setup data model bound to one controller and axis. Configure sets both, and its longer overload
 * also takes a device ID and a motion control context. The model then offers an API reference that
 * can be read and replaced, reads and writes of lists of item-and-value pairs with an online flag,
 * and the MCX axis API.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Model
{
    public interface IAxisSetupDataModel : ISetupDataModel, IJetDataItemInfoSource, INotifyPropertyChanged
    {
        System.Version ConfiguredMcxVersion { get; }

        void Configure(IController controller, IAxis axis);
        void Configure(IController controller, IAxis axis, int deviceId, IMotionControlContext mcContext);

        IController Controller { get; }
        IAxis Axis { get; }

        ApiReference GetApiReference();
        void SetApiReference(ApiReference apiRef);

        List<KeyValuePair<IJetDataItemInfo, object>> GetValues(List<IJetDataItemInfo> list, bool online);
        void SetValues(List<KeyValuePair<IJetDataItemInfo, object>> list, bool online);

        McxAxisUserApi AxisApi { get; }
    }
}
