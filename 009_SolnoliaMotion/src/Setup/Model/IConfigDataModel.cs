/*
 * Access to configuration data items by Jet ID. Exists lets a caller test an ID, and two events
 * report configuration and operating state changes.
 */
using System;
using System.Collections.Generic;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Model
{
    public interface IConfigDataModel
    {
        event EventHandler ConfigurationChanged;
        event EventHandler OperatingStateChanged;

        bool Exists(string jetID);
        IJetDataItemBase GetItem(string jetID);
        IEnumerable<IJetDataItemInfo> GetDataItemInfos();
    }
}
