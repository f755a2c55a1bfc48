using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Provides info and access methods for any data of a Solnolia controller.
    /// </summary>
    public interface IJetDataItemBase : INotifyPropertyChanged
    {
        /// <summary>
        /// This method is fired when the value of the data has changed.
        /// This can happen cyclic, on change of the controller state or change of the selected remote access.
        /// </summary>
        event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Gets the <see cref="IJetDataItemInfo"/> instance.
        /// </summary>
        IJetDataItemInfo ItemInfo { get; }

        /// <summary>
        /// Gets the name of the data item.
        /// </summary>
        string Name
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// Gets the name of the device to be configured.
        /// </summary>
        string TargetInfo { get; }

        /// <summary>
        /// Gets the unit (e.g. mm/s for positition data) of the data item.
        /// <para>See "MX_SPEC_AXIS_GROUP_TECHNO.pdf" or "MX_SPEC_AXIS_GROUP_GEO.pdf" for special units.</para>
        /// </summary>
        string Unit
        {
            // Read-only.
            get;
        }

        /// <summary>
        /// The state of the connection to the actual device.
        /// </summary>
        JetConnectionState ConnectionState { get; }

        /// <summary>
        /// Whether the user may change the value. This is separate from IsAvailable, which only
        /// covers access.
        /// </summary>
        bool CanEdit { get; }

        /// <summary>
        /// True, if the data item can be accessed.
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// Gets the remote access class.
        /// </summary>
        IJet32RemoteAccess RemoteAccess { get; }

        /// <summary>
        /// Gets all remote access instances.
        /// </summary>
        IEnumerable<IJet32RemoteAccess> RemoteAccessList { get; }

        /// <summary>
        /// Refreshes the value of the item.
        /// </summary>
        /// <returns>True, if value is refreshed.</returns>
        bool Refresh();
    }
}
