/*
 * Shows the installed library descriptors as a tree of folder, library and version nodes, and lets
 * the user add, remove or pick a package through the LibraryManagerClient passed in. The
 * constructor reads the client's parameters, loads the installed descriptors through
 * FindInstalledLibraries, and adds each one with AddLibDescToTree. Add installs a package and
 * reads the descriptor XML files it yields. Remove deletes the descriptor's files and its node.
 * Use forwards the selected descriptor path to UseLibraryPackage and closes the dialog with OK. On
 * every close, the show-all choice goes to the registry and the client's list is saved next to the
 * installed packages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Solnolia.Common.Properties;

namespace Solnolia.Common.LibraryManager
{
    using Resources = Solnolia.Common.Properties.Resources;
    /// <summary>
    /// Main dialog for LibraryManager
    /// </summary>
    public class LibraryManagerDialog : Form
    {
        #region Members

        /// <summary>
        /// The values match the nMode integer given to the constructor. Any other integer casts to
        /// an unnamed value that no switch case handles, so all buttons stay as the designer made
        /// them.
        /// </summary>
        private enum Mode
        {
            installLibs = 0,
            useLibs = 1
        };
        private readonly LibraryManagerClient   _libManClient;
        private readonly Mode                   _mode;
        private readonly string                 _strInstalledLibsPath;
        /// <summary>
        /// Stays null when the CurrentExGroups parameter is missing or empty; IsExGroupUsed treats
        /// null as "no group used". Otherwise it holds the parameter split on '|', e.g. "A|B" gives
        /// ["A","B"].
        /// </summary>
        private readonly string[]               _arrCurrentExGroups;

        /// <summary>
        /// Win32 message numbers for F1 help and for the context-menu request, both handled in
        /// WndProc.
        /// </summary>
        private const int WM_HELP = 0x53;
        private const int WM_CONTEXTMENU = 0x7B;

        /// <summary>
        /// Maps a control's Name to its help context ID; FocusHelper uses it for both F1 and
        /// context help.
        /// </summary>
        private readonly Dictionary<string, uint> _mapHelpIDs;

        private IContainer components;
        private TreeView treeViewInstalledLibs;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonUse;
        private Button buttonClose;
        private CheckBox checkBoxShowAll;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="libManClient">LibraryManager Client</param>
        /// <param name="nMode">LibraryManagerDialog mode; 0 = installation mode; 1 = using-lib-mode</param>
        public LibraryManagerDialog(LibraryManagerClient libManClient, int nMode)
        {
            // Must run first, because the switch and every later step touch controls created here.
            InitializeComponent();

            _libManClient = libManClient;
            _mode = (Mode)nMode;

            switch (_mode)
            {
                case Mode.installLibs:
                    buttonUse.Enabled = false;
                    buttonUse.Visible = false;
                    break;
                case Mode.useLibs:
                    buttonAdd.Enabled = false;
                    buttonAdd.Visible = false;
                    buttonRemove.Enabled = false;
                    buttonRemove.Visible = false;
                    // In use mode the Use and Close buttons move into the places left by the
                    // hidden Add and Remove buttons.
                    buttonUse.Location = buttonAdd.Location;
                    buttonClose.Location = buttonRemove.Location;
                    break;
            }

            // These groups are already used in lib-kon-file ~ (LIB-file)
            var strCurrentExGroups = _libManClient.GetParameter("CurrentExGroups");
            if (!string.IsNullOrEmpty(strCurrentExGroups))
                _arrCurrentExGroups = strCurrentExGroups.Split('|');

            // Update lib packages, make library tree.
            // The JetBlackBox, the OPC server and also the uc-engineer are using the same default path so that even 
            // old installed packages can be re-used (if exist only).
            _strInstalledLibsPath = _libManClient.GetParameter(LibraryManagerClient.PARAM_LIB_PACKAGES_DIR);
            // Without the parameter the dialog falls back to CommonApplicationData, then
            // ApplicationName, then "lib"; later saving and adding use this same folder.
            if (string.IsNullOrEmpty(_strInstalledLibsPath))
            {
                _strInstalledLibsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                _strInstalledLibsPath = Path.Combine(_strInstalledLibsPath, ApplicationInfo.ApplicationName, "lib");
            }

            // The registry holds "yes" or "no" and defaults to "no", which overrides the
            // designer's Checked=true. The CheckedChanged handler is already wired, so a change
            // here runs RefreshView before the loop below; the later adds then find the existing
            // nodes by key.
            checkBoxShowAll.Checked = RegistryHelper.GetValue("Libraries", "ShowAllLibraries", "no").Equals("yes");

            // Fills the client's descriptor list from the packages folder; the loop below reads
            // that list back by index.
            _libManClient.FindInstalledLibraries(_strInstalledLibsPath);
            
            for (var i = 0; i < _libManClient.GetLibDescCount(); i++)
            {
                var libDescNet = _libManClient.GetLibDescAt(i);
                // The last flag is the inverse of show-all: when unchecked, only the latest
                // non-beta versions are shown.
                AddLibDescToTree(libDescNet, false, false, !checkBoxShowAll.Checked);
            }

            treeViewInstalledLibs.ExpandAll();

            // Centres the dialog over the owner passed to ShowDialog.
            StartPosition = FormStartPosition.CenterParent;

            buttonAdd.Click += ButtonAddClick;
            buttonRemove.Click += ButtonRemoveClick;
            buttonUse.Click += ButtonUseClick;

            FormClosing += LibraryManagerDialogFormClosing;

            treeViewInstalledLibs.BeforeExpand += TreeViewInstalledLibsBeforeExpand;
            treeViewInstalledLibs.BeforeCollapse += TreeViewInstalledLibsBeforeCollapse;
            treeViewInstalledLibs.AfterSelect += TreeViewInstalledLibsAfterSelect;
            // Double-click means "use" only in use mode; in install mode it does nothing beyond
            // the tree's default behaviour.
            if (_mode == Mode.useLibs)
            {
                treeViewInstalledLibs.MouseDoubleClick += TreeViewInstalledLibsMouseDoubleClick;
            }

            // The order fixes the image indices used everywhere: 0 library, 1 reference, 2
            // version, 3 closed folder, 4 open folder, 5 a version whose exclusive group is
            // already used.
            var imgList = new ImageList {ColorDepth = ColorDepth.Depth24Bit};
            imgList.Images.Add(Resources.Library);
            imgList.Images.Add(Resources.Reference);
            imgList.Images.Add(Resources.Version);
            imgList.Images.Add(Resources.Folder);
            imgList.Images.Add(Resources.OpenedFolder);
            imgList.Images.Add(Resources.None);
            treeViewInstalledLibs.ImageList = imgList;

            _mapHelpIDs = new Dictionary<string, uint>
                          {
                              {"buttonAdd", 0x300D0},
                              {"buttonRemove", 0x300D1},
                              {"buttonUse", 0x300D2},
                              {"buttonClose", 0x300D3},
                              {"treeViewInstalledLibs", 0x300D4},
                              {"checkBoxShowAll", 0x300D5}
                          };
        }

        /// <summary>
        /// Only folder nodes ever get image 3 or 4, so library and version nodes keep their images
        /// when they collapse.
        /// </summary>
        private static void TreeViewInstalledLibsBeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.ImageIndex == 4)
            {
                // folder open -> folder closed 
                e.Node.ImageIndex = 3;
            }
            if (e.Node.SelectedImageIndex == 4)
            {
                // folder open -> folder closed 
                e.Node.SelectedImageIndex = 3;
            }
        }

        /// <summary>
        /// Mirror of the collapse handler: a closed folder image (3) becomes an open one (4).
        /// </summary>
        private static void TreeViewInstalledLibsBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.ImageIndex == 3)
            {
                // folder closed -> folder open 
                e.Node.ImageIndex = 4;
            }
            if (e.Node.SelectedImageIndex == 3)
            {
                // folder closed -> folder open 
                e.Node.SelectedImageIndex = 4;
            }
        }

        /// <summary>
        /// Reuses the Use logic; on a folder or library node nothing happens, because that node's
        /// Tag holds no descriptor.
        /// </summary>
        private void TreeViewInstalledLibsMouseDoubleClick(object sender, MouseEventArgs e)
        {
            EventArgs eArgs = new EventArgs();
            ButtonUseClick(sender, eArgs);
        }

        /// <summary>
        /// Remove and Use are enabled only for nodes whose Tag is a LibraryDescriptor. In use mode
        /// they are also disabled when the descriptor's exclusive group is already in the used
        /// list.
        /// </summary>
        private void TreeViewInstalledLibsAfterSelect(object sender, TreeViewEventArgs e)
        {
            bool bEnable = false;

            var libDescNet = e.Node.Tag as LibraryDescriptor;
            if (libDescNet != null)
            {
                bEnable = true;

                // Disable library package selection if exclusive group is already used.
                if (_mode == Mode.useLibs)
                {
                    if (IsExGroupUsed(libDescNet.ExclusiveGroup))
                    {
                        bEnable = false;
                    }
                }
            }

            buttonRemove.Enabled = bEnable;
            buttonUse.Enabled = bEnable;
        }

        /// <summary>
        /// Exact, case-sensitive match against the split parameter. A null group never matches,
        /// because Split produces no null entries.
        /// </summary>
        private bool IsExGroupUsed(string strExGroup)
        {
            bool bUsed = false;
            if (_arrCurrentExGroups != null)
                bUsed = _arrCurrentExGroups.Any(strGroup => strGroup == strExGroup);
            return bUsed;
        }

        /// <summary>
        /// Runs on every close, including Cancel and the close after Use. The file goes into the
        /// packages folder chosen in the constructor.
        /// </summary>
        private void LibraryManagerDialogFormClosing(object sender, FormClosingEventArgs e)
        {
            RegistryHelper.SetValue("Libraries", "ShowAllLibraries", checkBoxShowAll.Checked ? "yes" : "no");
            var strPathFileName = Path.Combine(_strInstalledLibsPath, "installed_libpackages.xml");
            _libManClient.SaveToXML(strPathFileName);
        }

        /// <summary>
        /// Does nothing unless the host set ApplicationPath; the file dialog then opens in that
        /// path's "lib" subfolder.
        /// </summary>
        private void ButtonAddClick(object sender, EventArgs e)
        {
            string strApplicationPath = _libManClient.GetParameter("ApplicationPath");
            if (string.IsNullOrEmpty(strApplicationPath))
                return;
            
            // FileInfo.FullName turns a relative ApplicationPath into an absolute one, based on
            // the current directory.
            var strDefaultLibsDir = Path.Combine(new FileInfo(strApplicationPath).FullName, "lib");

            // Add library packages from the app/lib folder (e.g. default installation)
            var strInstalledLibsPath = _strInstalledLibsPath;
            var openFileDlg = new OpenFileDialog
                              {
                                  InitialDirectory = strDefaultLibsDir,
                                  Filter           = Resources.LibFileFilter,
                                  FilterIndex      = 1,
                                  RestoreDirectory = true,
                                  Multiselect      = false,
                                  Title            = Resources.AddLibraryPackage
                              };

            if (openFileDlg.ShowDialog() != DialogResult.OK) return;

            var arrLibDescFiles = new List<string>();
            // The package counts as installed only by the descriptor files it reports; the boolean
            // result is not read, and an empty list is shown as an error.
            _libManClient.InstallLibrary(openFileDlg.FileName, strInstalledLibsPath, ref arrLibDescFiles);

            if (arrLibDescFiles.Count == 0)
            {
                MessageBox.Show(Resources.LibFileError);
                return;
            }

            // Each reported descriptor is read and added in turn. An error on one file shows a
            // message and stops the loop, and descriptors added before it stay in the client and
            // the tree.
            foreach (var strLibDescPath in arrLibDescFiles)
            {
                // Add new descriptor object
                LibraryDescriptor libDesc;
                try
                {
                    var libDescStream = new StreamReader(strLibDescPath);
                    var libDescSerializer = new XmlSerializer(typeof(LibraryDescriptor));
                    libDesc = (LibraryDescriptor)libDescSerializer.Deserialize(libDescStream);
                    libDescStream.Close();

                    // The path is set from the file just read, because Remove relies on it to find
                    // files on disk and Use sends it to the host.
                    libDesc.CompletePathName = strLibDescPath;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                    MessageBox.Show(ex.Message);
                    return;
                }
                _libManClient.AddLibraryDescriptor(libDesc);

                // Add LibDesc to tree
                AddLibDescToTree(libDesc, true, true, !checkBoxShowAll.Checked);
            }
            // In latest-only mode the whole tree is rebuilt from the client's list, so the version
            // filter is applied to all descriptors and not only to the ones just added.
            if (!checkBoxShowAll.Checked)
                RefreshView();
        }

        /// <summary>
        /// Deletes the folder that sits next to the descriptor file and has the same name without
        /// the extension, then the descriptor file itself, then the tree node and the client entry.
        /// </summary>
        private void ButtonRemoveClick(object sender, EventArgs e)
        {
            if (treeViewInstalledLibs.SelectedNode == null || treeViewInstalledLibs.SelectedNode.Tag == null) return;
            
            var libDescNet = treeViewInstalledLibs.SelectedNode.Tag as LibraryDescriptor;

            if (libDescNet == null) return;

            // Delete library or library-folder if exist only.
            //   Y:\...\lib
            //   LibraryDescriptor.CompletePathName  "Y:\...\lib\Solnolia_LibInDesc_V0300R1001_BG20_5x.xml"
            //   Folder with same name               "Y:\...\lib\Solnolia_LibInDesc_V0300R1001_BG20_5x_full"
            var libPath      = Path.GetFileNameWithoutExtension(libDescNet.CompletePathName);
            // Either part can be null for a root or empty path; then no file is touched, and only
            // the node and the list entry are removed.
            var libDescPath  = Path.GetDirectoryName(libDescNet.CompletePathName);

            if (libDescPath != null && libPath != null)
            {
                var libName = Path.Combine(libDescPath, libPath);

                try
                {
                    // Read-only flags are cleared first, because a recursive Directory.Delete
                    // fails on read-only files.
                    if (Directory.Exists(libName))
                    {
                         // Delete read-only attribute recursive 
                        var fileNameArr = Directory.GetFiles(libName, "*.*", SearchOption.AllDirectories);
                        foreach (var strFileName in fileNameArr)
                        {
                            FileAttributes fa  = File.GetAttributes(strFileName);
                            fa &= ~FileAttributes.ReadOnly;                 // remove readonly attribute
                            File.SetAttributes(strFileName, fa);            // *** NTFS supported ***
                        }
                        Directory.Delete(libName, true);
                    }

                    if (File.Exists(libDescNet.CompletePathName))
                    {
                        FileAttributes fa = File.GetAttributes(libDescNet.CompletePathName);
                        fa &= ~FileAttributes.ReadOnly;
 
                        File.SetAttributes(libDescNet.CompletePathName, fa); 
                        File.Delete(libDescNet.CompletePathName);
                    }
                }
                catch (Exception exc)
                {
                    // On any file error the message is shown and the method returns, so both the
                    // tree and the client's list keep the descriptor.
                    System.Diagnostics.Trace.WriteLine(exc.ToString());
                    MessageBox.Show(exc.Message);
                    return;
                }

            }

            // Just remove (pot.) prev. node 
            if (treeViewInstalledLibs.SelectedNode.Parent.Nodes.Count == 1)
            {
                // lowest nodes 
                treeViewInstalledLibs.Nodes.Remove(
                    (treeViewInstalledLibs.SelectedNode.Parent.Parent.Nodes.Count == 1)
                        ? treeViewInstalledLibs.SelectedNode.Parent.Parent
                        : treeViewInstalledLibs.SelectedNode.Parent
                );
            }
            else
            {
                // removing top node, creating new top node
                treeViewInstalledLibs.Nodes.Remove(treeViewInstalledLibs.SelectedNode);
            }

            // The client entry goes last. In latest-only mode the rebuild can then show the next
            // remaining version in place of the removed one.
            _libManClient.RemoveLibraryDescriptor(libDescNet);
            if (!checkBoxShowAll.Checked)
                RefreshView();
        }

        private void ButtonUseClick(object sender, EventArgs e)
        {
            // Same guard as AfterSelect, repeated because double-click and the AcceptButton reach
            // this handler without the button's enabled state.
            if (treeViewInstalledLibs.SelectedNode == null || treeViewInstalledLibs.SelectedNode.Tag == null) return;

            var libDescNet = treeViewInstalledLibs.SelectedNode.Tag as LibraryDescriptor;

            if (libDescNet == null) return;
            if (_mode == Mode.useLibs)
            {
                // Disable library package selection if exclusive group is already used.
                if (IsExGroupUsed(libDescNet.ExclusiveGroup))
                {
                    return;
                }
            }

            // libDesc knows the complete file name -> send only library descriptor file name
            _libManClient.UseLibraryPackage(libDescNet.CompletePathName);
            // Setting DialogResult closes a dialog shown with ShowDialog; the host has already
            // been notified by then.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Add or replace LibDesc hierarchically to/in tree
        /// </summary>
        /// <param name="libDesc">LibDesc instance</param>
        /// <param name="bExpandAll">Enable or disable expanding of all nodes</param>
        /// <param name="bSelectNewVersionNode">Select the added node in the tree</param>
        /// <param name="bOnlyLatestVersions">Show only the latest version of a Library, Libraries with betastatus are not shown</param>
        public void AddLibDescToTree(LibraryDescriptor libDesc, bool bExpandAll, bool bSelectNewVersionNode, bool bOnlyLatestVersions)
        {
            // A descriptor without folders gets one named by the OlderLibraryPackages resource.
            // This is added to the descriptor's own Folders list, so later calls find Count 1 and
            // add no second folder.
            if (0 == libDesc.Folders.Count)
            {
                Folder folder = new Folder();

                folder.Name = Resources.OlderLibraryPackages;
                libDesc.Folders.Add(folder);
            }

            // A descriptor that names several folders appears once under each of them.
            foreach (var folder in libDesc.Folders)
            {
                // Find virtual folder node
                //--------------------------------------
                var strFolderKeyName = folder.Name.ToLower();

                // Nodes are looked up by Name, which holds the lower-case key, among direct
                // children only. Text keeps the original spelling for display.
                TreeNode[] treeNodeArr = treeViewInstalledLibs.Nodes.Find(strFolderKeyName, false);
                TreeNode virtFolderNode;
                if (treeNodeArr.Length == 0)
                {
                    // Not found: Create virtual folder node
                    virtFolderNode = treeViewInstalledLibs.Nodes.Add(folder.Name);
                    virtFolderNode.Name = strFolderKeyName;
                    virtFolderNode.ImageIndex = 3;
                    virtFolderNode.SelectedImageIndex = 3;
                }
                else
                {
                    // Found: reuse existing node
                    virtFolderNode = treeNodeArr[0];
                }

                // Find/add library node, continue with folder node 
                //---------------------------------------------------------------
                var strLibKeyName = libDesc.Name.ToLower();

                treeNodeArr = virtFolderNode.Nodes.Find(strLibKeyName, false);
                TreeNode libNode;
                if (treeNodeArr.Length == 0)
                {
                    // Not found: Create library node
                    libNode = virtFolderNode.Nodes.Add(libDesc.Name);
                    libNode.Name = strLibKeyName;
                    libNode.ImageIndex = 0;
                    libNode.SelectedImageIndex = 0;
                }
                else
                {
                    // Found: reuse existing node
                    libNode = treeNodeArr[0];
                }

                // Add LibDesc node, continue at it
                //-------------------------------------------- 

                var strVersionKeyName = libDesc.ExtendedVersion.ToLower();

                treeNodeArr = libNode.Nodes.Find(strVersionKeyName, false);
                TreeNode libVersionNode;
                if (treeNodeArr.Length == 0)
                {
                    // In latest-only mode beta descriptors get no node at all. The other
                    // descriptors go to AddOnlyIfLatestRemoveAllOthers, which decides which
                    // version node stands for the library.
                    if (bOnlyLatestVersions)
                    {
                        if (libDesc.BetaStatus)
                            continue;

                        // The returned node may be the one for a different version. Its Name is
                        // then set to this descriptor's key at the next step.
                        libVersionNode = AddOnlyIfLatestRemoveAllOthers(libDesc.Name, libNode.Nodes, libDesc.ExtendedVersion);
                    }
                    else
                    {
                        // Base version and fix versions are sorted, older packages will be added as first node 
                        libVersionNode = AddTreeNodeSorted(libNode.Nodes, libDesc.ExtendedVersion);
                        // Only here does a node get this descriptor as its Tag. Older versions are
                        // placed before newer ones by AddTreeNodeSorted.
                        libVersionNode.Tag = libDesc;
                    }

                    libVersionNode.Name = strVersionKeyName;
                    // In use mode, image 5 marks versions whose exclusive group is taken, matching
                    // the disabled Use button.
                    if ((_mode == Mode.useLibs) && IsExGroupUsed(libDesc.ExclusiveGroup))
                    {
                        libVersionNode.ImageIndex = 5;
                        libVersionNode.SelectedImageIndex = 5;
                    }
                    else
                    {
                        libVersionNode.ImageIndex = 2;
                        libVersionNode.SelectedImageIndex = 2;
                    }
                }
                else
                {
                    // Found: reuse existing version node.
                    libVersionNode = treeNodeArr[0];
                }

                // Both flags are applied once per folder, so with several folders the last
                // folder's version node ends up selected.
                if (bExpandAll)
                    treeViewInstalledLibs.ExpandAll();
                if (bSelectNewVersionNode)
                    treeViewInstalledLibs.SelectedNode = libVersionNode;
            }
        }

        /// <summary>
        /// Looks at the client's descriptors for this name with the same major version and picks
        /// the first non-beta one in list order, or the last one if all are beta. Example: the list
        /// holds 2.1 (non-beta) and 2.0, and 2.0 is added; 2.0 &gt; 2.1 is false, so the "2.1" node
        /// is found or added and tagged with that descriptor. Adding 2.2 instead gives a "2.2"
        /// node.
        /// </summary>
        public TreeNode AddOnlyIfLatestRemoveAllOthers(string strLibName, TreeNodeCollection tnColl, string strVersion)
        {
            var libDescList = _libManClient.FindLibraryDescriptors(strLibName);
            // Version needs a numeric "major.minor" form at least; other strings make the
            // constructor throw.
            var version     = new Version(strVersion);

            // Take into account only libDescs with the same major version.
            libDescList = libDescList.Where(l => (new Version(l.Version)).Major == version.Major).ToList();

            LibraryDescriptor libDescFirstNonBeta = null;
            for (var i = 0; i < libDescList.Count; i++)
            {
                libDescFirstNonBeta = libDescList[i];
                if (!libDescFirstNonBeta.BetaStatus)
                    break;
            }

            // If the newly added one is latest version, remove all others
            if ((libDescFirstNonBeta == null) || ((libDescList.Count == 0) || (version > new Version(libDescFirstNonBeta.Version))))
            {
                // Returned without a Tag being set here; only an existing node found by text keeps
                // whatever Tag it already had.
                TreeNode node = FindNodeByText(tnColl, strVersion);
                return node ?? tnColl.Add(strVersion);
            }

            var treeNodeFirstNonBeta = FindNodeByText(tnColl, libDescFirstNonBeta.Version) ??
                                       tnColl.Add(libDescFirstNonBeta.Version);
            treeNodeFirstNonBeta.Tag = libDescFirstNonBeta;
            return treeNodeFirstNonBeta;
        }

        /// <summary>
        /// Returns the first direct child whose text matches, ignoring case, or null if there is
        /// none.
        /// </summary>
        private static TreeNode FindNodeByText(TreeNodeCollection tnColl, string strText)
        {
            for (int i = 0; i < tnColl.Count; i++)
            {
                var node = tnColl[i];
                if (String.Compare(strText, node.Text, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Inserts before the first child whose text sorts after strText, using ordinal comparison
        /// that ignores case; an equal text goes after its match. Example: children "1.0" and
        /// "1.2", adding "1.1": it compares greater than "1.0" and less than "1.2", so it goes in
        /// at index 1. Ordinal order also puts "10.0" before "9.0".
        /// </summary>
        public TreeNode AddTreeNodeSorted(TreeNodeCollection tnColl, string strText)
        {
            int index = -1;
            for (int i = 0; i < tnColl.Count; i++)
            {
                TreeNode node = tnColl[i];
                if (String.Compare(strText, node.Text, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    index = i;
                    break;
                }
            }

            if (index != -1)
            {
                return tnColl.Insert(index, strText);
            }
            return tnColl.Add(strText);
        }

        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// Window procedure handling context help requests
        /// </summary>
        /// <param name="m">Windows Message</param>
        protected override void WndProc(ref Message m)
        {
            // Only messages addressed to the form itself are handled. Help and context-menu
            // messages are consumed without calling the base; all others go on to base.WndProc.
            if (IsHandleCreated)
            {
                if (m.HWnd.Equals(Handle))
                {
                    switch (m.Msg)
                    {
                        case WM_HELP:
                            FocusHelper.HandleHelp(this, Controls, _libManClient.GetParameter("HelpFileName") , _mapHelpIDs);
                            return;
                        case WM_CONTEXTMENU:
                            // For WM_CONTEXTMENU the LParam carries screen coordinates: x in the
                            // low 16 bits and y in the next 16 bits.
                            int x = m.LParam.ToInt32() & 0xFFFF;
                            int y = (m.LParam.ToInt32() >> 16) & 0xFFFF;

                            FocusHelper.HandleContextHelp(this, new Point(x, y) , _libManClient.GetParameter("HelpFileName") , _mapHelpIDs);
                            return;
                    }
                }
            }
            base.WndProc(ref m);
        }

        #endregion

        /// <summary>
        /// Also fires when the constructor sets Checked from the registry.
        /// </summary>
        private void CheckBoxShowAllCheckedChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// Clears the tree and adds every client descriptor in index order with the current
        /// show-all setting. Because of that order, which non-beta version is found first depends
        /// on the order of the client's list.
        /// </summary>
        public void RefreshView()
        {
            treeViewInstalledLibs.Nodes.Clear();
                    
            for (var i = 0; i < _libManClient.GetLibDescCount(); i++)
            {
                var libDescNet = _libManClient.GetLibDescAt(i);
                AddLibDescToTree(libDescNet, false, false, !checkBoxShowAll.Checked);
            }

            treeViewInstalledLibs.ExpandAll();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibraryManagerDialog));
            this.treeViewInstalledLibs = new System.Windows.Forms.TreeView();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonUse = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxShowAll = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // treeViewInstalledLibs
            // 
            resources.ApplyResources(this.treeViewInstalledLibs, "treeViewInstalledLibs");
            this.treeViewInstalledLibs.Name = "treeViewInstalledLibs";
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            // 
            // buttonUse
            // 
            resources.ApplyResources(this.buttonUse, "buttonUse");
            this.buttonUse.Name = "buttonUse";
            this.buttonUse.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowAll
            // 
            resources.ApplyResources(this.checkBoxShowAll, "checkBoxShowAll");
            this.checkBoxShowAll.Checked = true;
            this.checkBoxShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowAll.Name = "checkBoxShowAll";
            this.checkBoxShowAll.UseVisualStyleBackColor = true;
            this.checkBoxShowAll.CheckedChanged += new System.EventHandler(this.CheckBoxShowAllCheckedChanged);
            // 
            // LibraryManagerDialog
            // 
            this.AcceptButton = this.buttonUse;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.checkBoxShowAll);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonUse);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.treeViewInstalledLibs);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LibraryManagerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
