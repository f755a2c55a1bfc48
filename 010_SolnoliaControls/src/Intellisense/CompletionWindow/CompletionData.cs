/*
 * Represents one completion list item and inserts it into an AvalonEdit text area. A plain item
 * replaces the whole identifier around the completion segment with its text. An item with a
 * snippet inserts the snippet, indented to the current line, and moves the caret to a $end$
 * marker. Keyword casing in snippets follows a registry setting, applied by FormatCaseSensitive
 * against a keyword list. That list is shared by all instances and filled from the IEC_ST language
 * info by the first constructor call that finds it empty.
 */
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Search;
using Solnolia.Common;
using Solnolia.Common.Languages;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Solnolia.Controls.AvalonEdit.Views;

namespace Solnolia.Controls.Intellisense.CompletionWindow
{
    public class CompletionData : ICompletionData, ICSharpCode.AvalonEdit.CodeCompletion.ICompletionData
    {
        /// <summary>
        /// Value set through Text; it is returned by the getter only when DisplayName is null or
        /// empty.
        /// </summary>
        private string _strText;

        #region Properties

        public ImageSource Image { get; set; }

        /// <summary>
        /// Prefers DisplayName, so on an item with a DisplayName, setting Text does not change what
        /// Complete inserts until DisplayName is cleared.
        /// </summary>
        public string Text
        {
            get
            {
                if (!String.IsNullOrEmpty(DisplayName))
                {
                    return DisplayName;
                }
                else
                {
                    return _strText;
                }
            }
            set
            {
                _strText = value;

            }
        }
        /// <summary>
        /// Entweder UIElement oder ein WPF NoteObject Objekt. 
        /// </summary>
        public object Content
        {
            get { return this.Text; }
        }

        public Object Description { get; set; }

        /// <summary>
        /// Every item reports the same priority of zero.
        /// </summary>
        public double Priority
        {
            get
            {
                return 0;
            }
        }

        public string Snippet { get; set; }

        public string DisplayName { get; set; }
        #endregion

        //CodeCompletionKeywordList
        public static List<string> KeywordList = new List<string>();

        /// <summary>
        /// Complete sets its Value to true just around the document replacement for plain items and
        /// back to false after it. The snippet path leaves it untouched.
        /// </summary>
        public BoolWrapper PreventClosingInsightWindow;


        /// <summary>
        /// Fills the shared KeywordList only on a construction that finds it empty. Keywords are
        /// stored lower-cased so FormatCaseSensitive can match words after lower-casing them.
        /// </summary>
        public CompletionData()
        {
            if (KeywordList.Count == 0)
            {
                var languageInfo = LanguageManager.LanguageInfo(Language.IEC_ST);
                var keywords = languageInfo.Keywords;
                foreach (var keyword in keywords)
                {
                    KeywordList.Add(keyword.ToLower());
                }
            }
        }

