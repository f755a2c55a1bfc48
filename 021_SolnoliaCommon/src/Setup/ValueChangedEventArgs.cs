/*
 * Event data naming the data item whose value changed. SourceID reads that item's ID on each
 * access.
 */
using System;

namespace Solnolia.Common.Setup
{
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(IJetDataItemBase source)
        {
            Source = source;
        }

        public IJetDataItemBase Source { get; private set; }
        public string SourceID { get { return Source.ItemInfo.ID; } }
    }
}
