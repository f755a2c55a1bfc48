/*
 * Extends ObservableCollection so a batch of items can be inserted, or removed from the front,
 * with one Reset notification instead of one event per item. Both bulk methods edit the underlying
 * Items list directly, which raises no events, and then call the shared reset helper once at the
 * end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Solnolia.Controls.OutputWindow.ViewModels
{
  internal class BulkObservableCollection<T> : ObservableCollection<T>
  {
    public void InsertRange(int index, IEnumerable<T> items)
    {
      List<T> fast_items = items.ToList();
      if (fast_items.Count == 0)
        return;
      CheckReentrancy();
      for (int i = 0; i < fast_items.Count; i++)
        this.Items.Insert(index + i, fast_items[i]);
      this.RaiseResetNotification();
    }

    public void RemoveFirst(int count)
    {
      if (count <= 0)
        return;
      CheckReentrancy();
      // The count is clamped to the current size, so RemoveFirst(10) on a collection of 4 items
      // removes all 4 and still raises one reset.
      int removeCount = Math.Min(count, Count);
      for (int i = 0; i < removeCount; i++)
        this.Items.RemoveAt(0);
      this.RaiseResetNotification();
    }

    private void RaiseResetNotification()
    {
      this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
      this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
      this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
  }
}
