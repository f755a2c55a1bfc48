using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Solnolia.Controls.WPF
{
    /// <summary>
    /// List for view bindings whose content is an immutable list: each change replaces the content
    /// under a lock and raises CollectionChanged, so readers on other threads always enumerate a
    /// consistent snapshot. The Do* methods compute the change from the current content.
    /// </summary>
    public class ObservableImmutableList<T> : IList<T>, IList, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly object _lock = new object();
        private ImmutableList<T> _items;

        public ObservableImmutableList() : this(ImmutableList<T>.Empty)
        {
        }

        public ObservableImmutableList(IEnumerable<T> items)
        {
            _items = ImmutableList.CreateRange(items);
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public int Count => _items.Count;

        public T this[int index]
        {
            get => _items[index];
            set
            {
                T old;
                lock (_lock)
                {
                    old = _items[index];
                    _items = _items.SetItem(index, value);
                }
                Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
            }
        }

        /// <summary>Replaces the content by what the operation returns for the current content.</summary>
        public void DoOperation(Func<ImmutableList<T>, ImmutableList<T>> operation)
        {
            lock (_lock)
                _items = operation(_items);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void DoAdd(Func<ImmutableList<T>, T> valueProvider)
        {
            T item;
            int index;
            lock (_lock)
            {
                item = valueProvider(_items);
                index = _items.Count;
                _items = _items.Add(item);
            }
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }

        public void DoAddRange(Func<ImmutableList<T>, IEnumerable<T>> valueProvider)
        {
            DoOperation(items => items.AddRange(valueProvider(items)));
        }

        public void DoInsert(Func<ImmutableList<T>, KeyValuePair<int, T>> valueProvider)
        {
            KeyValuePair<int, T> entry;
            lock (_lock)
            {
                entry = valueProvider(_items);
                _items = _items.Insert(entry.Key, entry.Value);
            }
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, entry.Value, entry.Key));
        }

        public void DoRemoveAt(Func<ImmutableList<T>, int> indexProvider)
        {
            T item;
            int index;
            lock (_lock)
            {
                index = indexProvider(_items);
                item = _items[index];
                _items = _items.RemoveAt(index);
            }
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        }

        public void Add(T item) => DoAdd(_ => item);

        public void Insert(int index, T item) => DoInsert(_ => new KeyValuePair<int, T>(index, item));

        public void RemoveAt(int index) => DoRemoveAt(_ => index);

        public bool Remove(T item)
        {
            int index;
            lock (_lock)
                index = _items.IndexOf(item);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        public void Clear() => DoOperation(items => items.Clear());

        public int IndexOf(T item) => _items.IndexOf(item);

        public bool Contains(T item) => _items.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        public bool IsReadOnly => false;

        private void Raise(NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(this, args);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }

        #region IList (for bindings)

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        object IList.this[int index] { get => this[index]; set => this[index] = (T)value; }
        bool IList.IsFixedSize => false;
        bool ICollection.IsSynchronized => true;
        object ICollection.SyncRoot => _lock;
        int IList.Add(object value) { Add((T)value); return Count - 1; }
        bool IList.Contains(object value) => value is T item && Contains(item);
        int IList.IndexOf(object value) => value is T item ? IndexOf(item) : -1;
        void IList.Insert(int index, object value) => Insert(index, (T)value);
        void IList.Remove(object value) { if (value is T item) Remove(item); }
        void ICollection.CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);

        #endregion
    }
}
