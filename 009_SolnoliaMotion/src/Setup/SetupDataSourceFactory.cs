/*
 * Adapts a command context to the setup data source interface, so setup code can read and write
 * data items by ID through that context. Create wraps the given context in a private adapter.
 * Reads refresh an item before taking its value, while writes only assign to it. Indexed reads set
 * an index item and then read a data item at each step. Command lookup, info enumeration and the
 * cyclic-update flag throw NotSupportedException.
 */
using System;
using System.Collections.Generic;

using Solnolia.Common.DataTypes;
using Solnolia.Common.Setup;

// Creates a ISetupDataSource from a ICommandContext. 

namespace Solnolia.Motion.Setup
{
    public sealed class SetupDataSourceFactory
    {
        public static ISetupDataSource Create(ICommandContext cmdContext)
        {
            return new SetupContextCommand(cmdContext);
        }

        private class SetupContextCommand : ISetupDataSource
        {
            private readonly ICommandContext _cmdContext;

            public SetupContextCommand(ICommandContext cmdContext)
            {
                _cmdContext = cmdContext;
            }

            public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
            {
                // The range is inclusive: idxFrom 2 and idxTo 4 give three slots, filled at
                // positions 0 to 2.
                var result = new T[idxTo + 1 - idxFrom];
                for (var i = idxFrom; i <= idxTo; i++)
                {
                    // Each read depends on the index just written, and the index item keeps idxTo
                    // after the loop.
                    SetValue(indexJetID, i);
                    result[i - idxFrom] = GetValue<T>(dataJetID);
                }
                return result;
            }

            public T GetValue<T>(string jetID)
            {
                // The cast throws InvalidCastException if the item is not typed as T.
                var di = (IJetDataItem<T>)_cmdContext.GetDataItem(jetID);
                di.Refresh();
                T result = di.Value;
                return result;
            }

            public void SetValue<T>(string jetID, T value)
            {
                var di = (IJetDataItem<T>)_cmdContext.GetDataItem(jetID);
                di.Value = value;
            }

            public IJetDataItemBase GetItem(string jetID)
            {
                return _cmdContext.GetDataItem(jetID);
            }

            public IJetDataItemBase GetDataItem(string jetID)
            {
                return GetItem(jetID);
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return _cmdContext.GetDataItemInfo(jetID);
            }

            public ISetupCommand GetCommand(string cmdID)
            {
                throw new NotSupportedException();
            }

            public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                throw new NotSupportedException();
            }

            public bool IsCyclicUpdateActive => throw new NotSupportedException();
        }
    }
}
