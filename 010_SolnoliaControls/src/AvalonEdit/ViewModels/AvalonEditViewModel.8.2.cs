/*
 * Maps user colour options onto two AvalonEdit text editors, their search panels and several line
 * colorizers, and exposes caret, selection and navigation commands to the host. Colour groups come
 * from the options service as packed uints, and each group's Automatic flags choose the default
 * value over the custom one. ConvertColorInfo unpacks these values into RGB bytes, which become
 * frozen brushes. AdjustColors writes into the control and its colorizers and finally hands the
 * cached selection brushes to both search panels. Navigation and editing commands act on the first
 * editor, while focus, word lookup and help use whichever editor has focus.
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
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Common.Options.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using Variable = Solnolia.Common.VelneNex.Variable;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        public delegate void SaveSTXPToMAKDelegate(string strProject, string strFileName);

        public enum ColorType
        {
            Foreground,
            Background
        };

        /// <summary>
        /// Picks the default colour when the group's Automatic flag is set for the requested
        /// channel and the custom one otherwise, then wraps it in an unfrozen SolidColorBrush;
        /// callers freeze it after assigning. A colorType outside the two enum values leaves
        /// uintClr at 0, which gives black.
        /// </summary>
        public SolidColorBrush ConvertColor(
            IColorGroup colorGroup,
            ColorType colorType)
        {
            uint uintClr = 0;
            switch (colorType)
            {
                case ColorType.Foreground:
                    uintClr = colorGroup.ForegroundAutomatic == true
                        ? colorGroup.ForeGroundDefault
                        : colorGroup.ForeGround;
                    break;
                case ColorType.Background:
                    uintClr = colorGroup.BackgroundAutomatic == true
                        ? colorGroup.BackGroundDefault
                        : colorGroup.BackGround;
                    break;
            }

            var convertColor = ConvertColorInfo(uintClr);
            return new SolidColorBrush(Color.FromRgb(convertColor.Item1, convertColor.Item2, convertColor.Item3));
        }


        /// <summary>
        /// Pushes every colour group into the highlighting definition and into both editors.
        /// Highlighting colour names differ from option group names: Digits takes Number, Keywords
        /// takes Keyword, Operators takes Operator and Preprocessor takes Directives. Keep both
        /// sides of each pair in step when renaming either one.
        /// </summary>
        public void AdjustColors(IHighlightingDefinition stxHighlighting)
        {
            IOptionsService optionsService = ServiceProvider.Get<IOptionsService>();

            #region Digits
            SetColor(stxHighlighting.GetNamedColor("Digits"), optionsService.Options.FormatOptions.GetColorGroup("Number"));
            #endregion

            #region String
            SetColor(stxHighlighting.GetNamedColor("String"), optionsService.Options.FormatOptions.GetColorGroup("String"));
            #endregion

            #region Comment
            SetColor(stxHighlighting.GetNamedColor("Comment"), optionsService.Options.FormatOptions.GetColorGroup("Comment"));
            #endregion

            #region Keyword
            SetColor(stxHighlighting.GetNamedColor("Keywords"), optionsService.Options.FormatOptions.GetColorGroup("Keyword"));
            #endregion

            #region Operator
            SetColor(stxHighlighting.GetNamedColor("Operators"), optionsService.Options.FormatOptions.GetColorGroup("Operator"));
            #endregion

            #region Directives
            SetColor(stxHighlighting.GetNamedColor("Preprocessor"), optionsService.Options.FormatOptions.GetColorGroup("Directives"));
            #endregion

            #region LineNumbers
            _avalonEditControl.AvalonTextEditor.LineNumbersForeground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Line Numbers"), ColorType.Foreground);
            // Each brush is frozen right after it is assigned; a frozen Freezable can no longer be
            // modified, so a later colour change must assign a new brush rather than edit this
            // one.
            _avalonEditControl.AvalonTextEditor.LineNumbersForeground.Freeze();
            #endregion

            #region Text
            // The Text group supplies both the editor foreground and its background.
            _avalonEditControl.AvalonTextEditor.Foreground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor.Foreground.Freeze();
            _avalonEditControl.AvalonTextEditor.Background = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor.Background.Freeze();
            #endregion

            #region TextSelection
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionForeground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionForeground.Freeze();
            // The selection brushes are cached in fields because the search panels receive them
            // through SetSelectionBrushes at the end of this method.
            _selectionForeground = _avalonEditControl.AvalonTextEditor.TextArea.SelectionForeground;

            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush.Freeze();
            _selectionBrush = _avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush;

            // The border pen reuses the selection background brush at a width of 1.
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBorder = new Pen(_avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush, 1);
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBorder.Freeze();
            _selectionBorder = _avalonEditControl.AvalonTextEditor.TextArea.SelectionBorder;
            #endregion

            #region TextArea2
            // The second editor receives the same colour groups as the first, so both editors look
            // alike.
            _avalonEditControl.AvalonTextEditor2.LineNumbersForeground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Line Numbers"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor2.LineNumbersForeground.Freeze();

            _avalonEditControl.AvalonTextEditor2.Foreground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor2.Foreground.Freeze();
            _avalonEditControl.AvalonTextEditor2.Background = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor2.Background.Freeze();

            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionForeground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionForeground.Freeze();
            _selectionForeground2 = _avalonEditControl.AvalonTextEditor2.TextArea.SelectionForeground;

            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBrush.Freeze();
            _selectionBrush2 = _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBrush;

            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBorder = new Pen(_avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush, 1);
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBorder.Freeze();
            _selectionBorder2 = _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBorder;
            #endregion

            #region Find Selection
            // Find Selection uses only the background channel of its group, as the marker brush of
            // each search panel.
            _avalonEditControl.SearchReplacePanel.MarkerBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Find Selection"), ColorType.Background);
            _avalonEditControl.SearchReplacePanel.MarkerBrush.Freeze();

            _avalonEditControl.SearchReplacePanel2.MarkerBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Find Selection"), ColorType.Background);
            _avalonEditControl.SearchReplacePanel2.MarkerBrush.Freeze();
            #endregion

            _avalonEditControl.AdjustBeginEndColor();

            AdjustMarkSelectionColor();

            // The colorizer is removed before a fresh one is added, so repeated calls do not stack
            // colorizers in the line transformers. When the option is off, the field is nulled so
            // that the null-conditional call in AdjustIfDefMakroColor does nothing.
            if (_bColorizeIfdef == true)
            {
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Remove(_ifDefMakroColorizer);
                _ifDefMakroColorizer = new IfDefMakroColorizer(_avalonEditControl);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_ifDefMakroColorizer);
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Remove(_ifDefMakroColorizer);
                _ifDefMakroColorizer = null;
            }
            // Runs after the colorizer is recreated, so the new instance receives the Directives
            // brushes.
            AdjustIfDefMakroColor();

            AdjustUndefinedCodeColor();

            // Must come after the TextSelection sections, which fill the cached brush fields
            // passed here.
            _avalonEditControl.SearchReplacePanel.SetSelectionBrushes(_selectionForeground, _selectionBrush, _selectionBorder);
            _avalonEditControl.SearchReplacePanel2.SetSelectionBrushes(_selectionForeground2, _selectionBrush2, _selectionBorder2);
        }

        /// <summary>
        /// Mark Selection colours follow the same Automatic-or-custom rule as ConvertColor. They
        /// reach the colorizer only when it exists; otherwise the call is skipped.
        /// </summary>
        public void AdjustMarkSelectionColor()
        {
            var app = ServiceProvider.Get<IOptionsService>();
            var cg = app.Options.FormatOptions.GetColorGroup("Mark Selection");

            var fgFirstIfAuto = cg.ForegroundAutomatic
                ? ConvertColorInfo(cg.ForeGroundDefault)
                : ConvertColorInfo(cg.ForeGround);
            var bgFirstIfAuto = cg.BackgroundAutomatic
                ? ConvertColorInfo(cg.BackGroundDefault)
                : ConvertColorInfo(cg.BackGround);
            _markSelectionColorizer?.ChangeMarkSelectionBrushes(new SolidColorBrush(Color.FromRgb(fgFirstIfAuto.Item1, fgFirstIfAuto.Item2, fgFirstIfAuto.Item3)),
                new SolidColorBrush(Color.FromRgb(bgFirstIfAuto.Item1, bgFirstIfAuto.Item2, bgFirstIfAuto.Item3)));
        }

        /// <summary>
        /// Unlike the other colour methods, this always converts the custom ForeGround and
        /// BackGround values. It also passes both Automatic flags along, leaving the colorizer to
        /// decide which colours to use.
        /// </summary>
        public void AdjustIfDefMakroColor()
        {
            var app = ServiceProvider.Get<IOptionsService>();
            var cg = app.Options.FormatOptions.GetColorGroup("Directives");

            var fgFirstIfAuto = ConvertColorInfo(cg.ForeGround);
            var bgFirstIfAuto = ConvertColorInfo(cg.BackGround);

            _ifDefMakroColorizer?.ChangeIfDefMacroBrushes(new SolidColorBrush(Color.FromRgb(fgFirstIfAuto.Item1, fgFirstIfAuto.Item2, fgFirstIfAuto.Item3)),
                new SolidColorBrush(Color.FromRgb(bgFirstIfAuto.Item1, bgFirstIfAuto.Item2, bgFirstIfAuto.Item3)),
                app.Options.FormatOptions.GetColorGroup("Directives").ForegroundAutomatic,
                app.Options.FormatOptions.GetColorGroup("Directives").BackgroundAutomatic);
        }

        /// <summary>
        /// Same Automatic-or-custom rule for the Undefined Code group; the brushes are skipped when
        /// _undefinedCodeColorizer is null.
        /// </summary>
        public void AdjustUndefinedCodeColor()
        {
            var app = ServiceProvider.Get<IOptionsService>();
            var cg = app.Options.FormatOptions.GetColorGroup("Undefined Code");

            var fgFirstIfAuto = cg.ForegroundAutomatic
                ? ConvertColorInfo(cg.ForeGroundDefault)
                : ConvertColorInfo(cg.ForeGround);
            var bgFirstIfAuto = cg.BackgroundAutomatic
                ? ConvertColorInfo(cg.BackGroundDefault)
                : ConvertColorInfo(cg.BackGround);
            _undefinedCodeColorizer?.ChangeUndefinedCodeBrushes(
                new SolidColorBrush(Color.FromRgb(fgFirstIfAuto.Item1, fgFirstIfAuto.Item2, fgFirstIfAuto.Item3)),
                new SolidColorBrush(Color.FromRgb(bgFirstIfAuto.Item1, bgFirstIfAuto.Item2, bgFirstIfAuto.Item3)));
        }

        /// <summary>
        /// Writes one option colour group into a named highlighting colour, with each channel
        /// taking the default value when its Automatic flag is set. Foreground and background are
        /// both overwritten on every call, so the highlighting colour never keeps its previous
        /// background.
        /// </summary>
        public void SetColor(HighlightingColor highlightingColor, IColorGroup cg)
        {
            uint currentColor = cg.ForeGround;
            if (cg.ForegroundAutomatic == true)
            {
                currentColor = cg.ForeGroundDefault;
            }

            var convertColor = ConvertColorInfo(currentColor);
            highlightingColor.Foreground = new SimpleHighlightingBrush(Color.FromRgb(convertColor.Item1, convertColor.Item2, convertColor.Item3));

            currentColor = cg.BackGround;
            if (cg.BackgroundAutomatic == true)
            {
                currentColor = cg.BackGroundDefault;
            }

            convertColor = ConvertColorInfo(currentColor);
            highlightingColor.Background = new SimpleHighlightingBrush(Color.FromRgb(convertColor.Item1, convertColor.Item2, convertColor.Item3));
        }

        /// <summary>
        /// Unpacks a colour by byte position, taking bits 16–23, 8–15 and 0–7, which callers use as
        /// red, green and blue. For 0x00FF8000 the result is (255, 128, 0); the top byte is masked
        /// off and ignored.
        /// </summary>
        public static Tuple<byte, byte, byte> ConvertColorInfo(uint clr)
        {
            return new Tuple<byte, byte, byte>((byte)((clr & 0xff0000) >> 0x10),
                (byte)((clr & 0xff00) >> 8), (byte)(clr & 0xff));
        }

        /// <summary>
        /// The caret line and CalcNewCol's column go to the callback only once
        /// _bLoadDocumentFinished is set. When no editor has focus, nothing happens.
        /// </summary>
        public void SetFocusToEditor()
        {
            TextEditor focusedTextEditor = GetFocusedTextEditor();
            if (focusedTextEditor != null)
            {
                focusedTextEditor.Focus();
                if (_bLoadDocumentFinished == true)
                    _avalonEditCallback.OnCaretChanged(focusedTextEditor.TextArea.Caret.Line, CalcNewCol());
            }
        }

        /// <summary>
        /// An existing selection is returned as is, without being narrowed to a word. Otherwise
        /// GetWordAtCursorPosition sets offset by ref to the word's start, and the range from
        /// offset to offset plus the word length becomes the selection. Returns an empty string
        /// when no editor has focus, and passes on a null word without selecting anything.
        /// </summary>
        public string SelectWordAtCursorPos()
        {
            string strWordAtCursor = string.Empty;
            TextEditor focusedTextEditor = GetFocusedTextEditor();
            if (focusedTextEditor != null)
            {
                // offset has meaning only after GetWordAtCursorPosition has set it.
                var offset = -1;
                if (focusedTextEditor.TextArea.Selection.IsEmpty == false)
                {
                    strWordAtCursor = focusedTextEditor.TextArea.Selection.GetText();
                }
                else
                {
                    strWordAtCursor = GetWordAtCursorPosition(ref offset, focusedTextEditor);
                    if (strWordAtCursor != null)
                        focusedTextEditor.TextArea.Selection = Selection.Create(focusedTextEditor.TextArea, offset, offset + strWordAtCursor.Length);
                }
            }

            return strWordAtCursor;
        }

        /// <summary>
        /// Both drop-down handlers rebuild their lists just as the list opens, so the entries match
        /// the text at that moment.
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
        /// Only the first editor's indentation size is read or written here.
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
        /// Inserts at the first editor's caret offset regardless of which editor has focus; any
        /// selection is left in place rather than replaced.
        /// </summary>
        public void InsertText(string strText)
        {
            _avalonEditControl.AvalonTextEditor.Document.Insert(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset, strText);
        }

        /// <summary>
        /// This and the following movement methods execute WPF editing commands on the first
        /// editor's TextArea. The Select variant extends the selection as the caret moves, and the
        /// Move variant only moves the caret.
        /// </summary>
        public void DocumentStart(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectToDocumentStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveToDocumentStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void DocumentEnd(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectToDocumentEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveToDocumentEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void CharLeft(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectLeftByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveLeftByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void CharRight(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectRightByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveRightByCharacter.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void LineUp(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectUpByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveUpByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void LineDown(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectDownByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveDownByLine.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void PageUp(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectUpByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveUpByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void PageDown(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectDownByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveDownByPage.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void WordLeft(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectLeftByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveLeftByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void WordRight(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectRightByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveRightByWord.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void EndOfLine(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectToLineEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveToLineEnd.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        public void StartOfLine(bool bExtendSelection)
        {
            if (bExtendSelection == true)
            {
                EditingCommands.SelectToLineStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
            else
            {
                EditingCommands.MoveToLineStart.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
            }
        }

        /// <summary>
        /// The case change uses the current culture through ToLower and ToUpper, and the result
        /// goes back through ReplaceSelection. With no selection, nothing changes.
        /// </summary>
        public void SelectionLowerUpperCase(bool bLowerCase)
        {
            if (_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty == false)
            {
                var strText = _avalonEditControl.AvalonTextEditor.TextArea.Selection.GetText();
                if (bLowerCase == true)
                {
                    strText = strText.ToLower();
                }
                else
                {
                    strText = strText.ToUpper();
                }

                ReplaceSelection(strText);
            }
        }

        public void ClearSelection()
        {
            if (_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty == false)
            {
                _avalonEditControl.AvalonTextEditor.TextArea.ClearSelection();
            }
        }

        /// <summary>
        /// The old caret position is captured before the move, so the selection runs from there to
        /// (nLine, nCol). When a selection already exists, StartSelectionOrSetEndpoint moves its
        /// endpoint instead of starting a new one. The caret is then scrolled into view.
        /// </summary>
        public void ExtendSelection(int nLine, int nCol)
        {
            var caretPosition = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Position;
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = nCol;
            _avalonEditControl.AvalonTextEditor.TextArea.Selection =
                _avalonEditControl.AvalonTextEditor.TextArea.Selection.StartSelectionOrSetEndpoint(caretPosition, _avalonEditControl.AvalonTextEditor.TextArea.Caret.Position);
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
        }

        public void NewLine()
        {
            EditingCommands.EnterLineBreak.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }

        /// <summary>
        /// The name is stored in _appName and forwarded to each search panel that has been created;
        /// a panel that is null is skipped.
        /// </summary>
        public void SetApplicationName(string strAppName)
        {
            _appName = strAppName;

            if (_avalonEditControl.SearchReplacePanel != null)
            {
                _avalonEditControl.SearchReplacePanel.SetAppName(strAppName);
            }

            if (_avalonEditControl.SearchReplacePanel2 != null)
            {
                _avalonEditControl.SearchReplacePanel2.SetAppName(strAppName);
            }
        }

        public void TryOpenFile(string filename)
        {
            _avalonEditCallback.OnTryOpenFile(filename);
        }

        /// <summary>
        /// The window handle is found by reading the non-public HwndSource property of _elementHost
        /// through reflection and is kept in _avalonEditControlHwnd, so the lookup repeats only
        /// while no handle has been found. With no handle, the method returns false; otherwise the
        /// result comes from Win32Utils.IsHiddenWPF.
        /// </summary>
        public bool IsHidden()
        {
            if (_avalonEditControlHwnd == IntPtr.Zero)
            {
                var pis = _elementHost.GetType().GetProperties(BindingFlags.NonPublic | BindingFlags.Instance);
                if (pis.Any() == true)
                {
                    var pi = pis.FirstOrDefault(prop => prop.Name == "HwndSource");
                    if (pi != null)
                    {
                        var hwnd = pi.GetValue(_elementHost) as HwndSource;
                        if (hwnd != null)
                        {
                            _avalonEditControlHwnd = hwnd.Handle;
                        }
                    }
                }
            }

            bool bVisble = false;
            if (_avalonEditControlHwnd != IntPtr.Zero)
            {
                bVisble = Win32Utils.IsHiddenWPF(_avalonEditControlHwnd);
            }

            return bVisble;
        }

        /// <summary>
        /// A UTF-8 encoding with an empty preamble, meaning no byte order mark, is reported with
        /// the UTF8WithoutBOM constant. UTF-8 with a mark returns the plain UTF-8 code page, and a
        /// null encoding falls back to Encoding.Default's code page.
        /// </summary>
        public int GetEncoding()
        { 
            var encoding = _avalonEditControl.AvalonTextEditor.Encoding;
            const int UTF8WithoutBOM = 65000;
            if (encoding != null && encoding.CodePage == Encoding.UTF8.CodePage && encoding.GetPreamble().Length == 0)
            {
               return UTF8WithoutBOM;
            }
            return encoding != null ? encoding.CodePage : Encoding.Default.CodePage;
            
        }

        /// <summary>
        /// Looks up the word at the focused editor's caret and passes it to the help callback;
        /// nOffset exists only to satisfy the ref parameter and is not read afterwards.
        /// </summary>
        public void ShowKeywordHelp()
        {
            int nOffset = 0;
            var strKeyword = GetWordAtCursorPosition(ref nOffset, GetFocusedTextEditor());
            _avalonEditCallback.OnHelpKeyword(strKeyword);
        }

        public void SetShowSplitView(bool bShow)
        {
            ShowSplitView = bShow;
        }

        /// <summary>
        /// Carries what is resolved about one token. The constructor sets the strings to empty and
        /// the lists to new instances, so readers need no null checks on them; Comment, STXVariable
        /// and Scope start as null.
        /// </summary>
        private class TokenProperties
        {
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
        }

        /// <summary>
        /// Both row lists are built before any element moves, so elements just placed in row2 are
        /// not found again and sent back to row1. Only each element's starting row is compared, and
        /// swapping a row with itself leaves every element where it was.
        /// </summary>
        private void SwapGridRows(Grid grid, int row1, int row2)
        {
            var topElements = grid.Children.Cast<UIElement>().Where(e => Grid.GetRow(e) == row1).ToList();
            var bottomElements = grid.Children.Cast<UIElement>().Where(e => Grid.GetRow(e) == row2).ToList();

            foreach (var element in topElements)
            {
                Grid.SetRow(element, row2);
            }

            foreach (var element in bottomElements)
            {
                Grid.SetRow(element, row1);
            }
        }
    }
}
