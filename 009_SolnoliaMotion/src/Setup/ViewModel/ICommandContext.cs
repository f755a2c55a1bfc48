using System;
using System.Windows.Forms;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Common.DataTypes;


namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// Gives commands access to the connection, to items and to parameter reads and writes.
    /// </summary>
    public interface ICommandContext
    {
        /// <summary>
        /// It's called whenever the <see cref="ConnectionState"/> has changed.
        /// Attach an event handler to get informed about current connection state.
        /// </summary>
        event EventHandler ConnectionStateChanged;
        /// <summary>
        /// Gets the current connection state.
        /// </summary>
        JetConnectionState ConnectionState { get; }
        /// <summary>
        /// The connection state of the device, reported separately from the context's own
        /// ConnectionState.
        /// </summary>
        JetConnectionState DeviceConnectionState { get; }

        IJetDataItemInfo GetDataItemInfo(string jetID);
        IJetDataItemBase GetDataItem(string jetID);

        IJetModule JetModule { get; }

        /// <summary>
        /// Owner window for dialogs that commands open.
        /// </summary>
        IWin32Window OwnerWindow { get; }

        /// <summary>
        /// Reads the specified parameter.
        /// </summary>
        /// <typeparam name="T">Parameter type</typeparam>
        /// <param name="itemInfo">Parameter info instance</param>
        /// <returns>Parameter value</returns>
        T Read<T>(IJetDataItemInfo itemInfo);

        /// <summary>
        /// Writes the specified parameter.
        /// </summary>
        /// <typeparam name="T">Parameter type</typeparam>
        /// <param name="itemInfo">Parameter info instance</param>
        /// <param name="value">Parameter value</param>
        void Write<T>(IJetDataItemInfo itemInfo, T value);

    }
}
