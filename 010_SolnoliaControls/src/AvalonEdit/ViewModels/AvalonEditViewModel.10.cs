using System;
using System.Windows.Input;
using System.Collections.Generic;
using Solnolia.Common.VelneNex;
using Solnolia.Controls.Intellisense.CompletionWindow;
using System.Windows.Media;
using System.ComponentModel;
using Solnolia.Common.Symbols;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        private void OnCodeCompletion(object sender, ExecutedRoutedEventArgs e)
        {
            var sTxt = GetToken(this._avalonEditControl.AvalonTextEditor, -1);

            // locate last dot
            var iLastDot = sTxt.LastIndexOf('.');
            var iLastOpenBrace = sTxt.LastIndexOf('(');
            // A dot after the last opening parenthesis means member access, so member completion
            // is shown; a dot only inside earlier arguments, as in "f(a.b, " is not, and an
            // identifier is offered instead.
            if (iLastDot > -1)
            {
                if (iLastOpenBrace == -1 || iLastDot > iLastOpenBrace)
                {
                    HandleDotPressed();

                    return;
                }
            }

            // Just put in a normal Identifier
            InsertIdentifier();
        }

        /// <summary>
        /// Panel 2 twin of OnCodeCompletion, working on the second editor.
        /// </summary>
        private void OnCodeCompletion2(object sender, ExecutedRoutedEventArgs e)
        {
            var sTxt = GetToken(this._avalonEditControl.AvalonTextEditor2, -1);

            // locate last dot
            var iLastDot = sTxt.LastIndexOf('.');
            var iLastOpenBrace = sTxt.LastIndexOf('(');
            if (iLastDot > -1)
            {
                if (iLastOpenBrace == -1 || iLastDot > iLastOpenBrace)
                {
                    HandleDotPressedImpl(_avalonEditControl.AvalonTextEditor2);

                    return;
                }
            }

            // Just put in a normal Identifier
            InsertIdentifierImpl(_avalonEditControl.AvalonTextEditor2);
        }

        /// <summary>
        /// Adds symbols alphabetically sorted according to Text of CompletionData-Objs.
        /// </summary>
        /// <param name="data">internal completion data list to be alphabetically sorted. It MUST be ALREADY SORTED-- invoke this method only in a recursive manner!</param>
        /// <param name="nStart">first index of the list to start the search for adding an item</param>
        /// <param name="nEnd">last index of the list to end the search for adding an item</param>
        /// <param name="strItem">item to be aded</param>
        /// <param name="imageSource">imageSource of item</param>
        /// <param name="strDesc">description to be shown on item highlighting</param>
        /// <param name="strSnippet">String to be iserted when CompletionWindow.TypeThis, if null then CompletionData.Text will be used</param>
        /// <param name="strDisplayName">string to be shown in CompletionWindowListbox, if null then CompletionData.Text will be used</param>
        private void AddItemSorted(IList<ICSharpCode.AvalonEdit.CodeCompletion.ICompletionData> data, int nStart, int nEnd, string strItem, ImageSource imageSource, string strDesc, string? strSnippet = null, string? strDisplayName = null)
        {
            // The image is frozen before it is stored in CompletionData so it can be shared and
            // rendered from another thread.
            if (imageSource is not null && imageSource.CanFreeze && !imageSource.IsFrozen)
                imageSource.Freeze();

            // Binary search on the half-open range [nStart, nEnd); once it is empty, nStart is the
            // insertion point. A first call on a list of n items uses 0 and n.
            if (nEnd == nStart)
            {
                if (nStart < 0 || nStart > data.Count)
                    throw new ArgumentException("nStart < 0 || nStart > data.Count");

                data.Insert(nStart, new CompletionData { Text = strItem, Image = imageSource, Description = strDesc, Snippet = strSnippet, DisplayName = strDisplayName, PreventClosingInsightWindow = _preventClosingInsightWindow });
                return;
            }

            // Example: a range of 0..4 probes index 2; a smaller item searches 0..2, otherwise
            // 3..4.
            int nMid = (nStart + nEnd) / 2;
            if (nMid < 0 || nMid >= data.Count)
                throw new ArgumentException("nMid < 0 || nMid >= data.Count");

            var isSmaller = string.Compare(strItem, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);
            // When a display name is given it is the sort key, but it is still compared with the
            // stored Text of the entries already in the list.
            if (!string.IsNullOrEmpty(strDisplayName))
                isSmaller = string.Compare(strDisplayName, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);

            // Equal keys go to the right, so the new item comes after items with the same key.
            if (isSmaller < 0)
                AddItemSorted(data, nStart, nMid, strItem, imageSource, strDesc, strSnippet, strDisplayName);
            else
                AddItemSorted(data, nMid + 1, nEnd, strItem, imageSource, strDesc, strSnippet, strDisplayName);
        }

        private string GetResStringForIntellisenseKind(Symbol symbol)
        {
            var resultStr = string.Empty;

            switch (symbol.Class)
            {
                case SymbolClass.CPPDefine:
                    resultStr = "Resources/IntelliConstant.png";
                    break;
                case SymbolClass.Enum:
                    resultStr = "Resources/IntelliEnum.png";
                    break;
                case SymbolClass.Typedef:
                    resultStr = "Resources/IntelliTypedef.png";
                    break;
                case SymbolClass.Function:
                case SymbolClass.Sub:
                    resultStr = "Resources/IntelliFunction.png";
                    break;
                case SymbolClass.Task:
                    resultStr = "Resources/IntelliFunction.png";
                    break;
                case SymbolClass.Variable:
                case SymbolClass.Member:
                    resultStr = "Resources/IntelliVariable.png";
                    break;
                case SymbolClass.Property:
                    resultStr = "Resources/IntelliProperty.png";
                    break;
            }

            // The struct icon is used only when no class-specific icon matched.
            if (string.IsNullOrEmpty(resultStr) && symbol.Type.IsStruct())
                resultStr = "Resources/IntelliStruct.png";

            return resultStr;
        }

        private Scope? GetEnumScopeParent(object expectedSymbol, List<Scope> scopes)
        {
            foreach (Scope scope in scopes)
            {
                // A scope is taken only if it holds the symbol and that symbol is not a tail
                // entry; the first such scope in list order wins.
                if (scope?.FindSymbolPointer(expectedSymbol) is Symbol smb && !smb.IsTail())
                    return scope;
            }

            return null;
        }
    }
}
