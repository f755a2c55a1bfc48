/*
 * Handles keyboard shortcuts, word extraction under the mouse or caret, and file, clipboard, font
 * and search operations for a view model that wraps one editor control with a primary and a second
 * text editor, plus two code-navigation editors when navigation is shown. Key-down events are
 * matched against modifier and key combinations. Depending on the match, they are forwarded to the
 * host callback, run as routed TextArea or search-panel commands, or sent to the outlining,
 * commenting and help helpers. Keys in the printable range also pace Intellisense refreshes
 * through the shared last-keystroke timestamp. Load sets the flag that Save reads, and Close
 * detaches the handlers and the insight window that the control relies on.
 */
namespace Solnolia.Controls.AvalonEdit.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.ComponentModel;
  using System.Windows;
  using System.Windows.Input;
  using System.Windows.Controls;
  using System.Windows.Documents;
  using System.Windows.Forms.Integration;
  using System.Windows.Media;
  using System.Windows.Threading;
  using Clients;
  using Views;
  using Common.Services.Interfaces;
  using Interfaces;
  using VelneNex = Solnolia.Common.VelneNex;

  using ICSharpCode.AvalonEdit;
  using ICSharpCode.AvalonEdit.Document;
  using ICSharpCode.AvalonEdit.Editing;
  using ICSharpCode.AvalonEdit.Highlighting;
  using ICSharpCode.AvalonEdit.Highlighting.Xshd;
  using ICSharpCode.AvalonEdit.Rendering;
  using ICSharpCode.AvalonEdit.Search;
  using Common;
  using Common.Services;
  using Keys = System.Windows.Forms.Keys;

  /// <summary>
  /// View model for the AvalonEdit control.
  /// </summary>
  public partial class AvalonEditViewModel : INotifyPropertyChanged
  {
    #region Private method

    /// <summary>
    /// Executes the TextArea command with the given name on the focused TextEditor.
    /// </summary>
    /// <param name="cmdName">command name</param>
    private void ExecuteTextAreaCommand(string cmdName)
    {
      // Looks up the focused editor's TextArea bindings by routed command name and runs only the
      // first match; a name with no binding does nothing. Passing a null target lets WPF route the
      // command to the element that has keyboard focus.
      foreach (CommandBinding commandBinding in GetFocusedTextEditor().TextArea.CommandBindings)
      {
        if (commandBinding.Command is RoutedCommand cmd && cmd.Name == cmdName)
        {
          cmd.Execute(null, null);
          return;
        }
      }
    }

    /// <summary>
    /// 에디터에 포커스되어 있는 TextEditor를 리턴한다.
    /// </summary>
    /// <returns>textEditor</returns>
    private TextEditor GetFocusedTextEditor()
    {
      // Defaults to the primary editor and returns null when the control is not set.
      var textEditor = _avalonEditControl?.AvalonTextEditor;

      // Because && binds tighter than ||, the _avalonTextEditor2HasFocus flag alone is enough to
      // pick the second editor, even when that editor does not currently have WPF focus.
      if (_avalonEditControl?.AvalonTextEditor2 != null && _avalonEditControl.AvalonTextEditor2.IsFocused || _avalonTextEditor2HasFocus)
      {
        textEditor = _avalonEditControl?.AvalonTextEditor2;
      }

      return textEditor;
    }

    private void AvalonEditControlOnKeyDown(object sender, KeyEventArgs e)
    {
      // Modifiers are read from the global keyboard state, not from the event, so they reflect
      // what is held at the moment the handler runs.
      bool bControl = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
      bool bShift = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
      bool bAlt = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
      // Alt combinations arrive as Key.System with the real key in SystemKey, so SystemKey is used
      // in that case; for example, Alt+F4 yields the F4 virtual key rather than the System key.
      // Comparisons below use Keys.X.GetHashCode(), which for an enum is its numeric value.
      int virtualKey = KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);
      // Keys that KeyHelper claims are forwarded to the host as a virtual key plus modifiers and
      // marked handled. The early return also skips the Intellisense pacing at the end and leaves
      // the timestamp untouched.
      if (KeyHelper.HandleKeyDownWPF(e))
      {
        if (e.Key == Key.System)
        {
          _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.SystemKey), bAlt, bShift, bControl);
        }
        else
        {
          _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.Key), bAlt, bShift, bControl);
        }

        e.Handled = true;
        return;
      }
      else if (bControl & bAlt && e.Key == Key.P || bControl & bShift && e.Key == Key.Space)
      {
        // Reached by Ctrl+Alt+P or Ctrl+Shift+Space; & between two bools does not short-circuit
        // but gives the same result as && here.
        ParameterInfo();
      }
      else if (bAlt & bShift && virtualKey == Keys.C.GetHashCode()) // comment out and comment in
      {
        // Alt+Shift+C acts on the selected lines, and focus is put back on the editor afterwards
        // only when the focused editor does not already hold it.
        CommentOutLines();
        if (!GetFocusedTextEditor().IsFocused)
          SetFocusToEditor();
      }
      else if (bAlt & bShift && virtualKey == Keys.U.GetHashCode()) // comment out and comment in
      {
        // Alt+Shift+U is the reverse of the Alt+Shift+C branch and restores focus the same way.
        UncommentLines();
        if (!GetFocusedTextEditor().IsFocused)
          SetFocusToEditor();
      }
      else if (bControl & bShift && virtualKey == Keys.D8.GetHashCode())
      {
        // Keys.D8 is the 8 on the main key row, so only Ctrl+Shift with that key reaches here, not
        // the keypad 8.
        ShowWhitespace();
      }
      else if (bControl & bShift && (virtualKey == Keys.Oemplus.GetHashCode() || virtualKey == Keys.Add.GetHashCode()))
      {
        // Both the main-row plus key and the keypad Add key are accepted; the matching minus pair
        // below maps to CollapseToDefinitions.
        StopOutlining();
      }
      else if (bControl & bShift && (virtualKey == Keys.OemMinus.GetHashCode() || virtualKey == Keys.Subtract.GetHashCode()))
      {
        CollapseToDefinitions();
      }
      else if (virtualKey == Keys.F1.GetHashCode())
      {
        // F1 with any modifiers sends the dotted word at the caret to the host as a help keyword;
        // the returned start offset is not used here.
        int wordStartOffset = 0;
        var word = GetWordAtCursorPosition(ref wordStartOffset, GetFocusedTextEditor());
        _avalonEditCallback.OnHelpKeyword(word);
      }
      else if (bControl && virtualKey == Keys.F3.GetHashCode())
      {
        // find selectt command and execute command
        ShowSearchPanel(false);
        // A search panel is installed on the focused TextArea only for this key press. Its
        // FindNext command runs, or FindPrevious when Shift is also held, and the panel is
        // uninstalled again afterwards.
        var searchPanel = ICSharpCode.AvalonEdit.Search.SearchPanel.Install(GetFocusedTextEditor().TextArea);
        foreach (var item in searchPanel.CommandBindings)
        {
          if (item is CommandBinding commandBinding && commandBinding.Command is RoutedCommand cmd)
          {
            if (cmd.Name == (bShift ? "FindPrevious" : "FindNext"))
            {
              cmd.Execute(null, null);
              break;
            }
          }
        }
        searchPanel.Uninstall();
      }
      else if (bControl & bShift && virtualKey == Keys.W.GetHashCode())  //  delete word
      {
        // Ctrl+Shift+W moves the caret to the start of the current word, then selects rightward by
        // one word, leaving that word selected.
        ExecuteTextAreaCommand("MoveLeftByWord");
        ExecuteTextAreaCommand("SelectRightByWord");
      }
      else if (bControl && virtualKey == Keys.F8.GetHashCode()) //  delete to end of line
      {
        // Ctrl+F8 leaves the whole current line selected, from its start to its end.
        ExecuteTextAreaCommand("MoveToLineStart");
        ExecuteTextAreaCommand("SelectToLineEnd");
      }
      else if (bControl && virtualKey == Keys.U.GetHashCode()) //  toggle uppercase lowercase
      {
        // Ctrl+U lowercases the selection and Ctrl+Shift+U uppercases it; when nothing is
        // selected, the key is ignored.
        if (string.IsNullOrEmpty(GetFocusedTextEditor().SelectedText))
        {
          // do nothing since there are no text
        }
        else
        {
          ExecuteTextAreaCommand(bShift ? "ConvertToUppercase" : "ConvertToLowercase");
        }
      }
      else if (bControl && virtualKey == Keys.L.GetHashCode())  //  line cut if there are no selected text, select line
      {
        // Ctrl+L or Ctrl+Shift+L
        if (!bShift)
        {
          // copy to clipboard
          ExecuteTextAreaCommand("MoveToLineStart");
          // Without Shift, the line text is selected and copied before the line is deleted, so
          // Ctrl+L works as a line cut. With Shift, the line is deleted and the clipboard is left
          // alone.
          ExecuteTextAreaCommand("SelectToLineEnd");
          ExecuteTextAreaCommand("Copy");
        }
        ExecuteTextAreaCommand("DeleteLine");
      }
      else if (bAlt && virtualKey == Keys.F4.GetHashCode())
      {
        // Alt+F4, Alt+F7 and Alt+4 are forwarded as Alt-only keys, which drops any Shift or
        // Control. They are marked handled so the editor itself does not act on them.
        _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.F4), true, false, false);
        e.Handled = true;
      }
      else if (bAlt && virtualKey == Keys.F7.GetHashCode())
      {
        _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.F7), true, false, false);
        e.Handled = true;
      }
      else if (bAlt && virtualKey == Keys.F9.GetHashCode())
      {
        // Alt+F9 is not forwarded as a key; it asks the host to edit breakpoints.
        _avalonEditCallback.OnEditBreakPoints();
        e.Handled = true;
      }
      else if (bAlt && virtualKey == Keys.D4.GetHashCode())
      {
        _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.D4), true, false, false);
        e.Handled = true;
      }
      else if (bAlt && virtualKey == Keys.D0.GetHashCode())
      {
        // Alt+0 is forwarded only while right Alt is not held. With right Alt down, the event
        // stays unhandled and continues to normal text input.
        if (!KeyHelper.RightAltPressed)
        {
          _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.D0), true, false, false);
          e.Handled = true;
        }
        else
        {
          // 한글 입력빈값이 안 들어감.
        }
      }

      // printable key
      if (virtualKey >= 32 && virtualKey <= 126)
      {
        // Refresh Intellisense 
        // adjust key speed to refresh intellisense contents
        long nMilliseconds = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        // The range test uses virtual-key codes, not characters, so it also covers keys such as
        // arrows, keypad digits and F1 to F12. The first key after start only records the time.
        // After that, a refresh happens only when more than 1000 ms have passed since the previous
        // key in range. For example, keys at 5000 and 5400 ms do not refresh, but one at 6500 ms
        // does, unless it is Alt+Space, an auto-repeat or already handled.
        if (_nLastMilliseconds != 0)
        {
          // if previous input interval is over 1 second
          if (nMilliseconds - _nLastMilliseconds > 1000)
          {
            bool refresh = true;
            if (bAlt && virtualKey == 32)
            {
              // Alt + Space
              refresh = false;
            }

            if (e.IsRepeat)
            {
              // continuous input
              refresh = false;
            }

            if (refresh && !e.Handled)
            {
              // handled key is not printable characaters
              RefreshIntellisense();
            }
          }
        }
        // The timestamp is updated on every key in range, including keys that did not refresh, so
        // typing steadily with gaps under a second keeps suppressing refreshes.
        _nLastMilliseconds = nMilliseconds;
      }
    }

    private void AvalonEditControlOnKeyUp(object sender, KeyEventArgs e)
    {
      var modifiers = Keyboard.Modifiers;
      // Enter, Backspace and Delete refresh Intellisense on key-up no matter how quickly they are
      // typed, because the key-down pacing does not apply here.
      if (e.Key == Key.Return || e.Key == Key.Back || e.Key == Key.Delete)
      {
        // refresh brace match
        RefreshIntellisense(true);
      }

      // The right-Alt flag read by the Alt+0 branch is cleared only when the right Alt key-up
      // arrives while Alt is no longer reported as down.
      bool bAlt = (modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
      // press alt + F4 will change lang then isn't send KeyUp RightAlt event.
      if (e.Key == Key.RightAlt && !bAlt)
        KeyHelper.RightAltPressed = false;
    }

    #endregion

    /// <summary>
    /// The project name stored here is the one Save passes to the save-to-MAK delegate, so it needs
    /// to be set before saving; the configuration is only stored.
    /// </summary>
    public void SetProjectAndConfiguration(string strPrj, string strConfig)
    {
      _strPrj = strPrj;
      _strConfig = strConfig;
    }

    public void AddControlToElementHost(ElementHost elementHost)
    {
      // Hosts the WPF editor control inside a Windows Forms ElementHost and keeps a reference to
      // the host.
      elementHost.Child = _avalonEditControl;
      _elementHost = elementHost;
    }

    public string GetWordAtMousePosition(System.Windows.Point mousePos, TextEditor avalonTextEditor)
    {
      // Builds the dotted expression under a mouse point given in text-view coordinates. It walks
      // back across dots and bracket subscripts, then extends forward over trailing constant
      // subscripts. It returns null when there is no text view or no visual line under the point.
      var view = avalonTextEditor.TextArea.TextView;
      if (view == null)
        return null;

      TextArea textArea = avalonTextEditor.TextArea;
      System.Windows.Point relativePos = mousePos;
      // Y is clamped to the visible height before the scroll offset is added, so points above or
      // below the view map to the first or last visible line.
      if (relativePos.Y < 0)
        relativePos.Y = 0;
      if (relativePos.Y > view.ActualHeight)
        relativePos.Y = view.ActualHeight;

      relativePos += view.ScrollOffset;
      VisualLine visualLine = view.GetVisualLineFromVisualTop(relativePos.Y);
      if (visualLine != null)
      {
        int startOffset;
        // Searching backward from one column past the mouse means a point on a word's first
        // character still finds that word's own start rather than the start of the previous word.
        int column = visualLine.GetVisualColumn(relativePos, textArea.Selection.EnableVirtualSpace);
        int wordStartVC = visualLine.GetNextCaretPosition(column + 1, LogicalDirection.Backward, CaretPositioningMode.WordStart, textArea.Selection.EnableVirtualSpace);
        if (wordStartVC == -1)
          wordStartVC = 0;
        // The initial word ends at the next word border or symbol, so in "abc.def" it covers only
        // "abc" or "def". A result of -1 means no border was found and falls back to the end of
        // the visual line.
        int wordEndVC = visualLine.GetNextCaretPosition(wordStartVC, LogicalDirection.Forward, CaretPositioningMode.WordBorderOrSymbol, textArea.Selection.EnableVirtualSpace);
        if (wordEndVC == -1)
          wordEndVC = visualLine.VisualLength;

        int relOffset = visualLine.FirstDocumentLine.Offset;
        startOffset = visualLine.GetRelativeOffset(wordStartVC) + relOffset;
        int endOffset = visualLine.GetRelativeOffset(wordEndVC) + relOffset;
        // Counts ']' seen minus '[' seen during the backward walk; a value below zero marks an
        // opening bracket that does not belong to the expression.
        int bracketDepth = 0;
        if (wordStartVC >= 0)
        {
          bool continueLooping = true;
          bool continuousSearch = false;
          int i = wordStartVC;
          // Each pass looks at the text from the previous word start up to the end. A leading '.'
          // joins the preceding name, ']' raises the depth and '[' lowers it, and while
          // continuousSearch is set, the next plain word is joined too. The walk stops at a plain
          // word with nothing pending, at an unmatched '[', at '..' or at the start of the line.
          // For "a.b" with the mouse on b, ".b" moves the start to the dot, "a.b" then joins a,
          // and the result is "a.b".
          while (continueLooping && i >= 0)
          {
            int previousWordStartVC = visualLine.GetNextCaretPosition(i, LogicalDirection.Backward, CaretPositioningMode.WordStart, textArea.Selection.EnableVirtualSpace);
            if (previousWordStartVC >= 0)
            {
              int previousWordStart = visualLine.GetRelativeOffset(previousWordStartVC) + visualLine.FirstDocumentLine.Offset;
              string sSub = textArea.Document.GetText(previousWordStart, endOffset - previousWordStart);
              if (sSub.StartsWith("."))
              {
                if (sSub.StartsWith(".."))
                {
                  // is dot operator for range (/s1 2009-01-01..2009-06-30/)
                  // end loop
                  startOffset++;
                  continueLooping = false;
                }
                else
                {
                  // is name space (/System.Windows.Controls/)
                  startOffset = previousWordStart;
                  i = previousWordStartVC;
                }
                continuousSearch = true;
              }
              else if (sSub.StartsWith("]"))
              {
                bracketDepth++;
                startOffset = previousWordStart;
                i = previousWordStartVC;
                continuousSearch = true;
              }
              else if (sSub.StartsWith("["))
              {
                bracketDepth--;
                if (bracketDepth < 0)
                {
                  continueLooping = false;
                }
                else
                {
                  startOffset = previousWordStart;
                  i = previousWordStartVC;
                }
                continuousSearch = true;
              }
              else if (continuousSearch)
              {
                startOffset = previousWordStart;
                i = previousWordStartVC;
                if (bracketDepth == 0)
                  continuousSearch = false;
              }
              else
              {
                continueLooping = false;
              }
            }
            else
              continueLooping = false;
          }
        }
        TextDocument doc = textArea.Document;
        int lastOffset = visualLine.LastDocumentLine.EndOffset;

        // After the backward walk, the end is pushed past constant subscripts that follow the word
        // on the same visual line. For "m[1][2]" with the mouse on m, the result becomes
        // "m[1][2]". GetWordAtCursorPosition does not do this step.
        if (endOffset < lastOffset)
        {
          endOffset += GetConstantSubscriptLength(doc.GetText(endOffset, lastOffset - endOffset));
        }

        return doc.GetText(startOffset, endOffset - startOffset);
      }
      else
        return null;
    }

    public static int GetConstantSubscriptLength(string text)
    {
      // Returns how many leading characters are bracket groups of comma-separated integers, each
      // with an optional sign and surrounding spaces. For "[1, -2][3]x" it returns 10. "[i]", "[]"
      // and text not starting with '[' give 0, and an unclosed or non-numeric group ends the count
      // at the groups before it.
      if (String.IsNullOrEmpty(text))
        return 0;
      int index = 0;
      while (index < text.Length && text[index] == '[')
      {
        int nRBIndex = text.IndexOf(']', index + 1);
        if (nRBIndex < 0)
        {
          break;
        }

        var subscriptString = text.Substring(index + 1, nRBIndex - index - 1);

        if (!subscriptString.Split(',')
            .All(subscript => {
              return int.TryParse(subscript.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out _);
            }))
          break;

        index = nRBIndex + 1;
      }

      return index;
    }

    public static string GetUnsignedValueText(IntPtr lpvValue)
    {
      // Returns null for a null pointer or when the first 16-bit field is not 3. Otherwise it
      // reads the 32-bit field at byte offset 8 and formats it as unsigned with invariant culture,
      // so a stored -1 becomes "4294967295".
      if (lpvValue == IntPtr.Zero)
        return null;

      if (System.Runtime.InteropServices.Marshal.ReadInt16(lpvValue) != 3)
        return null;

      uint unsignedValue = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(lpvValue, 8);
      return unsignedValue.ToString(CultureInfo.InvariantCulture);
    }

    public static int GetAnonymousArrayDepth(VelneNex.Type type)
    {
      // Follows BaseType while each type is an array named "Array" in any casing. A differently
      // named array type or a non-array ends the count, and null gives 0. For example, an Array
      // whose base is an Array whose base is Integer gives 2.
      int nDepth = 0;
      while (type != null && type.IsArray() && string.Equals(type.GetName(), "Array", StringComparison.OrdinalIgnoreCase))
      {
        nDepth++;
        type = type.BaseType;
      }

      return nDepth;
    }

    public static string GetElementTypeText(string declaredType, int nRemainingDepth)
    {
      // Strips nRemainingDepth-independent outer levels from a text such as "Array Of Array Of
      // Integer", keeping as many inner array levels as nRemainingDepth asks for. With 1 it
      // returns "Array Of Integer", with 0 it returns "Integer", and with 2 or more it returns the
      // input unchanged.
      if (string.IsNullOrEmpty(declaredType))
        return declaredType;

      string strNormalized = declaredType;
      // Text from " At %" onward is dropped only for parsing; when no levels are removed, the
      // original string is returned with that suffix still attached.
      int atIndex = strNormalized.IndexOf(" At %", StringComparison.OrdinalIgnoreCase);
      if (atIndex > 0)
        strNormalized = strNormalized.Substring(0, atIndex);

      List<int> lstTypeStart = new List<int>();
      int nSearchIndex = 0;
      // Each "Array ... Of " prefix must start exactly where the previous one ended. The positions
      // just after each " Of " are recorded, so for the example above they are 9 and 18, giving a
      // depth of 2.
      while (strNormalized.IndexOf("Array", nSearchIndex, StringComparison.OrdinalIgnoreCase) == nSearchIndex)
      {
        int nOfIndex = strNormalized.IndexOf(" Of ", nSearchIndex, StringComparison.OrdinalIgnoreCase);
        if (nOfIndex < 0)
          break;

        nSearchIndex = nOfIndex + " Of ".Length;
        lstTypeStart.Add(nSearchIndex);
      }

      int nArrayDepth = lstTypeStart.Count;
      int nReducedDepth = nArrayDepth - nRemainingDepth;
      if (nReducedDepth <= 0)
        return declaredType;


      return strNormalized.Substring(lstTypeStart[nReducedDepth - 1]);
    }

    /// <summary>
    /// Returns the symbol name
    /// </summary>
    /// <param name="wordStartOffset">start offset of the word in the document</param>
    /// <param name="avalonTextEditor">AvalonTextEditor</param>
    /// <returns>Word at the caret position</returns>
    public string GetWordAtCursorPosition(ref int wordStartOffset, TextEditor avalonTextEditor)
    {
      // Uses the same backward walk as GetWordAtMousePosition, but starts at the caret, returns
      // the start through wordStartOffset and does not extend over trailing subscripts. It returns
      // null when the caret's line has no visual line, such as when that line is scrolled out of
      // view.
      var view = avalonTextEditor.TextArea.TextView;
      if (view == null)
        return null;

      if (avalonTextEditor.TextArea.Caret.Line < 0)
        return null;

      VisualLine visualLine = view.GetVisualLine(avalonTextEditor.TextArea.Caret.Line);
      if (visualLine != null)
      {
        TextArea textArea = avalonTextEditor.TextArea;
        // Caret.Column counts from 1 but is passed as a line-relative offset, so it points one
        // character past the caret. This matches the column + 1 used for the mouse, so with the
        // caret on a word's first character, that word's own start is found.
        int column = visualLine.GetVisualColumn(avalonTextEditor.TextArea.Caret.Column);
        int wordStartVC = visualLine.GetNextCaretPosition(column, LogicalDirection.Backward, CaretPositioningMode.WordStart, textArea.Selection.EnableVirtualSpace);
        if (wordStartVC == -1)
          wordStartVC = 0;
        int wordEndVC = visualLine.GetNextCaretPosition(wordStartVC, LogicalDirection.Forward, CaretPositioningMode.WordBorderOrSymbol, textArea.Selection.EnableVirtualSpace);
        if (wordEndVC == -1)
          wordEndVC = visualLine.VisualLength;

        int relOffset = visualLine.FirstDocumentLine.Offset;
        wordStartOffset = visualLine.GetRelativeOffset(wordStartVC) + relOffset;
        int endOffset = visualLine.GetRelativeOffset(wordEndVC) + relOffset;
        int bracketDepth = 0;
        if (wordStartVC >= 0)
        {
          bool continueLooping = true;
          bool continuousSearch = false;
          int i = wordStartVC;
          while (continueLooping && i >= 0)
          {
            int previousWordStartVC = visualLine.GetNextCaretPosition(i, LogicalDirection.Backward, CaretPositioningMode.WordStart, textArea.Selection.EnableVirtualSpace);
            if (previousWordStartVC >= 0)
            {
              int previousWordStart = visualLine.GetRelativeOffset(previousWordStartVC) + visualLine.FirstDocumentLine.Offset;
              string sSub = textArea.Document.GetText(previousWordStart, endOffset - previousWordStart);
              if (sSub.StartsWith("."))
              {
                if (sSub.StartsWith(".."))
                {
                  // is dot operator for range (/s1 2009-01-01..2009-06-30/)
                  // end loop
                  wordStartOffset++;
                  continueLooping = false;
                }
                else
                {
                  // is name space (/System.Windows.Controls/)
                  wordStartOffset = previousWordStart;
                  i = previousWordStartVC;
                }
                continuousSearch = true;
              }
              else if (sSub.StartsWith("]"))
              {
                bracketDepth++;
                wordStartOffset = previousWordStart;
                i = previousWordStartVC;
                continuousSearch = true;
              }
              else if (sSub.StartsWith("["))
              {
                bracketDepth--;
                if (bracketDepth < 0)
                {
                  continueLooping = false;
                }
                else
                {
                  wordStartOffset = previousWordStart;
                  i = previousWordStartVC;
                }
                continuousSearch = true;
              }
              else if (continuousSearch)
              {
                wordStartOffset = previousWordStart;
                i = previousWordStartVC;
                if (bracketDepth == 0)
                  continuousSearch = false;
              }
              else
              {
                continueLooping = false;
              }
            }
            else
              continueLooping = false;
          }
        }
        TextDocument doc = textArea.Document;

        // For "obj.Prop" with the caret inside Prop, wordStartOffset ends at the offset of 'o' and
        // "obj.Prop" is returned.
        return doc.GetText(wordStartOffset, endOffset - wordStartOffset);
      }
      else
        return null;
    }

    public bool Load(string strFileName)
    {
      // Files other than .stxp, compared case-insensitively, turn off code navigation, navigation
      // boxes and split view, and take their highlighting from the extension; .stxp files keep the
      // current settings.
      if (Path.GetExtension(strFileName).ToLower() != ".stxp")
      {
        ShowCodeNavigation = false;
        ShowNavigationBoxes = false;
        ShowSplitView = false;
        _avalonEditControl.AvalonTextEditor.SyntaxHighlighting = HighlightingManager.Instance.GetDefinitionByExtension(Path.GetExtension(strFileName));
      }

      // The undefined-code colorizer and begin/end colors are rebuilt only when the file name
      // differs from the document's current one. The old colorizer is removed first so it no
      // longer colors the view; reloading the same name keeps the existing colorizer.
      if (string.Compare(_avalonEditControl.AvalonTextEditor.Document.FileName, strFileName, StringComparison.OrdinalIgnoreCase) != 0)
      {
        if (_undefinedCodeMapClient != null)
        {
          // 해당 파일이 변경되면 UndefinedCodeColorizer에 처리하도록 전달해야 함.
          if (_undefinedCodeColorizer != null)
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Remove(_undefinedCodeColorizer);
          _undefinedCodeColorizer = new UndefinedCodeColorizer(_undefinedCodeMapClient.UndefinedCodeMapInstance, strFileName, _avalonEditControl.AvalonTextEditor.TextArea);

          _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_undefinedCodeColorizer);
          AdjustUndefinedCodeColor();
        }

        _avalonEditControl.AdjustBeginEndColor();
      }

      var loaded = _avalonEditControl.Load(strFileName);

      // Function and type locations are updated after the control's Load on every call, even when
      // that Load returns false.
      UpdateFunctionLocations();
      UpdateTypeLocations();

      // 코드내비를 표시하는 경우 스크롤 위치를 지원해야 함.
      if (ShowCodeNavigation)
      {
        // The visible line count is the viewport height divided by the default line height,
        // rounded to one decimal and then truncated by the cast. For example, 300 / 15.6 ≈ 19.23 →
        // 19.2 → 19. EndLine takes the larger of that and the line count, so a 5-line file still
        // spans 19 lines.
        int nVisibleLine = (int)Math.Round(_avalonEditControl.AvalonTextEditorCN.ViewportHeight / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight, 1);
        StartLine = 1;
        EndLine = _avalonEditControl.AvalonTextEditorCN.LineCount < nVisibleLine ? nVisibleLine : _avalonEditControl.AvalonTextEditorCN.LineCount;

        int nVisibleLine2 = (int)Math.Round(_avalonEditControl.AvalonTextEditorCN2.ViewportHeight / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight, 1);
        StartLine2 = 1;
        EndLine2 = _avalonEditControl.AvalonTextEditorCN2.LineCount < nVisibleLine2 ? nVisibleLine2 : _avalonEditControl.AvalonTextEditorCN2.LineCount;
      }

      // Set regardless of whether loading succeeded; Save reads this flag.
      _bLoadDocumentFinished = true;

      return loaded;
    }

    public bool Save(string strFileName)
    {
      // Until a Load has finished, every Save first reports the primary editor's caret position to
      // the host.
      if (!_bLoadDocumentFinished)
      {
        // 명시적으로 파일을 로딩해서 문서가 로딩되기 전에 IDE에 캐릿 위치를 전달하는 것을 방지함.
        _avalonEditCallback.OnCaretChanged(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column);
      }

      try
      {
        // Any exception from the control's save, or from starting the MAK delegate, is shown in a
        // message box and results in false. The MAK save itself runs asynchronously through
        // BeginInvoke, so its completion and errors are not seen here.
        _avalonEditControl.Save(strFileName);

        // Save to MAK
        if (saveSTXPToMAK != null)
          saveSTXPToMAK.BeginInvoke(_strPrj, strFileName, null, null);
      }
      catch (Exception exception)
      {
        MessageBox.Show(exception.Message, _appName, MessageBoxButton.OK, MessageBoxImage.Error);
        return false;
      }

      return true;
    }

    public bool Close()
    {
      // Unsubscribing from symbol updates and disposing services happen before the editor check,
      // so they still run when there is no primary editor and true is returned early.
      var symbolService = ServiceProvider.Get<ISymbolService>();
      symbolService.SymbolsUpdated -= OnSymbolsUpdated;

      this._bShowTooltips = false;

      // Dispose services
      DisposeServices();

      if (_avalonEditControl.AvalonTextEditor == null)
        return true;


      // All line transformers are cleared, including the undefined-code colorizer, and the
      // IsModified listener is removed before the control closes.
      this._avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Clear();
      // detach events
      DependencyPropertyDescriptor.FromProperty(TextEditor.IsModifiedProperty, typeof(TextEditor)).RemoveValueChanged(_avalonEditControl.AvalonTextEditor, OnIsModifiedChanged);

      // Window가 사라지기 전에 detach 해야 함.
      _avalonEditControl.AvalonTextEditor.TextArea.SelectionChanged -= TextAreaOnSelectionChanged;
      // The insight window's events are detached and its text area cleared before the reference is
      // dropped, so Close expects the window to exist at this point.
      _insightWindow.PublicDetachEvents();
      _insightWindow.Closing -= OnClosingInsightWindow;
      _insightWindow.TextArea = null;
      _insightWindow = null;

      return this._avalonEditControl.Close();
    }

    public void Cut()
    {
      // Cut, Copy and Paste go to whichever search-replace panel has focus, checking the first
      // panel before the second. Only when neither has focus do they act on the primary editor,
      // not on the one returned by GetFocusedTextEditor.
      if (_avalonEditControl.SearchReplacePanel.HasFocus())
      {
        _avalonEditControl.SearchReplacePanel.CutToTextBox();
        return;
      }

      if (_avalonEditControl.SearchReplacePanel2.HasFocus())
      {
        _avalonEditControl.SearchReplacePanel2.CutToTextBox();
        return;
      }
      _avalonEditControl.AvalonTextEditor.Cut();
      // Cut and Paste change the text, so Intellisense is refreshed the same way the key-up
      // handler does after edits; Copy leaves the text unchanged and skips the refresh.
      RefreshIntellisense(true);
    }

    public void Copy()
    {
      if (_avalonEditControl.SearchReplacePanel.HasFocus())
      {
        _avalonEditControl.SearchReplacePanel.CopyToTextBox();
        return;
      }

      if (_avalonEditControl.SearchReplacePanel2.HasFocus())
      {
        _avalonEditControl.SearchReplacePanel2.CopyToTextBox();
        return;
      }
      _avalonEditControl.AvalonTextEditor.Copy();
    }

    public void Paste()
    {
      if (_avalonEditControl.SearchReplacePanel.HasFocus())
      {
        _avalonEditControl.SearchReplacePanel.PasteToTextBox();
        return;
      }

      if (_avalonEditControl.SearchReplacePanel2.HasFocus())
      {
        _avalonEditControl.SearchReplacePanel2.PasteToTextBox();
        return;
      }
      _avalonEditControl.AvalonTextEditor.Paste();
      RefreshIntellisense(true);
    }

    public void SetFontInfo(string strFontName, double dFontSize, bool bBold, bool bItalic)
    {
      try
      {
        // Each property is written only when it differs, and a change is mirrored to the matching
        // navigation editor only while code navigation is shown. A navigation editor that is out
        // of step while its main editor already matches is therefore left as it is. The same four
        // checks then repeat for the second editor.
        if (_avalonEditControl.AvalonTextEditor.TextArea.FontFamily.Source != strFontName)
        {
          _avalonEditControl.AvalonTextEditor.TextArea.FontFamily = new System.Windows.Media.FontFamily(strFontName);
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN.TextArea.FontFamily = new System.Windows.Media.FontFamily(strFontName);
          }
        }

        // The requested size is scaled by 4/3, so 9 becomes 12. It is compared with a 0.000001
        // tolerance so that floating-point rounding alone does not trigger a rewrite.
        if (Math.Abs(_avalonEditControl.AvalonTextEditor.TextArea.FontSize - dFontSize * 4 / 3) > 0.000001)
        {
          _avalonEditControl.AvalonTextEditor.TextArea.FontSize = dFontSize * 4 / 3;
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN.TextArea.FontSize = dFontSize * 4 / 3;
          }
        }

        // Weight only switches between Normal and Bold, and style between Normal and Italic; an
        // editor currently in another weight or style, such as SemiBold, is left unchanged.
        if ((_avalonEditControl.AvalonTextEditor.TextArea.FontWeight == FontWeights.Normal & bBold) || (_avalonEditControl.AvalonTextEditor.TextArea.FontWeight == FontWeights.Bold && !bBold))
        {
          _avalonEditControl.AvalonTextEditor.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
          }
        }

        if ((_avalonEditControl.AvalonTextEditor.TextArea.FontStyle == FontStyles.Normal & bItalic) || (_avalonEditControl.AvalonTextEditor.TextArea.FontStyle == FontStyles.Italic && !bItalic))
        {
          _avalonEditControl.AvalonTextEditor.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
          }
        }

        if (_avalonEditControl.AvalonTextEditor2.TextArea.FontFamily.Source != strFontName)
        {
          _avalonEditControl.AvalonTextEditor2.TextArea.FontFamily = new System.Windows.Media.FontFamily(strFontName);
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN2.TextArea.FontFamily = new System.Windows.Media.FontFamily(strFontName);
          }
        }

        if (Math.Abs(_avalonEditControl.AvalonTextEditor2.TextArea.FontSize - dFontSize * 4 / 3) > 0.000001)
        {
          _avalonEditControl.AvalonTextEditor2.TextArea.FontSize = dFontSize * 4 / 3;
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN2.TextArea.FontSize = dFontSize * 4 / 3;
          }
        }

        if ((_avalonEditControl.AvalonTextEditor2.TextArea.FontWeight == FontWeights.Normal & bBold) || (_avalonEditControl.AvalonTextEditor2.TextArea.FontWeight == FontWeights.Bold && !bBold))
        {
          _avalonEditControl.AvalonTextEditor2.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN2.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
          }
        }

        if ((_avalonEditControl.AvalonTextEditor2.TextArea.FontStyle == FontStyles.Normal & bItalic) || (_avalonEditControl.AvalonTextEditor2.TextArea.FontStyle == FontStyles.Italic && !bItalic))
        {
          _avalonEditControl.AvalonTextEditor2.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
          if (ShowCodeNavigation)
          {
            _avalonEditControl.AvalonTextEditorCN2.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
          }
        }
      }
      catch (Exception exception)
      {
        // Any exception is written to the console, and the settings after the failing step are
        // skipped.
        Console.WriteLine(exception);
      }
    }

    public List<string> FindAll(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx)
    {
      List<string> sResultInfo = new List<string>();
      // A null pattern is searched as an empty string, and bMatchCase is inverted because the
      // factory takes an ignore-case flag. If the factory returns null, an empty list is returned.
      var searchStrategy = SearchStrategyFactory.Create(searchPattern == null ? "" : searchPattern, !bMatchCase, bWholeWords, bUseRegEx ? SearchMode.RegEx : SearchMode.Normal);

      if (searchStrategy != null)
      {
        if (_avalonEditControl.AvalonTextEditor == null)
          return sResultInfo;

        // Only the primary editor's document is searched, across its full length.
        foreach (var result in searchStrategy.FindAll(_avalonEditControl.AvalonTextEditor.TextArea.Document, 0, _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength).ToList())
        {
          var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(result.Offset);
          var sLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
          sResultInfo.Add(string.Format("{0}<°1>{1}<°2>{2}<°3>{3}", line.LineNumber, result.Offset - line.Offset, sLine, result.Length));
        }
      }

      return sResultInfo;
    }
  }
}