        public void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs)
        {
            string strIdentifier = string.Empty;

            // A null or empty Snippet selects the plain path.
            if (String.IsNullOrEmpty(Snippet))
            {
                // Scans forward from the segment end over letters, digits and underscores, so any
                // rest of the identifier already standing after the caret is replaced too.
                int nEnd = completionSegment.EndOffset;
                for (; nEnd < textArea.Document.TextLength; nEnd++)
                {
                    char ch = textArea.Document.GetCharAt(nEnd);
                    if (!(Char.IsLetterOrDigit(ch) || ch == '_'))
                        break;
                }
                // Scans backward over letters, digits, underscores and '#'. On the first other
                // character nBegin is stepped forward to the first identifier character. If the
                // scan reaches the document start, nBegin ends at -1 and is clamped to 0 below.
                // Example: in 'foo_bar' with the segment covering 'foo' at 0..3, the forward scan
                // stops at 7 and the backward scan ends at -1, so offsets 0..7 are replaced.
                int nBegin = completionSegment.Offset - 1;
                for (; nBegin >= 0; nBegin--)
                {
                    char ch = textArea.Document.GetCharAt(nBegin);
                    if (!(Char.IsLetterOrDigit(ch) || ch == '_' || ch == '#'))
                    {
                        nBegin++;
                        break;
                    }
                }

                string strText = Text;

                // Drops an ' (overload' suffix and everything after it, matched
                // case-insensitively, so 'MAX (overload 2)' inserts 'MAX'.
                int overloadPos = strText.IndexOf(" (overload", StringComparison.OrdinalIgnoreCase);
                if (overloadPos > -1)
                {
                    strText = strText.Substring(0, overloadPos);
                }

                this.PreventClosingInsightWindow.Value = true;
                // The widened range is used only when either scan moved past the segment;
                // otherwise just the segment is replaced.
                if (nEnd > completionSegment.EndOffset || nBegin < completionSegment.Offset)
                {
                    int nBeginPutIntoReplacement = Math.Max(nBegin, 0);
                    int nDifference = nEnd - nBeginPutIntoReplacement;
                    textArea.Document.Replace(nBeginPutIntoReplacement, nDifference, strText);
                }
                else
                {
                    textArea.Document.Replace(completionSegment, strText);
                }
                this.PreventClosingInsightWindow.Value = false;
            }
            else
            {
                // Remembers the caret position before the insertion and restores it afterwards, so
                // the marker search below can start from the caret's line.
                int nLine = textArea.Caret.Line;
                int nColumn = textArea.Caret.Column;

                DocumentLine line = textArea.Document.GetLineByNumber(nLine);

                // use snippet system
                ISegment indentationSegment = TextUtilities.GetLeadingWhitespace(textArea.Document, line);
                string indentation = textArea.Document.GetText(indentationSegment);
                // Continuation lines get the current line's leading whitespace. The Snippet
                // property itself is kept, so a second call on the same item indents alike.
                string strSnippet = Snippet.Replace("\n", "\n" + indentation);

                // Keywords in the snippet are re-cased per the editor setting before insertion.
                string formattedSnippet = FormatCaseSensitive(strSnippet);

                textArea.Document.Replace(completionSegment, formattedSnippet);

                // The caret offset right after the insertion marks the end of the range searched
                // for the $end$ marker.
                int nEndOffset = textArea.Caret.Offset;

                textArea.Caret.Line = nLine;
                textArea.Caret.Column = nColumn;
                ISearchStrategy startStrategy = SearchStrategyFactory.Create("$end$", true, false, SearchMode.Normal);
                // Searches from the start of the caret's line up to that offset; the
                // null-conditional call leaves firstResult null if no strategy was created.
                ISearchResult firstResult = startStrategy?.FindNext(textArea.Document, line.Offset, nEndOffset - line.Offset);

                // When the marker is found, the caret moves to it and the marker text is deleted.
                // Otherwise the caret stays at its restored position.
                if (firstResult != null)
                {
                    textArea.Caret.Offset = firstResult.Offset;
                    textArea.Document.Replace(firstResult.Offset, firstResult.Length, string.Empty);
                }
            }
        }

        /// <summary>
        /// Splits the text into words at spaces, tabs, CR, LF and semicolons, re-cases each word
        /// found in KeywordList, and rebuilds the text with the separators kept. The mode comes
        /// from the registry value IntelliSenseLetterModeNew, default 0. Mode 0 lower-cases, 1
        /// upper-cases, and 2 capitalises the first letter and each letter after an underscore; any
        /// other mode leaves keywords as written. Non-keywords are never changed, and empty input
        /// gives an empty string.
        /// </summary>
        public static string FormatCaseSensitive(string strText)
        {
            var mode = RegistryHelper.GetTypedValue<int>("Editor", "IntelliSenseLetterModeNew", 0);

            string strSingleWord = String.Empty;
            string strCompleteReplacement = String.Empty;

            for (int i = 0; i < strText.Length; i++)
            {
                string strChar = strText[i].ToString();

                int nIndex = strChar.IndexOfAny(new[] { ' ', '\t', '\r', '\n', ';' });

                // A word ends at a separator or at the last character. A last character that is
                // not a separator joins the word, which is then appended with no trailing
                // separator. A separator is appended right after its word.
                bool bIsEndingOrStopChar = (i == strText.Length - 1 || nIndex > -1);

                if (bIsEndingOrStopChar)
                {
                    if (i == strText.Length - 1 && nIndex == -1)
                    {
                        strSingleWord += strChar;
                    }

                    string strLowerCase = strSingleWord.ToLower();
                    if (KeywordList.Contains(strLowerCase))
                    {
                        if (mode == 0)
                        {
                            strSingleWord = strSingleWord.ToLower();
                        }
                        else if (mode == 1)
                        {
                            strSingleWord = strSingleWord.ToUpper();
                        }
                        else if (mode == 2)
                        {
                            // Example: 'end_if' becomes 'End_If', since bUpper is set again after
                            // each underscore.
                            bool bUpper = true;
                            var sb = new System.Text.StringBuilder();

                            foreach (var c in strSingleWord)
                            {
                                if (bUpper)
                                {
                                    sb.Append(c.ToString().ToUpper());
                                    bUpper = false;
                                }
                                else
                                {
                                    sb.Append(c);
                                }

                                if (c == '_')
                                {
                                    bUpper = true;
                                }
                            }

                            strSingleWord = sb.ToString();
                        }
                    }

                    if (i == strText.Length - 1 && nIndex == -1)
                    {
                        strCompleteReplacement += strSingleWord;
                    }
                    else
                    {
                        strCompleteReplacement = strCompleteReplacement + strSingleWord + strChar;
                    }

                    strSingleWord = string.Empty;
                }
                else
                {
                    strSingleWord += strChar;
                }
            }

            return strCompleteReplacement;
        }
    }
}
