/*
 * Builds the two navigation lists for the file open in the main editor: the types and the
 * function-like symbols that the project's symbol service reports for that file. Each list is a
 * single shared instance that is cleared, refilled and then reassigned to its property so bindings
 * refresh. SetScopeTypeName and SetScopeFunctionName rebuild their list first and only then select
 * the entry matching a scope name. An internal-change flag is held around that selection so the
 * selection-changed handlers move the caret only when the user picks an entry.
 */
using Solnolia.Controls.WPF;
using System;
using System.Windows.Controls;
using Solnolia.Controls.Properties;
using Solnolia.Common.VelneNex;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using System.Reflection;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using Solnolia.Common.Symbols;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel //-------- Support for Comboboxes to jump to type- and function bodies
    {
        #region Panel support
        /// <summary>
        /// The setter does not compare old and new values. Assigning the same list instance again
        /// still raises the notification, and the Update methods rely on that to refresh the
        /// binding.
        /// </summary>
        public ObservableImmutableList<InfoType> TypeNameItems
        {
            get { return _listTypeNameItems; }
            set
            {
                _listTypeNameItems = value;
                OnPropertyChanged("TypeNameItems");
            }
        }

        public ObservableImmutableList<InfoFunction> FunctionNameItems
        {
            get { return _listFunctionNameItems; }
            set
            {
                _listFunctionNameItems = value;
                OnPropertyChanged("FunctionNameItems");
            }
        }

        #region FunctionName
        /// <summary>
        /// The list is rebuilt before searching, so the index always refers to the fresh contents.
        /// The index is reset to -1 first so nothing stays selected when no name matches.
        /// </summary>
        public void SetScopeFunctionName(string strScopeFunctionName)
        {
            UpdateFunctionLocations();

            // set selected item
            SelectedFunctionNameIndex = -1;
            // Starts at -1 and is incremented before the comparison, so the first item gets index
            // 0.
            var nIndex = -1;
            foreach (var function in _listFunctionNameItems)
            {
                nIndex++;

                // Matching is ordinal and case-insensitive, and only the first match is selected.
                if (string.Compare(function._strName, strScopeFunctionName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // While this flag is true, FunctionNameSelectionChanged skips the caret jump
                    // if it is raised by this programmatic assignment.
                    _selectedFunctionNameInternalChange = true;
                    SelectedFunctionNameIndex = nIndex;
                    _selectedFunctionNameInternalChange = false;

                    return;
                }
            }
        }
        public void UpdateFunctionLocations()
        {
            // Cleared up front, so with no project or configuration the method returns with an
            // empty list, with no placeholder and no change notification.
            _listFunctionNameItems.Clear();

            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
                return;

            var symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new Solnolia.Common.Workspace.ProjectConfig(_strPrj, _strConfig));
            foreach (var symbol in symbols)
            {
                // Only symbols flagged for intellisense that are functions, subs, tasks,
                // properties or marks are considered.
                if (symbol.IsIntellisense())
                {
                    if (symbol.IsFunction() || symbol.IsSub() || symbol.IsTask() || symbol.IsProperty() || symbol.IsMark())
                    {
                        // A file index of -1 is excluded before GetFile is called. Trailing
                        // underscores are trimmed before the case-insensitive comparison with the
                        // editor's file name, so "x.src__" matches "x.src".
                        if (symbol.File != -1 &&
                            string.Compare(symbols.GetFile(symbol.File).TrimEnd('_'), _avalonEditControl.AvalonTextEditor.Document.FileName, StringComparison.OrdinalIgnoreCase) == 0
                            )
                        {
                            InfoFunction info;

                            var strAppending = string.Format(" ({0} {1})", Resources.Line, symbol.Line);
                            if (symbol.IsMark())
                            {
                                // Marks are shown by name only, with no icon, and with only the
                                // mark flag set.
                                info = new InfoFunction(symbol.GetName(), string.Empty, symbol.GetName() + strAppending, false, false, false, false, false, true, symbol.Line, null);
                            }
                            else
                            {
                                var parameters = symbol.GetParamInfo();
                                var name = symbol.GetName();
                                // A member of an object is qualified with the parent's name, so
                                // f(...) of class C becomes C.f(...) and its name becomes "C.f".
                                if (symbol.Parent != null && symbol.Parent.IsObject())
                                {
                                    parameters = symbol.Parent.GetName() + "." + parameters;
                                    name = symbol.Parent.GetName() + "." + name;
                                }

                                // Subs match none of the branches below and keep a null icon,
                                // which is why the freeze uses the null-conditional call.
                                ImageSource icon = null;
                                if (symbol.IsTask())
                                {
                                    icon = Get("Resources/task.ico");
                                }
                                else if (symbol.IsFunction())
                                {
                                    icon = Get("Resources/function.ico");
                                }
                                else if (symbol.IsProperty())
                                {
                                    icon = Get("Resources/property.ico");
                                }

                                icon?.Freeze();
                                // Doubling each underscore is the WPF access-text escape, so a
                                // literal underscore is displayed instead of being read as an
                                // access-key marker.
                                var parametersUnderscored = parameters.Replace("_", "__");

                                info = new InfoFunction(
                                    name,
                                    string.Empty,
                                    parametersUnderscored + strAppending,
                                    symbol.IsFunction(),
                                    symbol.IsTask(),
                                    symbol.IsAbstract(),
                                    symbol.IsProperty(),
                                    symbol.IsReadonly(),
                                    false,
                                    symbol.Line,
                                    icon);

                            }
                            // Functions are appended in the symbol service's enumeration order,
                            // unlike types, which are inserted sorted.
                            _listFunctionNameItems.Add(info);
                        }
                    }
                }
            }

            //////////////// insert empty entry, if no exist 
            if (_listFunctionNameItems.Count == 0)
            {
                // A blank placeholder with line -1 keeps the combo box from being empty when the
                // file has no matching symbols.
                InfoFunction info = new InfoFunction(string.Empty, string.Empty, string.Empty, false, false, false, false, false, false, -1, null);
                _listFunctionNameItems.Add(info);
            }

            // Reassigns the same instance only to raise the property-changed notification.
            FunctionNameItems = _listFunctionNameItems;
        }

        /// <summary>
        /// Always notifies, even when the value is unchanged. This lets the reset to -1 in
        /// SetScope* reach the view every time.
        /// </summary>
        public int SelectedFunctionNameIndex
        {
            get { return _selectedFunctionNameIndex; }
            set
            {
                _selectedFunctionNameIndex = value;
                OnPropertyChanged("SelectedFunctionNameIndex");
            }
        }
        #endregion
        #region TypeName
        public void SetScopeTypeName(string strScopeTypeName)
        {
            // Same order as for functions: rebuild the list, clear the selection, then select the
            // first case-insensitive name match under the internal-change flag.
            UpdateTypeLocations();

            // set selected item
            SelectedTypeNameIndex = -1;
            var nIndex = -1;
            foreach (var type in _listTypeNameItems)
            {
                nIndex++;

                if (string.Compare(type._strName, strScopeTypeName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Suppresses the caret jump in TypeNameSelectionChanged for this programmatic
                    // selection.
                    _selectedTypeNameInternalChange = true;
                    SelectedTypeNameIndex = nIndex;
                    _selectedTypeNameInternalChange = false;

                    return;
                }
            }
        }
        /// <summary>
        /// 'UpdateTypeLocations()' is called from outside to set the elements within 'ComboBoxTypeName' control.
        /// </summary>
        public void UpdateTypeLocations()
        {
            _listTypeNameItems.Clear();

            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
                return;

            var symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new Solnolia.Common.Workspace.ProjectConfig(_strPrj, _strConfig));
            foreach (var symbol in symbols)
            {
                if (symbol.IsIntellisense())
                {
                    if (symbol.IsObjectType() || symbol.IsStructType() ||
                        symbol.IsInterfaceType() || symbol.IsEnumType() || symbol.IsMark())
                    {
                        if (string.Compare(symbols.GetFile(symbol.File).TrimEnd('_'),
                                           _avalonEditControl.AvalonTextEditor.Document.FileName,
                                           StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            var item = new InfoType();
                            item._strName = symbol.GetName();

                            ImageSource icon = null;
                            // Checks run in a fixed order. A symbol that matches an earlier branch
                            // gets that branch's icon and prefix, and marks get a prefix but no
                            // icon.
                            if (symbol.IsObjectType())
                            {
                                icon = Get("Resources/object.ico");
                                item._strDisplayText = "class ";
                            }
                            else if (symbol.IsInterfaceType())
                            {
                                icon = Get("Resources/interface.ico");
                                item._strDisplayText = "interface ";
                            }
                            else if (symbol.IsStructType())
                            {
                                icon = Get("Resources/structure.ico");
                                item._strDisplayText = "struct ";
                            }
                            else if (symbol.IsEnumType())
                            {
                                icon = Get("Resources/enum.ico");
                                item._strDisplayText = "enum ";
                            }
                            else if (symbol.IsMark())
                            {
                                item._strDisplayText = "mark ";
                            }
                            icon?.Freeze();

                            // Marks fall through to NONE and carry the null icon.
                            item.SetType(symbol.IsObjectType() ? InfoType.Type.OBJECT
                                                : symbol.IsStructType() ? InfoType.Type.STRUCTURE
                                                : symbol.IsInterfaceType() ? InfoType.Type.INTERFACE
                                                : symbol.IsEnumType() ? InfoType.Type.ENUM
                                                : InfoType.Type.NONE, icon);

                            var strAppending = string.Format(" ({0} {1})", Resources.Line, symbol.Line);
                            item._strDisplayText += symbol.GetName() + strAppending;

                            item._nFileLine = symbol.Line;

                            // insert entry alphabetically sorted by name
                            var iCount = _listTypeNameItems.Count;
                            // Insertion sort on the full display text, prefix included, so entries
                            // group by kind first. For example, "enum B" inserted into ["class A",
                            // "struct C"] is not smaller than "class A" but is smaller than
                            // "struct C", so it lands at index 1. An equal text goes after
                            // existing entries, and if nothing is larger the item is appended at
                            // Count.
                            for (int i = 0; i < _listTypeNameItems.Count; i++)
                            {
                                var preItem = _listTypeNameItems[i];
                                if (string.Compare(item._strDisplayText, preItem._strDisplayText, StringComparison.OrdinalIgnoreCase) < 0)
                                {
                                    iCount = i;
                                    break;
                                }
                            }
                            _listTypeNameItems.Insert(iCount, item);
                        }
                    }
                }
            }

            //////////////// insert empty entry, if no exist 
            if (_listTypeNameItems.Count == 0)
            {
                // A default InfoType acts as the empty placeholder entry.
                InfoType info = new InfoType();
                _listTypeNameItems.Add(info);
            }

            TypeNameItems = _listTypeNameItems;
        }
        public int SelectedTypeNameIndex
        {
            get { return _selectedTypeNameIndex; }
            set
            {
                _selectedTypeNameIndex = value;
                OnPropertyChanged("SelectedTypeNameIndex");
            }
        }

        /// <summary>
        /// Reacts only to the first newly selected item and only when the change did not come from
        /// SetScopeTypeName. Focus is set before the caret moves, the caret goes to column 0 of the
        /// symbol's line, and the view then scrolls to that line.
        /// </summary>
        public void TypeNameSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is InfoType info)
                {
                    if (_selectedTypeNameInternalChange == false)
                    {
                        _avalonEditControl.AvalonTextEditor.TextArea.Focus();
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = info._nFileLine;
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = 0;
                        _avalonEditControl.AvalonTextEditor.ScrollToLine(info._nFileLine);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Function counterpart of TypeNameSelectionChanged, with the same guard flag pattern and
        /// the same caret and scroll steps.
        /// </summary>
        public void FunctionNameSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is InfoFunction info)
                {
                    if (_selectedFunctionNameInternalChange == false)
                    {
                        _avalonEditControl.AvalonTextEditor.TextArea.Focus();
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = info._nFileLine;
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = 0;
                        _avalonEditControl.AvalonTextEditor.ScrollToLine(info._nFileLine);
                    }
                }
            }
        }

        internal static Uri GetResourceUri(string relativePath)
        {
            string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            return new Uri("pack://application:,,,/" + assemblyName + ";component/" + relativePath, UriKind.Absolute);
        }

        /// <summary>
        /// Creates a new BitmapImage on every call, with no caching. Callers freeze the result
        /// after use.
        /// </summary>
        internal static ImageSource Get(string relativePath)
        {
            return new BitmapImage(GetResourceUri(relativePath));
        }
        #endregion
    }
}
