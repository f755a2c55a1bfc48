using System;
using System.Collections.Generic;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Provides info for all available data items and means for accessing data items.
    /// </summary>
    public interface ISetupContext
    {
        /// <summary>
        /// The method is invoked when the state of the "Jet" connection has changed.
        /// </summary>
        event EventHandler ConnectionStateChanged;
        /// <summary>
        /// The method is invoked when the configuration has changed.
        /// </summary>
        event EventHandler ConfigurationChanged;
        /// <summary>
        /// The method is invoked when the operationg state has changed.
        /// </summary>
        event EventHandler OperatingStateChanged;

        /// <summary>
        /// Gets the connection state.
        /// </summary>
        JetConnectionState ConnectionState { get; }

        /// <summary>
        /// Returns true if the item info is supported.
        /// </summary>
        /// <param name="itemInfo">The item info object</param>
        /// <returns>The item is supported by the context / device</returns>
        bool IsSupported(IJetDataItemInfo itemInfo);

        /// <summary>
        /// Returns true, if the value of the data item can be set.
        /// </summary>
        /// <param name="itemInfo">The data item info instance.</param>
        /// <returns>True when the names are known to be as expected (Pre-checks evaluation).</returns>
        bool IsWriteable(IJetDataItemInfo itemInfo);

        /// <summary>
        /// <para>
        /// Gets the unit for the data item as a string. The unit conversion depends on the configured data item format.<br/>
        /// <br/>
        /// 1.) For data of type JetNumericDataItem the method returns the configured unit of the data item Control Card->Configuration->Format.<br/>
        /// 2.) For all other data the method returns a SI unit dependent on data type.<br/>
        /// </para>
        /// </summary>
        /// <param name="itemInfo">The data item info instance.</param>
        /// <returns>The Unit as string</returns>
        string GetUnit(IJetDataItemInfo itemInfo);

        /// <summary>
        /// Returns the available value info for the data item.
        /// </summary>
        /// <param name="itemInfo">The data item info instance.</param>
        /// <returns>The MinValue, MaxValue, DefaultValue as requested by the item.</returns>
        IValueInfo GetValueInfo(IJetDataItemInfo itemInfo);

        /// <summary>
        /// Returns Configuration Category from Jet-ID
        /// </summary>
        /// <param name="itemInfo">The item info for a Configuration Item.</param>
        /// <returns>A string like "MC-160 Controller" identifying the parts of the target device the parameter target</returns>
        string GetTargetInfo(IJetDataItemInfo itemInfo);

        /// <summary>
        /// Lookups by Jet ID. GetDataItem returns the live item, while GetDataItemInfo returns only
        /// its metadata.
        /// </summary>
        IJetDataItemInfo GetDataItemInfo(string jetID);
        IJetDataItemBase GetDataItem(string jetID);
        /// <summary>
        /// An item can be reached through several remote accessors. The default accessor is used
        /// for plain reads and writes.
        /// </summary>
        IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo);
        /// <summary>
        /// Returns all accessors for the item, the default one included.
        /// </summary>
        IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo);
    }
}
