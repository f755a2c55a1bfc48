/*
 * Builds and queries a WPF tree of download files, grouped first by bus node and then by group
 * path. SetData turns a sequence of DownloadFileInfo into root bus-node items. Each root holds
 * nested group items and file leaves, and these replace the control's current items. The query
 * methods walk those items through TreeListViewItem.GetLeafs and GetSelectedItems and keep only
 * file items. ExpertMode decides whether checkbox state limits the selection. Selecting a file
 * item rebuilds the context menu, and the two container overrides make TreeListViewItem serve as
 * both item and container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;

namespace Solnolia.Controls
{
    public class TreeListView : TreeView, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so every TreeListView instance shares one value. Setting it on one instance
        /// changes what every instance's getter and GetSelectedLeafs see, but only the instance
        /// that was set raises PropertyChanged.
        /// </summary>
        private static bool _expertMode = false;
        private string _status = string.Empty;

		#region Constructors

		public TreeListView()
        {
            // Subscribed for the control's whole lifetime, so the context menu is rebuilt on every
            // selection change.
            this.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(OnSelectedItemChanged);
        }

        #endregion

        void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeListViewItem selectedItem = this.SelectedItem as TreeListViewItem;
            // Cleared first so that a bus node, a group or an empty selection keeps no menu left
            // over from an earlier file selection.
            this.ContextMenu = null;
            if (selectedItem == null)
            {
                return;
            }

            if (selectedItem.IsFileItem)
            {
                // The Diff entry appears only when the DiffTool value under Motion\Eval is
                // non-empty. With the empty default there is no menu at all.
                if (!string.IsNullOrEmpty(RegistryHelper.GetValue("Motion\\Eval", "DiffTool", string.Empty).ToString()))
                {
                    this.ContextMenu = new ContextMenu();
                    this.ContextMenu.Items.Add(new MenuItem() { Header = "Diff" });
                }
            }
        }

        #region Properties

        public bool ExpertMode
        {
            get { return _expertMode; }
            set
            {
                if (_expertMode != value)
                {
                    _expertMode = value;
                    this.NotifyPropertyChanged("ExpertMode");
                }
            }
        }

        public string Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    this.NotifyPropertyChanged("Status");
                }
            }
        }

        #endregion

        /// <summary>
        /// Replaces all existing items, so checkbox, compare and copy state held in the old items
        /// is dropped. The new items start with their constructor defaults.
        /// </summary>
        internal void SetData(IEnumerable<DownloadFileInfo> configFiles)
        {
            IEnumerable<TreeViewItem> rootItems = ToTreeViewItems(configFiles);
            this.Items.Clear();
            foreach (TreeViewItem item in rootItems)
            {
                this.Items.Add(item);
            }
        }

        #region Public methods

        /// <summary>
        /// Maps every file leaf to its nearest bus-node ancestor, removes duplicates by reference
        /// and sorts by BusNodeID. Bus nodes with no file below them are not returned.
        /// </summary>
        internal IEnumerable<TreeListViewItem> GetBusNodeItems()
        {
            return GetAllLeafs()
                    .Select(i => i.GetBusNodeAncestor())
                    .Distinct()
                    .OrderBy(bn => bn.BusNode.BusNodeID);
        }

        /// <summary>
        /// Collects leaves from every root recursively, then keeps only items with Info. Empty
        /// groups and childless bus nodes are also leaves in GetLeafs but carry no Info.
        /// </summary>
        internal IEnumerable<TreeListViewItem> GetAllLeafs()
        {
            List<TreeListViewItem> leafs = new List<TreeListViewItem>();
            foreach (TreeListViewItem root in this.Items)
            {
                leafs.AddRange(root.GetLeafs());
            }

            return leafs.Where(i => i.Info != null);
        }

        /// <summary>
        /// Outside expert mode the checkboxes are ignored and every file item counts as selected.
        /// In expert mode only leaves whose own stored check value is true are returned.
        /// </summary>
        internal IEnumerable<TreeListViewItem> GetSelectedLeafs()
        {
            if (!_expertMode)
            {
                return GetAllLeafs();
            }

            List<TreeListViewItem> leafs = new List<TreeListViewItem>();
            foreach (TreeListViewItem root in this.Items)
            {
                leafs.AddRange(root.GetSelectedItems());
            }

            return leafs.Where(i => i.Info != null);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Works in two passes: first one root item per distinct bus node, then file items placed
        /// under group items, which are found or created by path keys in dic. Files with a null
        /// Target are left out of both passes.
        /// </summary>
        private static IEnumerable<TreeViewItem> ToTreeViewItems(IEnumerable<DownloadFileInfo> cfgFiles)
        {
            // The copy enumerates the source once, even though it is queried several times below.
            List<DownloadFileInfo> cfgfilesCopy = new List<DownloadFileInfo>(cfgFiles);
            List<TreeViewItem> rootItems = new List<TreeViewItem>();
            Dictionary<string, TreeListViewItem> dic = new Dictionary<string, TreeListViewItem>();

            // Erstelle erst die (hübsch) sortierten BusNode-TreeViewItems ... 
            IEnumerator<int> busNodeIdE = cfgfilesCopy
                                            .Where(c => c.Target != null)
                                            .Select(c => c.Target.BusNodeID)
                                            .Distinct()
                                            .OrderBy(i => i < 0 ? 99999 : i)
                                            .ToList()
                                            .GetEnumerator();

            // Roots follow ascending BusNodeID with negative IDs mapped to 99999, so IDs 3, -1 and
            // 0 give roots in the order 0, 3, -1.
            while (busNodeIdE.MoveNext())
            {
                int busNodID = busNodeIdE.Current;

                // The first file that targets this ID supplies the IBusNode used for the root
                // item.
                IBusNode node = cfgfilesCopy
                                    .First(c => c.Target != null && c.Target.BusNodeID == busNodID)
                                    .Target;

                // Root keys take the form \<BusNodeID>, for example \3. Group keys extend this
                // prefix, so the first segment of every path is the bus node.
                string key = "\\" + node.BusNodeID;

                var item = new TreeListViewItem(node);

                dic.Add(key, item);
                rootItems.Add(item);

            }

            List<DownloadFileInfo> paramsList = new List<DownloadFileInfo>(cfgfilesCopy.Where(c => c.Target != null));
            // Sorting by CreateSortKey fixes the order in which group items are created and files
            // are appended, and that is the order they appear under each node.
            paramsList.Sort(Compare);

            foreach (DownloadFileInfo fileInfo in paramsList)
            {
                // For BusNodeID 3 and Group \Params\Axis\ the key is \3\Params\Axis. A Group of \
                // or an empty Group reduces to \3, so the file goes straight under the bus node.
                string key = "\\" + fileInfo.Target.BusNodeID + fileInfo.Group.TrimEnd('\\');

                if (!dic.ContainsKey(key))
                {
                    // Für die Virtuellen Items müsste ich alle Elemente hinzufügen, die noch nicht in der dic existieren:
                    string[] keyParts = key.Split(new char[]{'\\'}, StringSplitOptions.RemoveEmptyEntries);
                    // Walks the key one segment at a time, reusing existing items and creating
                    // missing ones. For \3\Params\Axis with only \3 present, it reuses root 3,
                    // creates Params under it, then creates Axis under Params.
                    string subKey = string.Empty;
                    TreeListViewItem parent = null; 

                    foreach (string item in keyParts)
                    {
                        subKey += "\\" + item;
                        TreeListViewItem groupItem = null;

                        if (dic.ContainsKey(subKey))
                        {
                            // Wenn die Gruppe bereits existiert, diese für das SubItem verwenden ...
                            groupItem = dic[subKey];
                            parent = groupItem;
                        }
                        else
                        {
                            // Ansonsten neue Gruppe erzeugen und hinzufügen ...
                            groupItem = new TreeListViewItem(item);
                            dic.Add(subKey, groupItem);
                            // A new item is attached only under the item of the previous segment.
                            // Items created here are never added to rootItems.
                            if (parent != null)
                            {
                                parent.Items.Add(groupItem);
                            }
                            parent = groupItem;
                        }
                    }
                }

                dic[key].Items.Add(new TreeListViewItem(fileInfo));
            }

            return rootItems;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Any data item that is not already a TreeListViewItem is wrapped in a new
        /// TreeListViewItem.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        /// <summary>
        /// Items added by SetData are TreeListViewItem instances, so they serve as their own
        /// containers and keep their state.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Ordinal comparison of the keys built by CreateSortKey.
        /// </summary>
        private static int Compare(DownloadFileInfo f1, DownloadFileInfo f2)
        {
            return string.Compare(CreateSortKey(f1), CreateSortKey(f2), StringComparison.Ordinal);
        }

        /// <summary>
        /// Builds BusNodeID-groupIndex-RemotePath with three-digit zero padding. For example, ID 3,
        /// a group at index 1 and path /cfg/a.ini give 003-001-/cfg/a.ini. A group missing from
        /// AllGroups gets 999 and sorts after the known groups of the same node.
        /// </summary>
        private static string CreateSortKey(DownloadFileInfo file)
        {
            string result = string.Empty;

            try
            {
                List<string> allGroups = DownloadFileInfo.AllGroups.ToList();
                int groupIndex = (allGroups.Contains(file.Group)) ? allGroups.IndexOf(file.Group) : 999;
                result = string.Format("{0:000}-{1:000}-{2}", file.Target.BusNodeID, groupIndex, file.RemotePath);
            }
            catch (System.Exception)
            {
            }
            // Any exception leaves the empty string, and under ordinal comparison that sorts
            // before every non-empty key.
            return result;
        }
        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// INotifyPropertyChanged implementation.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name; nothing happens when there are no
        /// subscribers.
        /// </summary>
        protected void NotifyPropertyChanged(string sProp)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(sProp));
            }
        }

        #endregion
    }
}
