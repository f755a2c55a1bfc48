using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Solnolia.Controls.WPF;

namespace Solnolia.Controls.WPF
{
    public class IPAddressComparer<T> : IComparer<T>
    {
        readonly bool _bDescending;
        public IPAddressComparer(bool bDescending)
        {
            _bDescending = bDescending;
        }
        public int Compare(T x, T y)
        {
            string one = x as string;
            // Null, empty or non-string values become the lowest address when ascending and the
            // highest when descending. Either way they sort to the top.
            if (String.IsNullOrEmpty(one))
                one = _bDescending ? "255.255.255.255" : "0.0.0.0";
            string two = y as string;
            if (String.IsNullOrEmpty(two))
                two = _bDescending ? "255.255.255.255" : "0.0.0.0";
            // Values need two to four numeric dot-separated parts, otherwise Version.Parse throws.
            Version oneAddress = Version.Parse(one);
            Version twoAddress = Version.Parse(two);

            if (oneAddress > twoAddress)
                return _bDescending ? -1 : 1;

            if (oneAddress < twoAddress)
                return _bDescending ? 1 : -1;

            return 0;
        }
    }
    /// <summary>
    /// Non-generic form for list views. It reads the named string property from each item by
    /// reflection, so x and y may be different types. Both must be non-null.
    /// </summary>
    public class IPAddressComparer : IComparer
    {
        private readonly ListSortDirection _direction;
        private readonly string _propertyName;

        public IPAddressComparer(ListSortDirection direction, string propertyName)
        {
            _direction = direction;
            _propertyName = propertyName;
        }
        public int Compare(object x, object y)
        {
            Type xType = x.GetType();
            Type yType = y.GetType();
            PropertyInfo xProp = xType.GetProperty(_propertyName);
            PropertyInfo yProp = yType.GetProperty(_propertyName);
            if (xProp == null || yProp == null)
                return 0; // wrong property name
            string xVal = "";
            string yVal = "";
            // If either getter throws, the unread value stays empty and sorts to the top like an
            // empty address.
            try
            {
                xVal = xProp.GetValue(x, null) as string;
                yVal = yProp.GetValue(y, null) as string;
            }
            catch (Exception)  // just to prevent crashing
            {
            }
            bool bDescending = _direction == ListSortDirection.Descending;
            if (String.IsNullOrEmpty(xVal))
                xVal = bDescending ? "255.255.255.255" : "0.0.0.0";
            if (String.IsNullOrEmpty(yVal))
                yVal = bDescending ? "255.255.255.255" : "0.0.0.0";

            Version xAddress = Version.Parse(xVal);
            Version yAddress = Version.Parse(yVal);
            if (xAddress > yAddress)
                return bDescending ? -1 : 1;

            if (xAddress < yAddress)
                return bDescending ? 1 : -1;

            return 0;
        }
    }

    /// <summary>
    /// Extends ObservableCollection allowing "inPlace" sorting instead of "recreate" sorting
    /// </summary>
    /// <seealso cref="https://stackoverflow.com/a/3056411/3661098"/>
    public class ObservableCollectionEx<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        // Summary:
        //     Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection`1
        //     class.
        public ObservableCollectionEx()
            : base() { }
        //
        // Summary:
        //     Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection`1
        //     class that contains elements copied from the specified list
        //
        // Parameters:
        //   list:
        //     The list from which the elements are copied.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The list parameter cannot be null.
        public ObservableCollectionEx(List<T> l)
            : base(l) { }

        // Summary:
        //     Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection`1
        //     class that contains elements copied from the specified collection.
        //
        // Parameters:
        //   collection:
        //     The collection from which the elements are copied.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The collection parameter cannot be null.
        public ObservableCollectionEx(IEnumerable<T> l)
            : base(l) { }

        /// <summary>
        /// Sorts by moving existing items, so bound views get Move notifications rather than a
        /// rebuilt collection.
        /// </summary>
        public void Sort<TKey>(Func<T, TKey> keySelector)
        {
            InternalSort(this.Items.OrderBy(keySelector));
        }

        public void SortDescending<TKey>(Func<T, TKey> keySelector)
        {
            InternalSort(this.Items.OrderByDescending(keySelector));
        }

        public void Sort<TKey>(Func<T, TKey> keySelector, IComparer<TKey> comparer)
        {
            InternalSort(this.Items.OrderBy(keySelector, comparer));
        }

        /// <summary>
        /// Moves items in minimum number of steps, considering that some items may already be in place
        /// </summary>
        /// <param name="sortedItems"></param>
        private void InternalSort(IEnumerable<T> sortedItems)
        {
            // Fixes every target index before Move starts rearranging Items.
            var sortedItemsList = sortedItems.ToList();

            var equality = EqualityComparer<T>.Default;
            for (int i = 0; i < sortedItemsList.Count; i++)
            {
                // Example: [c,a,b] sorts to [a,b,c]. Moving a from 1 to 0 gives [a,c,b], then b
                // from 2 to 1 gives [a,b,c], and c is already at 2.
                int oldIndex = i;
                while (!equality.Equals(Items[oldIndex], sortedItemsList[i]))
                    oldIndex++;
                Move(oldIndex, i);
            }
        }
    }
}
