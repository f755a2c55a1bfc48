/*
 * Forwards caret movement, selection and editing requests to the AvalonEdit control, applies color
 * options to highlighting, and answers state queries such as text encoding and window visibility.
 * Color options arrive as packed 32-bit values; ConvertColorInfo splits them into red, green and
 * blue bytes before any brush is built. Most movement and editing methods act on
 * _avalonEditControl.AvalonTextEditor. Focus, word selection and keyword help act instead on
 * whichever editor GetFocusedTextEditor returns. Caret changes, help requests and file-open
 * requests leave through _avalonEditCallback. The file also declares private data holder classes,
 * a color enum and a delegate type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting;
using Solnolia.Common.Options.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Views;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        #region Public Methods

        /// <summary>
        /// Reads the "Undefined Code" color group from the options service. For foreground and
        /// background separately, it takes the default color when the automatic flag is set. If no
        /// undefined-code colorizer exists, the colors are still computed but nothing changes.
        /// </summary>
        public void AdjustUndefinedCodeColor()
        {
            IColorGroup colorGroup = ServiceProvider.Get<IOptionsService>().Options.FormatOptions.GetColorGroup("Undefined Code");

            var fg = ConvertColorInfo(colorGroup.ForegroundAutomatic ? colorGroup.ForeGroundDefault : colorGroup.ForeGround);
            var bg = ConvertColorInfo(colorGroup.BackgroundAutomatic ? colorGroup.BackGroundDefault : colorGroup.BackGround);

            _undefinedCodeColorizer?.ChangeUndefinedCodeBrushes(new SolidColorBrush(Color.FromRgb(fg.Item1, fg.Item2, fg.Item3)),
                                                              new SolidColorBrush(Color.FromRgb(bg.Item1, bg.Item2, bg.Item3)));

        }

        /// <summary>
        /// Fills both brushes of a highlighting color from an option color group. Each side uses
        /// its default value when its own automatic flag is on, independently of the other side.
        /// New brushes replace any that were set before.
        /// </summary>
        public void SetColor(HighlightingColor highlightingColor, IColorGroup cg)
        {
            UInt32 foregroundColor = cg.ForeGround;

            if (cg.ForegroundAutomatic)
                foregroundColor = cg.ForeGroundDefault;

            Tuple<byte, byte, byte> foreground = ConvertColorInfo(foregroundColor);

            highlightingColor.Foreground = new SimpleHighlightingBrush(Color.FromRgb(foreground.Item1, foreground.Item2, foreground.Item3));

            UInt32 backgroundColor = cg.BackGround;

            if (cg.BackgroundAutomatic)
                backgroundColor = cg.BackGroundDefault;

            Tuple<byte, byte, byte> background = ConvertColorInfo(backgroundColor);

            highlightingColor.Background = new SimpleHighlightingBrush(Color.FromRgb(background.Item1, background.Item2, background.Item3));
        }

        /// <summary>
        /// Splits a packed value laid out as 0x00RRGGBB; the top byte is ignored. Example:
        /// 0x00FF8000 gives red 255, green 128, blue 0.
        /// </summary>
        public static Tuple<byte, byte, byte> ConvertColorInfo(uint clr)
        {
            byte blue = (byte)(clr & 0x000000ff);
            byte green = (byte)((clr & 0x0000ff00) >> 8);
            byte red = (byte)((clr & 0x00ff0000) >> 16);

            return new Tuple<byte, byte, byte>( red,  green,  blue);
        }

        /// <summary>
        /// Focuses the editor that GetFocusedTextEditor returns. Once loading has finished, it also
        /// reports that editor's caret line and the column from CalcNewCol through the callback;
        /// before that, only the focus moves. Nothing happens when no editor is returned.
        /// </summary>
        public void SetFocusToEditor()
        {
            TextEditor currentTextEditor = GetFocusedTextEditor();
            if (currentTextEditor != null)
            {
                currentTextEditor.Focus();
                if (_bLoadDocumentFinished)
                {
                    int nCol = CalcNewCol();
                    this._avalonEditCallback.OnCaretChanged(currentTextEditor.TextArea.Caret.Line, nCol);
                }                
            }
        }


        /// <summary>
        /// A non-empty selection wins and is returned as it is. Otherwise the word at the caret is
        /// looked up and, if one is found, selected from its start offset to start plus length. A
        /// null word is returned without touching the selection. Returns an empty string when there
        /// is no editor.
        /// </summary>
        public string SelectWordAtCursorPos()
        {
            string strToken = string.Empty;
            TextEditor currentTextEditor = GetFocusedTextEditor();
            if (currentTextEditor != null)
            {
                // Passed by reference and then used as the word's start offset.
                int nTokenOffset = -1;

                if (!currentTextEditor.TextArea.Selection.IsEmpty)
                {
                    strToken = currentTextEditor.TextArea.Selection.GetText();
                }
                else
                {
                    strToken = GetWordAtCursorPosition(ref nTokenOffset, currentTextEditor);
                    if (strToken != null)
                    {
                        int nTokenendOffset = nTokenOffset + strToken.Length;
                        currentTextEditor.TextArea.Selection = ICSharpCode.AvalonEdit.Editing.Selection.Create(currentTextEditor.TextArea, nTokenOffset, nTokenendOffset);
                    }
                }
            }

            return strToken;
        }

        /// <summary>
        /// Both handlers ignore their arguments and only trigger the update of the matching list
        /// when its drop-down opens.
        /// </summary>
        public void FunctionComboBoxOnDropDownOpened(object sender, EventArgs e)
        {
            UpdateFunctionLocations();
        }

        public void TypeComboBoxOnDropDownOpened(object sender, EventArgs e)
        {
            UpdateTypeLocations();
        }

        /// <summary>
        /// Tab size is kept in the editor's IndentationSize option, so setting it and reading it go
        /// through the same value.
        /// </summary>
        public void SetTabSize(int nTabSize)
        {
            _avalonEditControl.AvalonTextEditor.Options.IndentationSize = nTabSize;
        }

        public int GetTabSize()
        {
            return _avalonEditControl.AvalonTextEditor.Options.IndentationSize;
        }

        /// <summary>
        /// Inserts at the caret offset of the main editor, not the focused one, and does not
        /// replace any selected text.
        /// </summary>
        public void InsertText(string strText)
        {
            int nCaretOffset = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset;
            _avalonEditControl.AvalonTextEditor.Document.Insert(nCaretOffset, strText);
        }

        /// <summary>
        /// Each movement method below runs the matching AvalonEdit editing command on the main
        /// editor's text area. When the flag is true it runs the Select variant, which extends the
        /// selection; otherwise it runs the Move variant. The command parameter is always null.
        /// </summary>
        public void DocumentStart(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectToDocumentStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveToDocumentStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void DocumentEnd(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectToDocumentEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveToDocumentEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void CharLeft(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectLeftByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveLeftByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void CharRight(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectRightByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveRightByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void LineUp(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectUpByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveUpByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void LineDown(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectDownByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveDownByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);

        }

        public void PageUp(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectUpByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveUpByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }


        public void PageDown(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectDownByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveDownByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        /// <summary>
        /// What counts as a word is decided by the AvalonEdit command, not by
        /// GetWordAtCursorPosition.
        /// </summary>
        public void WordLeft(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectLeftByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveLeftByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void WordRight(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectRightByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveRightByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void EndOfLine(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectToLineEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveToLineEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        public void StartOfLine(bool bExtendSelection)
        {
            if (bExtendSelection)
                EditingCommands.SelectToLineStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            else
                EditingCommands.MoveToLineStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        /// <summary>
        /// Does nothing on an empty selection. ToLower and ToUpper use the current culture, and the
        /// result replaces the selection through ReplaceSelection.
        /// </summary>
        public void SelectionLowerUpperCase(bool bLowerCase)
        {
            if (!_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty)
            {
                string strSelectedText = _avalonEditControl.AvalonTextEditor.TextArea.Selection.GetText();
                strSelectedText = bLowerCase ? strSelectedText.ToLower() : strSelectedText.ToUpper();

                ReplaceSelection(strSelectedText);
            }
        }

        public void ClearSelection()
        {
            if (!_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty)
                _avalonEditControl.AvalonTextEditor.TextArea.ClearSelection(); 
        }

        /// <summary>
        /// The caret position is read before the caret moves, so it serves as the start point when
        /// no selection exists yet. StartSelectionOrSetEndpoint then starts a selection from there
        /// or, if one exists, keeps its start and moves only its end to the new caret position.
        /// Example: with the caret at 3:5 and no selection, ExtendSelection(7, 2) selects from 3:5
        /// to 7:2.
        /// </summary>
        public void ExtendSelection(int nLine, int nCol)
        {
            var anchor = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Position;

            _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = nCol;

            _avalonEditControl.AvalonTextEditor.TextArea.Selection = _avalonEditControl.AvalonTextEditor.TextArea.Selection.StartSelectionOrSetEndpoint(anchor, _avalonEditControl.AvalonTextEditor.TextArea.Caret.Position);
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
        }

        /// <summary>
        /// Goes through the line-break command instead of inserting text, so it behaves like
        /// pressing Enter in the editor.
        /// </summary>
        public void NewLine()
        {
            EditingCommands.EnterLineBreak.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        /// <summary>
        /// Stores the name and forwards it to each search panel that exists; a panel that is null
        /// is skipped and will not get the name later from here.
        /// </summary>
        public void SetApplicationName(string strAppName)
        {
            _appName = strAppName;
            if(_avalonEditControl.SearchReplacePanel != null)
                _avalonEditControl.SearchReplacePanel.SetAppName(strAppName);
            if (_avalonEditControl.SearchReplacePanel2 != null)
                _avalonEditControl.SearchReplacePanel2.SetAppName(strAppName);
        }

        public void TryOpenFile(string filename)
        {
            _avalonEditCallback.OnTryOpenFile(filename);
        }

        /// <summary>
        /// The window handle is found once, by reading the element host's non-public HwndSource
        /// property through reflection, and is then cached in _avalonEditControlHwnd. While no
        /// handle can be found, the lookup repeats on each call and the method returns false.
        /// </summary>
        public bool IsHidden()
        {
            if (_avalonEditControlHwnd == IntPtr.Zero)
            {
                // Get all instance properties.
                PropertyInfo[] arrayOfProperties = _elementHost.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                if (arrayOfProperties.Length > 0)
                {
                    // Get the required property.
                    PropertyInfo hWndSourceProperty = arrayOfProperties.FirstOrDefault(prop => prop.Name == "HwndSource");

                    if (hWndSourceProperty != null)
                    {
                        HwndSource hWndHost = hWndSourceProperty.GetValue(_elementHost) as HwndSource;
                        // Get the hWnd and store it locally
                        if (hWndHost != null) _avalonEditControlHwnd = hWndHost.Handle;
                    }
                }
            }

            bool bResult = false;

            if (_avalonEditControlHwnd != IntPtr.Zero)
                bResult = Win32Utils.IsHiddenWPF(_avalonEditControlHwnd);

            return bResult;
        }

        /// <summary>
        /// Example: a UTF-8 encoding without a byte order mark (code page 65001, empty preamble)
        /// returns 65000, which keeps it apart from UTF-8 with a mark, which returns 65001. With no
        /// encoding set, the system default code page is returned; any other encoding returns its
        /// own code page.
        /// </summary>
        public int GetEncoding()
        {
            Encoding encoding = _avalonEditControl.AvalonTextEditor.Encoding;
            if (encoding != null
                && encoding.CodePage == 65001
                && encoding.GetPreamble().Length == 0)
                return 65000; //UTF-8, no signature
            else if (encoding == null)
                return Encoding.Default.CodePage;
            else
                return encoding.CodePage;
        }

        /// <summary>
        /// The word's start offset is discarded; only the word, taken from the focused editor, goes
        /// to the help callback.
        /// </summary>
        public void ShowKeywordHelp()
        {
            int nTokenOffset = 0;
            string strToken = GetWordAtCursorPosition(ref nTokenOffset, GetFocusedTextEditor());

            _avalonEditCallback.OnHelpKeyword(strToken);
        }

        /// <summary>
        /// Sets the property instead of a field, so the logic in the property's setter runs.
        /// </summary>
        public void SetShowSplitView(bool bShow)
        {
            ShowSplitView = bShow;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both row lists are built with ToList before any row is changed; without that, elements
        /// just moved to row2 would be found again by the second query and moved back. Example: A
        /// in row 0 and B in row 1 become A in row 1 and B in row 0. Only Grid.Row changes; row
        /// spans are left as they are.
        /// </summary>
        private void SwapGridRows(Grid grid, int row1, int row2)
        {
            var elementsInRow1 = grid.Children.Cast<UIElement>().Where(e => Grid.GetRow(e) == row1).ToList();
            var elementsInRow2 = grid.Children.Cast<UIElement>().Where(e => Grid.GetRow(e) == row2).ToList();

            foreach (var element in elementsInRow1)
                Grid.SetRow(element, row2);

            foreach (var element in elementsInRow2)
                Grid.SetRow(element, row1);
        }

        #endregion

        #region Members

        /// <summary>
        /// Static, so one counter value is shared by every instance of the view model.
        /// </summary>
        private static int _nNextItemID = 1100000;

        #endregion


        #region private Classes

        /// <summary>
        /// Plain data holder with no logic; its fields start at 0, null and false.
        /// </summary>
        private class FuncCallContext
        {
            public int OffsetFirstFuncParam;
            public int OffsetLastFuncParam;
            public int OffsetStartFuncName;
            public string ResolvedToken;
            public string Type;
            public List<string> FunctionParameters;
            public bool MultiLineParameterInfo;
        };

        private class TokenProperties
        {
            /// <summary>
            /// Strings start empty and both lists start empty but not null, so callers can append
            /// without checks; Comment, STXVariable and Scope stay null until they are set.
            /// </summary>
            public TokenProperties()
            {
                ResolvedToken = string.Empty;
                Type = string.Empty;
                IsTask = false;
                PrimitiveName = string.Empty;
                TextualVarType = string.Empty;
                Fields = new List<Symbol>();
                IsFunction = false;
                IsSub = false;
                IsProperty = false;
                IsAxis = false;
                IsAxisGroup = false;
                FunctionParameters = new List<string>();
                FunctionParameterEnumDesc = string.Empty;
                FunctionParameterEnumName = string.Empty;

            }

            public string ResolvedToken { get; set; }
            public string Type { get; set; }
            public bool IsTask { get; set; }
            public string PrimitiveName { get; set; }
            public string TextualVarType { get; set; }
            public string Comment { get; set; }
            public List<Symbol> Fields { get; set; }
            public bool IsFunction { get; set; }
            public bool IsSub { get; set; }
            public bool IsProperty { get; set; }
            public bool IsAxis { get; set; }
            public bool IsAxisGroup { get; set; }
            public List<string> FunctionParameters { get; set; }
            public string FunctionParameterEnumDesc { get; set; }
            public string FunctionParameterEnumName { get; set; }
            public Variable STXVariable { get; set; }
            public Scope Scope { get; set; }
        }
        #endregion

        public enum ColorType
        {
            Foreground,
            Background
        };

        public delegate void SaveSTXPToMAKDelegate(string strProject, string strFileName);
   }
}
