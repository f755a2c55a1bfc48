/*
 * Adapts an ICommandContext into a setup data source that reads and writes data items by ID. Reads
 * fetch the item from the context, refresh it and return its value. Indexed reads write each index
 * to one item before reading another, so they rely on that order. Command lookup, info listing and
 * cyclic update status throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel
{
    public sealed class SetupDataSourceFactory
    {
        public static ISetupDataSource Create(ICommandContext cmdContext)
        {
            return new SetupContextCommand(cmdContext);
        }
        private class SetupContextCommand : ISetupDataSource, IJetDataItemInfoSource
        {
            private readonly ICommandContext _cmdContext;
            public SetupContextCommand(ICommandContext cmdContext)
            {
                _cmdContext = cmdContext;
            }

            public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
            {
                // The range is inclusive: idxFrom 2 and idxTo 4 give 3 slots, and idxTo one below
                // idxFrom gives an empty array.
                T[] values = new T[(idxTo + 1) - idxFrom];
                for (int idx = idxFrom; idx <= idxTo; ++idx)
                {
                    // The index item is written before each read, so every read happens under its
                    // own index.
                    SetValue(indexJetID, idx);
                    values[idx - idxFrom] = GetValue<T>(dataJetID);
                }
                return values;
            }

            public T GetValue<T>(string jetID)
            {
                // The cast throws InvalidCastException if T differs from the item's type; Refresh
                // runs first so Value is current.
                var dataItem = (IJetDataItem<T>)_cmdContext.GetDataItem(jetID);
                dataItem.Refresh();
                return dataItem.Value;
            }
            public void SetValue<T>(string jetID, T value)
            {
                ((IJetDataItem<T>)_cmdContext.GetDataItem(jetID)).Value = value;
            }
            public IJetDataItemBase GetItem(string jetID)
            {
                return _cmdContext.GetDataItem(jetID);
            }

            public IJetDataItemBase GetDataItem(string jetID)
            {
                return GetItem(jetID);
            }
            public Solnolia.Common.DataTypes.IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return _cmdContext.GetDataItemInfo(jetID);
            }
            public ISetupCommand GetCommand(string cmdID)
            {
                throw new NotSupportedException();
            }
            public IEnumerable<Solnolia.Common.DataTypes.IJetDataItemInfo> GetDataItemInfos()
            {
                throw new NotSupportedException();
            }
            public bool IsCyclicUpdateActive
            {
                get { throw new NotSupportedException(); }
            }
        }
    }
}
