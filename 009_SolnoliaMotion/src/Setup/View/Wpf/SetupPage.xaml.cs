/*
 * Works out which remote update items the visible controls of a setup page need. When its
 * DataContext implements IUpdateItems, the page caches that object's update groups.
 * GetVisibleItems walks the visual tree for value editors and command buttons, collects their UIDs
 * and item infos, and expands each info through its DependentUpon chain. It then returns every
 * item in the cached groups whose UID matches. It reads that cache, so a DataContext implementing
 * IUpdateItems must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.Wpf.DataItem;
using Solnolia.Motion.Setup.ViewModel;
using DevExpress.Xpf.Grid;
using System.Windows.Media;

namespace Solnolia.Motion.Setup.View.Wpf
{
    public class SetupPage : UserControl
    {
        private IUpdateItems _updateItems;
        private IJetUpdateGroup[] _updateGroups;

        public SetupPage()
        {
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// A new DataContext that does not implement IUpdateItems leaves the previous cache in
        /// place.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(DataContext is IUpdateItems)
            {
                _updateItems = (IUpdateItems)DataContext;
                // The array reference is read once here; if the view model later replaces
                // UpdateItems, this cache keeps the old array.
                _updateGroups = _updateItems.UpdateItems;
            }
        }

        public IEnumerable<IJetUpdateItem> GetVisibleItems()
        {
            // Maps UID to item info; the first editor seen with a UID wins and later editors with
            // the same UID are skipped.
            var visibleDataItems = new Dictionary<string, IJetDataItemInfo>();

            var valueEditors = FindVisualChildren<ValueEditorBase>(this).ToList();
            foreach (var dependencyObject in valueEditors)
            {
                if (dependencyObject.UID != null && !visibleDataItems.ContainsKey(dependencyObject.UID))
                {
                    // The stored info may be null when the editor has no DataItemContext; its
                    // dependencies are then skipped.
                    visibleDataItems.Add(dependencyObject.UID, dependencyObject.DataItemContext?.ItemInfo);
                }
            }
            visibleDataItems.Keys.ToList().Sort();

            // Command buttons add the items they update, keyed by GetUID, which gives "???" for an
            // entry that is not an IJetUpdateItem.
            List<CommandButton> commandButtons = FindVisualChildren<CommandButton>(this).ToList();
            var visibleCommandItems = new Dictionary<string, IJetDataItemInfo>();
            foreach (var button in commandButtons)
            {
                if(button.UpdateItems != null)
                {
                    var sefsf = button.UpdateItems.ToList();
                    foreach (var item in sefsf)
                    {
                        var key = ViewUtilities.GetUID(item as IJetUpdateItem);
                        if (!visibleCommandItems.ContainsKey(key))
                        {
                            visibleCommandItems.Add(key, item?.ItemInfo);
                        }
                    }
                }
            }
            visibleCommandItems.Keys.ToList().Sort();

            // Editor entries take precedence: a command key that an editor already added is not
            // added again.
            foreach(var item in visibleCommandItems)
            {
                if(!visibleDataItems.Keys.Contains(item.Key))
                {
                    visibleDataItems.Add(item.Key, item.Value);
                }
            }


            var uids = new List<string>();
            // Each non-null info is expanded transitively; dependency IDs are kept even when no
            // item in the groups has them.
            foreach (var infoParent in visibleDataItems.Values)
            {
                if (infoParent == null)
                {
                    continue;
                }
                List<string> children = Get(infoParent).ToList();
                uids.AddRange(children);

            }
            uids.Sort();

            // Union removes repeats between direct UIDs and dependency IDs. Example: editor "A"
            // depends on "B" and "B" on "C", so the result is A, B, C.
            var allUids = visibleDataItems.Keys.Union(uids);

            var newItems = new List<IJetUpdateItem>();
            foreach(var uid in allUids)
            {
                // Each UID is compared with every item in all groups, so a UID held by several
                // groups yields several items, and a UID with no match adds nothing.
                var matchingItems = _updateGroups.SelectMany(group => group.Items).Where(i => Equals(ViewUtilities.GetUID(i), uid)).ToList();
                if(matchingItems.Any())
                {

                    newItems.AddRange(matchingItems);
                }
            }

            return newItems;
        }

        /// <summary>
        /// Breadth-first walk over DependentUpon, yielding every dependency ID, including ones with
        /// no matching item. Each dependency item is walked at most once, so cyclic dependencies end.
        /// </summary>
        private IEnumerable<string> Get(IJetDataItemInfo parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            var queue = new Queue<IJetDataItemInfo>(new[] { (IJetDataItemInfo)parent });
            var visited = new HashSet<string>();
            while (queue.Any())
            {
                var next = queue.Dequeue();

                foreach (string depItemId in next.DependentUpon)
                {
                    // An ID referenced by several infos is yielded once per reference; the
                    // caller's Union removes the repeats.
                    yield return depItemId;

                    // The dependency is found by ItemInfo.ID rather than GetUID, and only the
                    // first match is followed.
                    var depItem = _updateGroups.SelectMany(group => group.Items).OfType<IJetDataItemBase>().FirstOrDefault(i => Equals(i.ItemInfo.ID, depItemId));
                    if(depItem != null && visited.Add(depItemId))
                    {
                        queue.Enqueue(depItem.ItemInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Breadth-first visual tree walk yielding each descendant of type T, nested matches
        /// included; the root itself is never yielded. The walk is lazy, so the tree is read as the
        /// sequence is enumerated.
        /// </summary>
        private static IEnumerable<T> FindVisualChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            var queue = new Queue<DependencyObject>(new[] { parent });
            while (queue.Any())
            {
                var reference = queue.Dequeue();
                var childCount = VisualTreeHelper.GetChildrenCount(reference);
                for (var i = 0; i < childCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(reference, i);

                    if (child is T)
                    {
                        yield return (T)child;
                    }

                    queue.Enqueue(child);
                }
            }
        }
    }
}
