/*
 * Shows a preview of a rename from the client's PreviewFiles list and reports the user's choice
 * back to the client. FillItems runs in the constructor and builds a tree from the list.
 * Single-field entries supply the old identifier, the new identifier and the scope, in that order.
 * Pipe-separated entries become one parent item per file, with one child per occurrence and the
 * identifier set in bold. The buttons remember a DialogResult and close the form, and NotifyClient
 * maps that result to OnOk or OnCancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows;
using DevExpress.Xpf.Core;
using Solnolia.Common;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Solnolia.Controls.RenamePreview
{
    public partial class RenamePreviewDialog : WpfUserControl
    {
        private DialogResult _dialogResultRemembered;
        public ObservableCollection<FileItem> ItemList { get; set; }
        private readonly RenamePreviewClient _renamePreviewClient;
        private string _strIdent = "";
        private string _strNewIdent = "";
        private string _strScope = "";

        internal static System.Uri GetResourceUri(string relativePath)
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            string uriPath = @"pack://application:,,,/" + assemblyName + ";component/" + relativePath;
            return new Uri(uriPath, UriKind.Absolute);
        }

        public RenamePreviewDialog(RenamePreviewClient renamePreviewClient)
        {
            InitializeComponent();

            // set dialog size
            var initialSize = new Size(800, 500);

            // The 800 x 500 base size is scaled by the DPI factor, so a factor of 1.5 gives 1200 x
            // 750.
            var scaleFactor = RegistryHelper.GetAppliedDpiFactor();
            initialSize.Width *= scaleFactor;
            initialSize.Height *= scaleFactor;

            SetInitialSize(initialSize);
            RememberLastSize = true;
            Resizeable = true;
            DoubleClickMaximizeEnabled = true;

            // The dialog is its own binding source, so public properties such as ItemList,
            // RenameButtonEnabled and TotalFound can be bound directly.
            this.DataContext = this;

            _renamePreviewClient = renamePreviewClient;
            // Starting from None means that a close without either button still ends in OnCancel
            // in NotifyClient.
            _dialogResultRemembered = DialogResult.None;

            Loaded += RenamePreviewDialog_Loaded;

            // This must run in the constructor, because WindowTitle depends on _strIdent,
            // _strNewIdent and _strScope, which are set here.
            FillItems();
        }

        private void RenamePreviewDialog_Loaded(object sender, RoutedEventArgs e)
        {
            if (null != _renamePreviewClient)
                _renamePreviewClient.CloseFeedbackDialog();
        }

        /// <summary>
        /// Files are grouped by lower-cased name through dictFileItem, so "A.stxp" and "a.STXP"
        /// share one parent that keeps the spelling seen first. nLength is the old identifier's
        /// length, so the identifier entry must come before the occurrence entries; before it,
        /// nLength is 0 and nothing is bolded.
        /// </summary>
        private void FillItems()
        {
            this.ItemList = new ObservableCollection<FileItem>();
            List<string> itemList = _renamePreviewClient.PreviewFiles;
            Dictionary<string, FileItem> dictFileItem = new Dictionary<string, FileItem>();

            int nLength = 0;
            foreach (string item in itemList)
            {
                string[] splitedItems = SplitItem(item);
                // A single field is a header value: the first fills _strIdent, the second fills
                // _strNewIdent, and every later one overwrites _strScope.
                if (splitedItems.Length == 1)
                {
                    if (string.IsNullOrEmpty(_strIdent))
                    {
                        _strIdent = splitedItems[0];
                        nLength = _strIdent.Length;
                    }
                    else if (string.IsNullOrEmpty(_strNewIdent))
                    {
                        _strNewIdent = splitedItems[0];
                    }
                    else
                    {
                        _strScope = splitedItems[0];
                    }
                }
                if (splitedItems.Length >= 2)
                {
                    string strItem = splitedItems[0];
                    string strKey = strItem.ToLower();
                    FileItem fileItem;
                    if (!dictFileItem.ContainsKey(strKey))
                    {
                        string strItemName = "<b>" + strItem + "</b>";
                        string strIconKey = "Resources/nothing.ico";
                        // The icon is chosen by file extension, falling back to nothing.ico.
                        if (strKey.EndsWith(".stxp"))
                        {
                            strIconKey = "Resources/WSDocST2Program.ico";
                        }
                        else if (strKey.EndsWith(".stxs"))
                        {
                            strIconKey = "Resources/WSDocST2Setup.ico";
                        }
                        else if (strKey.EndsWith(".zsxof") || strKey.EndsWith(".sxof") ||  strKey.EndsWith(".sof"))
                        {
                            strIconKey = "Resources/WSSTXOsciCompressed.ico";
                        }
                        fileItem = new FileItem() { Name = strItemName, Icon = GetResourceUri(strIconKey) };
                        ItemList.Add(fileItem);
                        dictFileItem.Add(strKey, fileItem);
                    }
                    else
                    {
                        dictFileItem.TryGetValue(strKey, out fileItem);
                        if (null == fileItem)
                            continue;
                    }

                    // Entries with two or three fields only make sure the file's parent item
                    // exists; a child needs the text, line and offset fields.
                    if (splitedItems.Length >= 4)
                    {
                        string strText = splitedItems[1].TrimEnd('\r', '\n'); // remove CR LF
                        int nStartOffset = System.Convert.ToInt32(splitedItems[3]);

                        string strScope = string.Empty;
                        int nScopeIndex = strText.IndexOf("<scope>", StringComparison.Ordinal);
                        // Text after the "<scope>" marker becomes the child's Scope and is cut
                        // from the displayed text, so the offset below counts within the text
                        // before the marker.
                        if (nScopeIndex > -1)
                        {
                            strScope = strText.Substring(nScopeIndex + 7); // 7 = length of "<scope>"
                            strText = strText.Substring(0, nScopeIndex).TrimEnd('\r', '\n'); // remove CR LF
                        }
                        
                        // The identifier is bolded only if it lies fully inside the text. With
                        // "int foo = 1;", nLength 3 and offset 4, this yields "int <b>foo</b> =
                        // 1;"; an out-of-range offset leaves the text unchanged.
                        if (nStartOffset >= 0 && nStartOffset <= strText.Length && ((nStartOffset + nLength) <= strText.Length))
                            strText = strText.Substring(0, nStartOffset) + "<b>" + strText.Substring(nStartOffset, nLength) + "</b>" + strText.Substring(nStartOffset + nLength, strText.Length - nStartOffset - nLength);
                        
                        FileItem newChild = new FileItem() {Name = strText, Line = System.Convert.ToInt32(splitedItems[2]), Scope = strScope};
                        fileItem.Files.Add(newChild);
                    }
                }
            }
        }

        private static string[] SplitItem(string strItem)
        {
            string[] splitedItems = strItem.Split('|');

            // if the text includes a '|', we need to cover this
            if (splitedItems.Length > 4)
            {
                // More than four parts means the text contains a '|'. The first part is taken as
                // the file, the last two as offset and line, and everything between is kept as the
                // text. For "a.stxp|x := a|b;|12|4" the fields are "a.stxp", "x := a|b;", "12" and
                // "4". Only this branch trims the fields.
                string[] fields = new string[4];
                string[] fileAndRest = strItem.Split(new[] { '|' }, 2);
                fields[0] = fileAndRest[0];
                int nIndex = fileAndRest[1].LastIndexOf('|');
                fields[3] = fileAndRest[1].Substring(nIndex + 1).Trim();
                fileAndRest[1] = fileAndRest[1].Substring(0, nIndex);
                nIndex = fileAndRest[1].LastIndexOf('|');
                fields[2] = fileAndRest[1].Substring(nIndex + 1).Trim();
                fields[1] = fileAndRest[1].Substring(0, nIndex).Trim();
                
                splitedItems = fields;
            }
            return splitedItems;
        }

        private void ButtonRename_OnClick(object sender, RoutedEventArgs e)
        {
            _dialogResultRemembered = DialogResult.OK;
            CloseForm();
        }

        private void ButtonCancel_OnClick(object sender, RoutedEventArgs e)
        {
            _dialogResultRemembered = DialogResult.Cancel;
            CloseForm();
        }

        protected override void NotifyClient()
        {
            if (null == _renamePreviewClient) return;

            // None is handled like Cancel, so any close other than through the rename button
            // cancels the rename.
            switch (_dialogResultRemembered)
            {
                case DialogResult.OK:
                    _renamePreviewClient.OnOk();
                    break;
                case DialogResult.None:
                case DialogResult.Cancel:
                    _renamePreviewClient.OnCancel();
                    break;
            }
        }

        protected override string WindowTitle
        {
            get
            {
                // Type 1 uses the include-file title. Any other type uses the identifier title and
                // qualifies both names with the scope when one was read, so scope "P" with "a" and
                // "b" gives "P.a" and "P.b".
                switch (_renamePreviewClient.renameType)
                {
                    case 1:  // Rename IncludeFileName
                        return String.Format(Controls.Properties.Resources.RenameIncludesWindowTitle, _strIdent, _strNewIdent);
                    default:  // Rename identifier
                        if (!string.IsNullOrEmpty(_strScope))
                            return String.Format(Controls.Properties.Resources.RenameIdentifierWindowTitle, _strScope + "." + _strIdent, _strScope + "." + _strNewIdent);
                        else
                            return String.Format(Controls.Properties.Resources.RenameIdentifierWindowTitle, _strIdent, _strNewIdent);
                }
            }
        }

        public bool RenameButtonEnabled
        {
            get
            {
                // The first three entries are header values, so renaming is enabled only when at
                // least one entry follows them: a Count of 4 gives true and a Count of 3 gives
                // false.
                return _renamePreviewClient.PreviewFiles.Count > 3;
            }
        }
        public string TotalFound
        {
            get
            {
                // Counts the entries after the three header values; a Count of 5 gives "2".
                int nFileCount = _renamePreviewClient.PreviewFiles.Count - 3;
                return $"{nFileCount}";
            }
        }
    }
}
