/*
 * Hosts the autotext editor. It loads the snippets once through a SnippetsManager, shows them in
 * an observable list sorted by IntelliSense entry, and exposes the name, IntelliSense entry,
 * source and button states as bound properties that raise PropertyChanged. Changing
 * SelectedSnippetIndex loads the chosen snippet into the fields and the AvalonEdit preview, after
 * first asking whether to save unsaved edits. The buttons add, copy, delete and save snippets in
 * both the manager's list and the sorted view. On close, the user snippet file is written or
 * deleted, and the client is told whether anything changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Xml;
using ICSharpCode.AvalonEdit.Highlighting;
using Solnolia.Common;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.Properties;

using Size = System.Windows.Size;

#nullable enable annotations

namespace Solnolia.Controls.SnippetsManager
{
    /// <summary>
    /// Interaktionslogik für SnippetsManagerDialog.xaml
    /// </summary>
    public partial class SnippetsManagerDialog : WpfUserControl, INotifyPropertyChanged
    {
        private SnippetsManagerClient _snippetsManagerClient;
        private SnippetsManager _snippetsManager;

        /// <summary>
        /// A sorted view of the manager's snippets, kept in order by AddSnippetSorted. It holds the
        /// same Snippet objects, so an edit shows in both lists.
        /// </summary>
        private ObservableCollection<Snippet> _snippetsList = new ObservableCollection<Snippet>();
        private int _selectedSnippetIndex;
        private string? _name;

        private string? _intellisense;

        private string? _source;
        
        private Snippet? _currentSnippet;
        /// <summary>
        /// Set by any change to the name or IntelliSense field and cleared after a snippet is
        /// loaded or saved. Together with the editor's own IsModified, it decides whether to prompt
        /// before switching snippets or closing.
        /// </summary>
        private bool _dirty;
        /// <summary>
        /// Records that a snippet was added, copied, deleted or saved in this session; this is
        /// reported to the client on close.
        /// </summary>
        private bool _modified;

        private bool _nameEnabled;
        private bool _intellisenseEnabled;
        private bool _deleteEnabled;
        private bool _saveEnabled;

        /// <summary>
        /// Counts the user snippets in the list. If the count is zero on close, the user file is
        /// deleted instead of written.
        /// </summary>
        private int _countUserSnippets;

        /// <summary>
        /// The language ID given to every new or saved snippet.
        /// </summary>
        private const int PTI_LF_ST2 = 4;

        public SnippetsManagerDialog(SnippetsManagerClient snippetsManagerClient, int nLetterMode)
        {
            InitializeComponent();

            DataContext = this;

            // The base size is scaled by the DPI factor; for example, 750 x 550 at factor 1.5
            // becomes 1125 x 825.
            var size = new Size(750, 550);
            var factor = RegistryHelper.GetAppliedDpiFactor();
            size.Width = size.Width * factor;
            size.Height = size.Height * factor;
            SetInitialSize(size);
            RememberLastSize = true;
            Resizeable = true;
            DoubleClickMaximizeEnabled = false;

            _snippetsManagerClient = snippetsManagerClient;
            _snippetsManager = new SnippetsManager(nLetterMode);

            // User snippets are loaded without overriding system ones, so a user snippet with a
            // system snippet's name appears as a separate entry.
            _snippetsManager.LoadAllSnippets(false);

            HandleSTXHightlighting();

            FillSnippetsList();
            // Selecting index 0 fills the fields and the editor. The list must hold at least one
            // snippet, because the setter indexes it directly.
            SelectedSnippetIndex = 0;
        }

        private void HandleSTXHightlighting()
        {
            // The STX definition is loaded from the embedded xshd resource only if it is not yet
            // registered. A missing resource throws, while a load error is only traced and leaves
            // the editor without highlighting.
            var stx = HighlightingManager.Instance.GetDefinition("STX");
            if (stx == null)
            {
                IHighlightingDefinition? customHighlighting = null;
                using (var stream = typeof(SnippetsManagerDialog).Assembly.GetManifestResourceStream("Solnolia.Controls.AvalonEdit.Views.STX-Mode.xshd"))
                {
                    if (stream == null)
                        throw new InvalidOperationException("Could not find embedded resource");
                    using (var reader = new System.Xml.XmlTextReader(stream))
                    {
                        try
                        {
                            customHighlighting = ICSharpCode.AvalonEdit.Highlighting.Xshd.HighlightingLoader.Load(reader, HighlightingManager.Instance);
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.WriteLine(ex.Message);
                        }
                    }
                }
                if (customHighlighting != null)
                {
                    // Once registered, later dialogs find the definition through GetDefinition and
                    // skip loading it.
                    HighlightingManager.Instance.RegisterHighlighting("STX", new[] { ".stxp" }, customHighlighting);
                }

                stx = HighlightingManager.Instance.GetDefinition("STX");
            }

            EditorPreview.SyntaxHighlighting = stx;
        }

        private void FillSnippetsList()
        {
            _countUserSnippets = 0;

            foreach (var snippet in _snippetsManager.GetSnippetsList())
            {
                // Each snippet is inserted by a binary search over the current list, so the view
                // stays sorted as it fills.
                AddSnippetSorted(0, _snippetsList.Count, snippet, _snippetsList);
                if (snippet.GetUserSnippet())
                    _countUserSnippets++;
            }
        }

        public ObservableCollection<Snippet> SnippetsList
        {
            get { return _snippetsList; }
        }

        /// <summary>
        /// Binary insertion over the half-open range [nStart, nEnd), ordered by IntelliSense entry
        /// using invariant culture and ignoring case; an equal entry goes after the existing ones.
        /// Inserting "d" into a, c, e: mid 1 ("c") is not greater, so the search moves to 2..3; mid
        /// 2 ("e") is greater, so the range becomes 2..2, "d" is inserted there and 2 is returned.
        /// </summary>
        public int AddSnippetSorted(int nStart, int nEnd, Snippet snippet, ObservableCollection<Snippet> observableCollection)
        {
            if (nEnd == nStart)
            {
                if (nStart < 0 || nStart > observableCollection.Count)
                    throw new ArgumentException("nStart < 0 || nStart > observableCollection.Count");
                observableCollection.Insert(nStart, snippet);
                return nStart;
            }
            var nMid = (nStart + nEnd) / 2;
            if (nMid < 0 || nMid >= observableCollection.Count)
                throw new ArgumentException("nMid < 0 || nMid >= observableCollection.Count");

            if (String.Compare(snippet.GetIntellisenseEntry(), observableCollection[nMid].GetIntellisenseEntry(), StringComparison.InvariantCultureIgnoreCase) < 0)
                return AddSnippetSorted(nStart, nMid, snippet, observableCollection);
            return AddSnippetSorted(nMid + 1, nEnd, snippet, observableCollection);
        }
        
        public int SelectedSnippetIndex
        {
            get
            {
                return _selectedSnippetIndex;
            }
            set
            {
                // Asks before leaving unsaved changes. Answering Yes writes them into the snippet
                // being left, which has to happen before _currentSnippet is replaced below.
                if (_dirty || EditorPreview.IsModified)
                {
                    if (MessageBox.Show(Properties.Resources.SaveCurrentAutotext, GlobalAccess.AppName, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        SaveSnippetData(_currentSnippet);
                }

                _selectedSnippetIndex = value;
                OnPropertyChanged("SelectedSnippetIndex");

                _currentSnippet = _snippetsList[_selectedSnippetIndex];
                // Assigning these properties sets _dirty, so _dirty is cleared only after they and
                // the editor have been filled.
                SnippetName = _currentSnippet.GetName();
                SnippetIntellisense = _currentSnippet.GetIntellisenseEntry();

                EditorPreview.Clear();
                // Loaded snippets that lack an InsertBlock element, and duplicates of them, have no
                // insert block, so an empty text is shown for them.
                EditorPreview.Document.Insert(0, _currentSnippet.GetInsertBlock() ?? String.Empty);
                EditorPreview.IsModified = false;
                _dirty = false;

                // System snippets are shown read-only: the name, IntelliSense, delete and save
                // controls and the editor are enabled only for user snippets.
                var userSnippet = _currentSnippet.GetUserSnippet();

                NameEnabled = userSnippet;
                IntellisenseEnabled = userSnippet;
                DeleteEnabled = userSnippet;
                SaveEnabled = userSnippet;
                EditorPreview.IsReadOnly = !userSnippet;
                SnippetSource = userSnippet ? "User" : "System";
            }
        }

        public string? SnippetName
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("SnippetName");
                _dirty = true;
            }
        }

        public string? SnippetIntellisense
        {
            get
            {
                return _intellisense;
            }
            set
            {
                _intellisense = value;
                OnPropertyChanged("SnippetIntellisense");
                _dirty = true;
            }
        }

        public string? SnippetSource
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
                OnPropertyChanged("SnippetSource");
            }
        }

        public bool NameEnabled
        {
            get
            {
                return _nameEnabled;
            }
            set
            {
                _nameEnabled = value;
                OnPropertyChanged("NameEnabled");
            }
        }

        public bool IntellisenseEnabled
        {
            get
            {
                return _intellisenseEnabled;
            }
            set
            {
                _intellisenseEnabled = value;
                OnPropertyChanged("IntellisenseEnabled");
            }
        }

        public bool DeleteEnabled
        {
            get
            {
                return _deleteEnabled;
            }
            set
            {
                _deleteEnabled = value;
                OnPropertyChanged("DeleteEnabled");
            }
        }

        public bool SaveEnabled
        {
            get
            {
                return _saveEnabled;
            }
            set
            {
                _saveEnabled = value;
                OnPropertyChanged("SaveEnabled");
            }
        }

        private void ButtonCloseClick(object sender, RoutedEventArgs e)
        {
            // Pending edits are offered for saving before the file is written, so that they reach
            // the user file.
            if (_dirty || EditorPreview.IsModified)
            {
                if (MessageBox.Show(Properties.Resources.SaveCurrentAutotext, GlobalAccess.AppName, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    SaveSnippetData(_currentSnippet);
            }
            try
            {
                // When no user snippets are left, the user file is deleted rather than written
                // empty. An error from either path is shown together with the file path.
                if (_countUserSnippets > 0)
                    _snippetsManager.SaveUserSnippets();
                else
                    _snippetsManager.DeleteUserSnippets();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + _snippetsManager.GetUserSnippetsPathName());
            }

            CloseForm(System.Windows.Forms.DialogResult.OK);

            // The client is notified after the form closes and is told whether anything changed in
            // this session.
            _snippetsManagerClient.OnOk(_modified);
        }

        private void ButtonNewClick(object sender, RoutedEventArgs e)
        {
            var snippet = new Snippet();

            // Default names use the current total count, e.g. "Autotext12" and "autotext12" when
            // 12 snippets exist; they are not checked against existing names.
            snippet.SetName("Autotext" + _snippetsManager.GetSnippetsCount());
            snippet.SetIntellisenseEntry("autotext" + _snippetsManager.GetSnippetsCount());
            snippet.SetInsertBlock(String.Empty);
            snippet.SetLanguageID(PTI_LF_ST2);
            snippet.SetUserSnippet(true);
            _snippetsManager.AddSnippet(snippet);

            // The snippet is added to the manager's list and the sorted view separately. Selecting
            // its sorted position then loads it into the editor.
            var newIndex = AddSnippetSorted(0, _snippetsList.Count, snippet, _snippetsList);
            SelectedSnippetIndex = newIndex;

            _countUserSnippets++;

            _modified = true;
        }

        private void ButtonDuplicateClick(object sender, RoutedEventArgs e)
        {
            if (_currentSnippet != null)
            {
                var newSnippet = new Snippet();

                // The copy keeps the IntelliSense entry, so it sorts after the original and after
                // any other snippets with the same entry.
                newSnippet.SetName(_currentSnippet.GetName() + "_copy");
                newSnippet.SetIntellisenseEntry(_currentSnippet.GetIntellisenseEntry());
                newSnippet.SetInsertBlock(_currentSnippet.GetInsertBlock());
                newSnippet.SetLanguageID(_currentSnippet.GetLanguageID());
                newSnippet.SetUserSnippet(true);
                _snippetsManager.AddSnippet(newSnippet);

                var newIndex = AddSnippetSorted(0, _snippetsList.Count, newSnippet, _snippetsList);
                SelectedSnippetIndex = newIndex;

                _countUserSnippets++;

                _modified = true;
            }
        }

        private void ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            if (_currentSnippet != null && _currentSnippet.GetUserSnippet())
            {
                // Only user snippets can be deleted. The index is taken before removal: the same
                // index then selects the next snippet, or the new last one if the deleted snippet
                // was last; for example, deleting index 4 of 5 selects index 3.
                var selectedIndex = SelectedSnippetIndex;
                _snippetsManager.RemoveSnippet(_currentSnippet);
                _snippetsList.Remove(_currentSnippet);
                _modified = true;

                var newIndex = -1;
                if (selectedIndex < _snippetsList.Count)
                    newIndex = selectedIndex;
                else
                    newIndex = _snippetsList.Count - 1;

                _countUserSnippets--;
                SelectedSnippetIndex = newIndex;
            }
        }

        private void ButtonSaveClick(object sender, RoutedEventArgs e)
        {
            if (_currentSnippet != null)
            {
                // The entry is compared before saving, because SaveSnippetData overwrites it. Only
                // a changed entry, which is the sort key, needs re-sorting.
                var localModified = _currentSnippet.GetIntellisenseEntry() != SnippetIntellisense;

                var snippet = _currentSnippet;
                SaveSnippetData(snippet);

                if (localModified)
                {
                    // Both unsaved markers are clear at this point, so the selection change below
                    // does not prompt again.
                    EditorPreview.IsModified = false;
                    _snippetsList.Remove(snippet);
                    var newIndex = AddSnippetSorted(0, _snippetsList.Count, snippet, _snippetsList);
                    SelectedSnippetIndex = newIndex;
                }
            }
        }

        private void SaveSnippetData(Snippet? snippet)
        {
            // Overwrites the name, IntelliSense entry and insert block from the fields and the
            // editor, and always sets the language ID to PTI_LF_ST2, whatever it was before. The
            // snippet must not be null.
            snippet!.SetName(SnippetName!);
            snippet.SetIntellisenseEntry(SnippetIntellisense!);
            snippet.SetLanguageID(PTI_LF_ST2);

            var block = EditorPreview.Document.GetText(0, EditorPreview.Document.TextLength);

            snippet.SetInsertBlock(block);
            _modified = true;
            _dirty = false;
        }

        public bool GetModified()
        {
            return _modified;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        protected override string WindowTitle => "Autotext Editor";
    }
    /// <summary>
    /// A plain data holder for one snippet. ToString returns the IntelliSense entry, so a list that
    /// shows the object without a template displays that entry.
    /// </summary>
    public class Snippet
    {
        string _strName;
        /// <summary>
        /// -1 means no ID is assigned; SnippetsManager.FindLanguageSnippets sets it to the
        /// snippet's list index.
        /// </summary>
        private int _nID = -1;
        private int _nLanguageID = -1;
        string _strIntellisenseEntry;
        string _strInsertBlock;
        bool _bUserSnippet;

        public override string ToString()
        {
            return _strIntellisenseEntry;
        }

        public string GetName()
        {
            return _strName;
        }

        public void SetName(string val)
        {
            _strName = val;
        }

        public int GetID()
        {
            return _nID;
        }

        public void SetID(int val)
        {
            _nID = val;
        }

        public int GetLanguageID()
        {
            return _nLanguageID;
        }

        public void SetLanguageID(int val)
        {
            _nLanguageID = val;
        }

        public string GetIntellisenseEntry()
        {
            return _strIntellisenseEntry;
        }

        public void SetIntellisenseEntry(string val)
        {
            _strIntellisenseEntry = val;
        }

        public string GetInsertBlock()
        {
            return _strInsertBlock;
        }

        public void SetInsertBlock(string val)
        {
            _strInsertBlock = val;
        }

        public bool GetUserSnippet()
        {
            return _bUserSnippet;
        }

        public void SetUserSnippet(bool val)
        {
            _bUserSnippet = val;
        }

        public string GetIDAsHint()
        {
            string strHint = String.Empty;
            // An assigned ID of 7 gives "<SnippetHint>7"; without an ID, the hint is empty.
            if (_nID != -1)
                strHint = "<SnippetHint>" + _nID.ToString();
            return strHint;
        }
    }

}
