/*
 * Extends ObservableCollection so that rows can be inserted, removed, added or cleared without a
 * change event for each, by working on the inner Items list directly. Listeners learn of such
 * changes only through NotifyItemsChanged, which raises Count and indexer property changes and one
 * Reset event, and does nothing while LockNotifications is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solnolia.JetLiveView.ViewModel
{
    public class SmartCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        #region LockNotifications

        private bool _LockNotifications;

        public bool LockNotifications
        {
            get { return _LockNotifications; }
            set
            {
                // Only a change from true to false triggers the catch-up notification; setting
                // false again does nothing.
                bool lockOff = (_LockNotifications != value && value == false);
                _LockNotifications = value;
                if (lockOff) NotifyItemsChanged();
            }
        }

        #endregion
        #region Constructor

        public SmartCollection()
        { }

        public SmartCollection(System.Collections.Generic.IEnumerable<T> collection) :
            base(collection)
        { }

        public SmartCollection(List<T> list)
            : base(list)
        { }

        #endregion

        public void InsertItem(int index, T item)
        {
            Items.Insert(index, item);
        }

        public int FindIndex(T item)
        {
            int idx = 0;
            foreach (T e in Items)
            {
                // Matches by reference, unlike IndexOf, which uses equality.
                if (Object.ReferenceEquals(e, item)) return idx;
                idx++;
            }
            return -1;
        }

        public void RemoveItem(T item)
        {
            Items.Remove(item);
        }

        public void ClearItems()
        {
            Items.Clear();
        }

        public void AddItem(T item)
        {
            Items.Add(item);
        }

        public void NotifyItemsChanged()
        {
            if (LockNotifications) return;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }
} /** namespace */
