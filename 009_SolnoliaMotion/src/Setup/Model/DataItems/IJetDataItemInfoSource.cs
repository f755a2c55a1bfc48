/*
 * Lookup of data item descriptions, either all of them or one by its Jet ID.
 */
using System.Collections.Generic;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    public interface IJetDataItemInfoSource
    {
        IEnumerable<IJetDataItemInfo> GetDataItemInfos();
        IJetDataItemInfo GetDataItemInfo(string jetID);
    }
}
