/*
 * Event data that carries the data item whose value changed. SourceID reads the ID from
 * Source.ItemInfo on each access instead of storing it.
 */
#region Using Directives

using System;

#endregion

namespace Solnolia.Motion.Setup.Model.DataItems;

public class ValueChangedEventArgs : EventArgs
{
    public ValueChangedEventArgs(IJetDataItemBase source)
    {
        this.Source = source;
    }

    public IJetDataItemBase Source { get; private set; }
    public string SourceID { get { return this.Source.ItemInfo.ID; } }
}
