using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Data model for a single module setup configuration.
    /// </summary>
    public interface ISetupDataModel : IJetDataItemInfoSource, INotifyPropertyChanged
    {
        /// <summary>
        /// Switches the model between online access and offline access.
        /// </summary>
        void SetOnline(bool online);
        /// <summary>
        /// Returns true, if the device is connected otherwise false.
        /// </summary>
        bool Connected { get; }
        /// <summary>
        /// Gets the current connection state.
        /// </summary>
        JetConnectionState ConnectionState { get; }
        /// <summary>
        /// Gets the module used for setup.
        /// </summary>
        IJetModule JetModule { get; }

        /// <summary>
        /// Creates a named item group. The group is IDisposable, so the caller must dispose it.
        /// </summary>
        IJetDataItemGroup CreateGroup(string name);
    };
}
