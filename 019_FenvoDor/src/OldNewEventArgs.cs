/*
 * Event data carrying a value from before and after a change; both are set in the constructor, and
 * only derived classes can reassign them.
 */
using System;

namespace FenvoDor
{
    public class OldNewEventArgs<T> : EventArgs
    {
        public OldNewEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue
        {
            get;
            protected set;
        }

        public T NewValue
        {
            get;
            protected set;
        }
    } 
}
