/*
 * Holds a fixed description of one value group: its ID, name, access type and a read-only copy of
 * its data items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Motion.DeviceValueWizard
{
    public class GroupItemInfo
    {
        public GroupItemInfo(String id, String name, AccessType accessType, IEnumerable<DataItemInfo> items)
        {
            ID = id;
            Name = name;
            AccessType = accessType;
            Items = items.ToList().AsReadOnly();
            // The group is expert only when it holds exactly one item and that item is user
            // defined, so an empty group is never expert.
            IsExpertGroup = Items.Count() == 1 && Items.First().IsUserDefined;
        }

        public String ID { get; private set; }
        public String Name { get; private set; }
        public AccessType AccessType { get; private set; }
        public bool IsExpertGroup { get; private set; }
        public IEnumerable<DataItemInfo> Items { get; private set; }
    }
}
