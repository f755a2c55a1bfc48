/*
 * On every layout pass, gathers the update items that each SetupPage in its visual tree reports as
 * visible, removes duplicates, and loads them into one private update group exposed as
 * VisibleDataItems, then raises VisibleItemsChanged. The group replaces its whole contents on each
 * refresh and keeps only items whose ID starts with "MC0". Listeners are expected to read
 * VisibleDataItems when the event fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup.View.Wpf
{
    public class MotionSetupBase : UserControl
    {
        /// <summary>
        /// Update group whose item set is replaced as a whole; it starts enabled and not optimized,
        /// with a 500 ms interval and divider 0.
        /// </summary>
        private class VisibleItems : IJetUpdateGroup
        {
            public string Name { get; private set; }

            public ICollection<IJetUpdateItem> Items => _items;

            public bool Disabled { get; set; }
            public bool Optimize { get; set; }
            public int UpdateIntervalMs { get; set; }
            public uint UpdateDivider { get; set; }

            /// <summary>
            /// Items returns this same set, so callers see each refresh as it happens; the HashSet
            /// holds an item added twice only once.
            /// </summary>
            private readonly HashSet<IJetUpdateItem> _items = new HashSet<IJetUpdateItem>();

            public VisibleItems()
            {
                Name = "Motion Setup";

                Disabled = false;
                Optimize = false;
                UpdateIntervalMs = 500;
                UpdateDivider = 0;
            }

            public void SetItems(string name, IEnumerable<DataItem.ValueEditorBase> items)
            {
                // Editors that are null or have no UID are dropped before their DataContext is
                // read.
                var valueEditors = items.Where(c => c != null && c.UID != null).ToList();

                // OfType keeps only the editors whose DataContext implements IJetUpdateItem.
                List<IJetUpdateItem> sf = valueEditors.Select(c => c.DataContext).OfType<IJetUpdateItem>().ToList();
                SetItems("xxx", sf);
            }

            public void SetItems(string name, IEnumerable<IJetUpdateItem> items)
            {
                var newItems2 = items.Where(i => i.ID.StartsWith("MC0")).ToList();


                Name = $"Motion Setup - {name}";

                // Clearing before UnionWith makes items that are no longer visible drop out of the
                // group.
                _items.Clear();
                _items.UnionWith(newItems2);
            }
        }

        private readonly VisibleItems _visibleItems = new VisibleItems();

        public event EventHandler VisibleItemsChanged;

        public MotionSetupBase()
        {
            // LayoutUpdated fires after each layout pass, so the full tree walk in the handler
            // runs often.
            LayoutUpdated += OnLayoutUpdated;
        }

        public IJetUpdateGroup VisibleDataItems => _visibleItems;

        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            var newItems = new List<IJetUpdateItem>();
            foreach(var page in this.FindVisualChildren<SetupPage>().ToList())
            {
                var visibleItems = page.GetVisibleItems();
                newItems.AddRange(visibleItems);
            }

            newItems = newItems.Distinct().ToList();

            _visibleItems.SetItems("McxSetup", newItems);
            // Raised after every layout pass, even when the set has not changed.
            VisibleItemsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
