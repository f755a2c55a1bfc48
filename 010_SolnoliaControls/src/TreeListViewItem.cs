/*
 * Represents one node of the download tree: a bus-node root, a virtual group or a file leaf. Which
 * kind it is depends on the constructor used, and the kinds are told apart by whether BusNode or
 * Info is set. File items carry compare, copy, local-file and message state with change
 * notification, in the types that the converters in ValueConverters map to images, tooltips and
 * brushes. Check state is stored on leaves and derived upward. Reading IsChecked on a parent
 * recomputes it from the children, and setting it pushes the value down and notifies every
 * ancestor. GetLeafs, GetSelectedItems and GetBusNodeAncestor provide the recursive walks
 * TreeListView relies on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;

using Solnolia.Controls.Properties;

namespace Solnolia.Controls
{
	/// <summary>
	/// Represents an item in a <see cref="TreeListView"/>.
	/// </summary>
	public class TreeListViewItem : TreeViewItem, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty Info message that stands for no problem. Refresh assigns this same instance
		/// whenever the local file is available.
		/// </summary>
		private static readonly Message NoMessage = new Message(MessageType.Info, string.Empty);

        /// <summary>
        /// Leaves start checked, so in expert mode every file is selected until its checkbox is
        /// cleared.
        /// </summary>
        private bool? _isChecked = true;
		private FileCompareResult? _fileCompareResult;
		private CopyState _copyState;
		private bool _isLocalFileAvailable = true;
		private bool _localFileHasChanged = false;
		private Message _message = NoMessage;

        #region Constructors

        /// <summary>
        /// Default c´tor.
        /// </summary>
        public TreeListViewItem()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// c´tor that is called for <see cref="IBusNode"/> items.
        /// </summary>
        public TreeListViewItem(IBusNode busNode)
            : this(busNode.Name)
        {
			this.BusNode = busNode;
			// Replaces the bus name, which the chained string constructor set as DisplayName, with
			// the full label.
			this.DisplayName = GetDisplayName(busNode);

			// A node skipped because of a virtual setup starts with a warning message instead of
			// NoMessage.
			if (CompareAndDownloadDialog.IgnoreBecauseOfVirtualSetup(busNode))
			{
				_message = new Message(MessageType.Warning, Solnolia.Controls.Properties.Resources.StatusMsg_VirtualSetup);
			}
		}

		/// <summary>
		/// Produces Name (ModuleFamily - connection). For an Ethernet connection the part after the
		/// dash becomes IP: followed by the address, or IP: --- when IP is null. Other connection
		/// types use their own DisplayName.
		/// </summary>
		private static string GetDisplayName(IBusNode busNode)
		{
            string ip = busNode.ConnectionParam.DisplayName;

			if (busNode.ConnectionParam is JetConnectionParam.Ethernet connection)
            {
				string ipString = connection?.IP == null ? "---" : connection.IP.ToString();
				ip = string.Format("IP: {0}", ipString);
			}

            return string.Format("{0} ({1} - {2})", busNode.Name, busNode.ModuleFamily, ip);
        }

        /// <summary>
        /// c´tor that is called for <see cref="DownloadFileInfo"/> items.
        /// </summary>
        public TreeListViewItem(DownloadFileInfo fileInfo)
			: this(fileInfo.LocalFile.Name)
		{
			// Setting Info is what makes IsFileItem true and gives Refresh a file to check.
			this.Info = fileInfo;
			// File items start as Unknown (compare and copy), so the converters show the "unknown"
			// compare icon and no copy icon until a compare or copy runs.
			_fileCompareResult = Solnolia.Common.FileCompareResult.Unknown;
			_copyState = CopyState.Unknown;

			// A parameter file with an object name gets it appended after three spaces, for
			// example a.par   (Motor1).
			if (fileInfo is ParameterFileInfo pfi)
			{
				if (!string.IsNullOrEmpty(pfi.MetaInfo.ObjectName))
				{
					DisplayName = string.Format("{0}   ({1})", DisplayName, pfi.MetaInfo.ObjectName);
				}
			}

			// Config files copy their HasChanged flag into LocalFileHasChanged here, at
			// construction.
			if (fileInfo is ConfigFileInfo cfi)
			{
				LocalFileHasChanged = cfi.HasChanged;
			}

			// Runs last, so availability and the missing-file error reflect the disk when the item
			// is created.
			Refresh();
		}

        /// <summary>
        /// c´tor that is called for virtual (grouping) items.
        /// </summary>
        public TreeListViewItem(string groupName)
        {
            // Every other constructor chains here, so bus-node and file items also start expanded.
            DisplayName = groupName;
            IsExpanded = true;
        }

        #endregion Constructors

        #region Properties

        public bool IsFileItem
		{
			get { return this.Info != null; }
		}

		public bool IsBusNodeItem
		{
			get { return this.BusNode != null; }
		}

		public bool IsBusNodeSimulated
		{
			get {
				return
					CompareAndDownloadDialog.IgnoreBecauseOfVirtualSetup(this.BusNode) ||
					(this.Info != null && CompareAndDownloadDialog.IgnoreBecauseOfVirtualSetup(this.Info.Target));
			}
		}

		/// <summary>
		/// Refreshes LocalFile before reading Exists, so the check reflects the current disk state
		/// rather than an earlier read. Items without Info count as available and get NoMessage,
		/// while a missing file sets an Error message.
		/// </summary>
		internal void Refresh()
		{
			if (this.Info != null)
			{
				this.Info.LocalFile.Refresh();
			}
			this.IsLocalFileAvailable = this.Info == null || this.Info.LocalFile.Exists;
			this.Message = this.IsLocalFileAvailable ? NoMessage : new Message(MessageType.Error, Solnolia.Controls.Properties.Resources.CompareState_LocalFileMissing);
		}

        private int _level = -1;
        /// <summary>
        /// Depth in the tree. It is 0 when the owning items control is not a TreeListViewItem, as
        /// for roots, and otherwise the parent's level plus 1, so a file under a group under a bus
        /// node is at level 2. It is computed on first read and cached in _level, so later moves do
        /// not recompute it.
        /// </summary>
        public int Level
        {
            get
            {
                if (_level == -1)
                {
                    TreeListViewItem parent = ItemsControlFromItemContainer(this) as TreeListViewItem;
                    _level = (parent != null) ? parent.Level + 1 : 0;
                }

                return _level;
            }
        }

		/// <summary>
		/// An item with children never returns its stored value. It recomputes from its children on
		/// each read and stores the result. All children true gives true and all false gives false.
		/// Any other mix, including a child that returns null, gives null, so children true, true,
		/// false give null.
		/// </summary>
		public bool? IsChecked
		{
			get
			{
				if (this.HasItems)
				{
					int checkYes = 0;
					int checkNo = 0;
					int checkUnknown = 0;
					foreach (TreeListViewItem item in this.Items)
					{
						bool? childChecked = item.IsChecked;

						if (childChecked.HasValue)
						{
							if (childChecked.GetValueOrDefault() == false)
							{
								checkNo++;
							}
                            else
							{
								checkYes++;
							}
						}
						else
						{
							checkUnknown++;
						}
					}

                    if (this.Items.Count == checkYes)
					{
						_isChecked = true;
					}
                    else if (this.Items.Count == checkNo)
					{
						_isChecked = false;
					}
                    else
					{
						_isChecked = null;			// don´t know
					}
				}

				return _isChecked;
			}
			set
			{
				// Set all children.
				if (this.HasItems)
				{
					// Recursive: each child's setter pushes the value further down, so every
					// descendant gets it, including the leaves that GetSelectedItems reads.
					foreach (TreeListViewItem item in this.Items)
					{
						item.IsChecked = value;
					}
				}

				// Set this and inform all parents, because their state has changed implicitly
				// by setting this value.
				_isChecked = value;
                // The walk ends at a root, because a root's owner is the TreeListView rather than
                // a TreeListViewItem.
                for (TreeListViewItem self = this; self != null; self = ItemsControlFromItemContainer(self) as TreeListViewItem)
				{
                    self.NotifyPropertyChanged("IsChecked");
				}
			}
		}

		/// <summary>
		/// Only the constructors set it, and no change notification is raised.
		/// </summary>
		public string DisplayName { get; private set; }

		/// <summary>
		/// Remote path. Empty for virtual items.
		/// </summary>
		public string RemotePath
		{
			get
			{
				return this.Info != null ? this.Info.RemotePath : string.Empty;
			}
		}

		/// <summary>
		/// Constraint before file is copied to remote machine. None for virtual items.
		/// </summary>
		public DownloadConstraint Constraint
		{
			get
			{
				return this.Info != null ? this.Info.DownloadConstraint : DownloadConstraint.None;
			}
		}

		public FileCompareResult? FileCompareResult
		{
			get
			{
				return _fileCompareResult;
			}
			// A change also raises IsRemoteFileAvailable, because that value is derived from this
			// one.
			set
			{
				if (_fileCompareResult != value)
				{
					_fileCompareResult = value;
					this.NotifyPropertyChanged("FileCompareResult");
					this.NotifyPropertyChanged("IsRemoteFileAvailable");
				}
			}
		}

		public CopyState CopyState
		{
			get
			{
				return _copyState;
			}
			set
			{
				if (_copyState != value)
				{
					_copyState = value;
					this.NotifyPropertyChanged("CopyState");
				}
			}
		}

		public bool IsLocalFileAvailable
		{
			get { return _isLocalFileAvailable; }
			set
			{
				if (_isLocalFileAvailable != value)
				{
					_isLocalFileAvailable = value;
					this.NotifyPropertyChanged("IsLocalFileAvailable");
				}
			}
		}

		public bool LocalFileHasChanged
		{
			get { return _localFileHasChanged; }
			set
			{
				if (_localFileHasChanged != value)
				{
					_localFileHasChanged = value;
					this.NotifyPropertyChanged("IsLocalFileUpdated");
				}
			}
		}

		/// <summary>
		/// Treated as true for null, Unknown and every result except the two where the remote
		/// file is missing.
		/// </summary>
		public bool IsRemoteFileAvailable
		{
			get { return _fileCompareResult != Solnolia.Common.FileCompareResult.RemoteMissing && _fileCompareResult != Solnolia.Common.FileCompareResult.BothMissing; }
		}

		public Message Message
		{
			get { return _message; }
			// Unlike the other setters, this one notifies even when the same message is assigned
			// again, so Message is raised on every Refresh.
			set
			{
				_message = value;
				this.NotifyPropertyChanged("Message");
			}
		}

		#endregion Properties

		#region IBusNodeInfo

		/// <summary>
		/// Not null for <see cref="IBusNode"/> items.
		/// </summary>
		public IBusNode BusNode { get; set; }

		#endregion

		#region IDownloadFileInfo

		/// <summary>
		/// Not null for <see cref="DownloadFileInfo"/> items.
		/// </summary>
		public DownloadFileInfo Info { get; set; }

		#endregion

		#region Public functions

		/// <summary>
		/// Depth-first in Items order. Any item without children counts as a leaf, so empty groups
		/// and childless bus nodes are returned along with files.
		/// </summary>
		internal IEnumerable<TreeListViewItem> GetLeafs()
		{
			List<TreeListViewItem> leafs = new List<TreeListViewItem>();
			if (this.HasItems)
			{
				foreach (TreeListViewItem item in this.Items)
				{
					leafs.AddRange(item.GetLeafs());
				}
			}
			else
			{
				leafs.Add(this);
			}

			return leafs;
		}

		/// <summary>
		/// Like GetLeafs, but a leaf is kept only when its stored _isChecked is true, and null
		/// counts as unchecked. The derived value of a parent is never read here.
		/// </summary>
		internal IEnumerable<TreeListViewItem> GetSelectedItems()
		{
			List<TreeListViewItem> leafs = new List<TreeListViewItem>();
			if (this.HasItems)
			{
				// not a leaf ... 
				foreach (TreeListViewItem item in this.Items)
				{
					leafs.AddRange(item.GetSelectedItems());
				}
			}
			else if (_isChecked.GetValueOrDefault(false))
			{
				leafs.Add(this);
			}

			return leafs;
		}

		/// <summary>
		/// Follows logical Parent links, starting above this item. It returns the first ancestor
		/// with BusNode set, or null if there is none, so a root yields null.
		/// </summary>
		internal TreeListViewItem GetBusNodeAncestor()
		{
			TreeListViewItem ancestor = this.Parent as TreeListViewItem;
			while (ancestor != null)
			{
				if (ancestor.BusNode != null)
				{
					break;
				}

				ancestor = ancestor.Parent as TreeListViewItem;
			}

			return ancestor;
		}

		#endregion

		#region Protected functions

		/// <summary>
		/// Applies the same container rule as TreeListView to nested levels, so every level of the
		/// tree uses TreeListViewItem.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new TreeListViewItem();
		}
		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is TreeListViewItem;
		}

		#endregion

		#region INotifyPropertyChanged

		/// <summary>
		/// INotifyPropertyChanged implementation.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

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
