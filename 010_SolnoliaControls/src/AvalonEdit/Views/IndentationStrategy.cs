using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Indentation;

namespace Solnolia.Controls.AvalonEdit.Views
{
    /// <summary>
    /// Indentation strategy used for text editors that are basic and do not require parsing of text.
    /// </summary>
    public class IndentationStrategy : IIndentationStrategy
    {
        /// <summary>
        /// Supplies the indentation size, the tabs-to-spaces option, the caret offset and the
        /// begin/end token lookup.
        /// </summary>
        private readonly AvalonEditControl _avalonEditControl;

        public IndentationStrategy(AvalonEditControl avalonEditControl)
        {
            _avalonEditControl = avalonEditControl;
        }

        /// <summary>
        /// Handles auto-indenting and outdenting on new lines created each time the [ENTER] key
        /// gets pressed.  Indentation of code should match the indentation of the prior line
        /// unless the first token on the new line is the END keyword, in which case indentation
        /// should match that of the first BEGIN token that starts the scope.  Auto-indenting should
        /// begin on the first new line after the caret has been moved to the end of a line containing a BEGIN
        /// token that starts a scope.  Also, auto-indenting should terminate as soon as a non-newline
        /// token is entered following the newline.
        /// </summary>
        /// <param name="document">Document that has received the new line</param>
        /// <param name="line">Line that has received the new line</param>
        public virtual void IndentLine(TextDocument document, DocumentLine line)
        {
            // Null input is ignored rather than thrown.
            if(document == null || line == null)
                return;

            //get previous line
            DocumentLine curLine = line.PreviousLine;

            // The first line has no line above it to take indentation from, so it is left alone.
            if(curLine == null)
                return;

            DocumentLine current = curLine;
            var previousIndent = TextUtilities.GetWhitespaceAfter(document, current.Offset);

            //find the starting indentation of the first line in the editor, where columns should match in context
            while((current != null) && (current.PreviousLine != null) && (previousIndent.EndOffset == current.EndOffset))
            {
                current = current.PreviousLine;
                previousIndent = TextUtilities.GetWhitespaceAfter(document, current.Offset);
            }

            var previousIndentText = document.GetText(previousIndent);
            string indentation = previousIndentText;

            //get indentation of the new line that was just created
            var newIndent = TextUtilities.GetWhitespaceAfter(document, line.Offset);
            int indentLen = _avalonEditControl.AvalonTextEditor.Options.IndentationSize;
            var tabsToSpaces = _avalonEditControl.AvalonTextEditor.Options.ConvertTabsToSpaces;
            // One indentation step as spaces. A size of 4 gives four spaces.
            string indentSpaces = string.Empty.PadRight(indentLen);
            // True when the caret sits at the start of the new line.
            bool bCaretAtEOL = _avalonEditControl.AvalonTextEditor.CaretOffset == line.Offset;
            bool bWriteAction = false;
            bool bBeginToken = false;
            bool bEndToken = false;
            string strToken;
            int nOffset;
            int nStartCaretIdx;
            int nCurLine;

            //do we have a BEGIN token in the prior line?
            if(_avalonEditControl.GetBeginEndToken(_avalonEditControl.AvalonTextEditor.TextArea.Document, curLine.LineNumber, previousIndent.Length + 1, out strToken, out nOffset, out nStartCaretIdx, out bBeginToken, true))
            {
                if(bBeginToken && bCaretAtEOL)
                {
                    //did the caret just get moved to the end of the prev line where a BEGIN is the final token on that line?
                    //if so then start auto-indenting on the first new line that is created following that BEGIN token
                    bWriteAction = true;
                    bool bFunctionForward = false;

                    // A forward function declaration, or a function inside a class, does not open
                    // a level, so no extra step is added.
                    if(strToken.ToLower() == "function")
                    {
                        int strRevTokenOffset = nStartCaretIdx;
                        int nOffset2 = 0;
                        int nLastNewLineIdx2 = 0;
                        string strRevToken2 = "???";

                        //does the function statement contain the forward keyword on this line?
                        while(!string.IsNullOrEmpty(strRevToken2) && (nOffset2 < line.Offset))
                        {
                            strRevToken2 = _avalonEditControl.GetNextToken(document, ref strRevTokenOffset, out nOffset2,
                                                                           ref nLastNewLineIdx2, false, false);

                            if(strRevToken2.ToLower() == "forward")
                            {
                                bFunctionForward = true;
                                break;
                            }

                            strRevTokenOffset = nOffset2;
                        }

                        if(!bFunctionForward)
                        {
                            strRevTokenOffset = 0;
                            nOffset2 = 0;
                            nLastNewLineIdx2 = 0;
                            string strRevToken3 = "invalid";

                            //is the function nested inside a class
                            while(!string.IsNullOrEmpty(strRevToken3) && (nOffset2 < line.Offset))
                            {
                                strRevToken3 = _avalonEditControl.GetNextToken(document, ref strRevTokenOffset, out nOffset2,
                                                                               ref nLastNewLineIdx2, false, false);

                                if(strRevToken3.ToLower() == "class")
                                    bFunctionForward = true;
                                else
                                    if(strRevToken3.ToLower() == "end_class")
                                        bFunctionForward = false;

                                strRevTokenOffset = nOffset2;
                            }
                        }
                    }

                    if(!bFunctionForward)
                    {
                        //add an indentation to the previous line's indentation
                        if(tabsToSpaces)
                        {
                            // Existing tabs are expanded before one step is added. With size 4,
                            // "\t" becomes eight spaces.
                            indentation = indentation.Replace("\t", indentSpaces);
                            indentation = indentation + indentSpaces;
                        }
                        else
                            indentation = indentation + "\t";
                    }
                }
                // This records whether the line above held a begin token, for the checks on the
                // new line.
                bEndToken = bBeginToken;
            }

            string strPrevLineFirstTok = strToken;

            if(_avalonEditControl.GetBeginEndToken(_avalonEditControl.AvalonTextEditor.TextArea.Document, line.LineNumber, newIndent.Length + 1, out strToken, out nOffset, out nCurLine, out bBeginToken, true))
            {
                //is END keyword the first token on the new line
                if(!bBeginToken && bEndToken && bCaretAtEOL && (strPrevLineFirstTok != "/"))
                    //if last line had a BEGIN token then set indentation of this supposed END token to
                    //be that of the previous line
                    indentation = previousIndentText;
                else
                    if(!bBeginToken && !bCaretAtEOL && bEndToken && (strPrevLineFirstTok != "/"))
                {
                    //do not auto-indent if BEGIN is on a previous line
                    bWriteAction = true;
                    indentation = previousIndentText;
                }
                else
                    if(!bBeginToken)
                {
                    //outdent the indentation level of the current new line if new token is END
                    if(previousIndentText.EndsWith("\t"))
                        previousIndentText = previousIndentText.Substring(0, previousIndentText.Length - 1);
                    else
                    {
                        previousIndentText = previousIndentText.Replace("\t", indentSpaces);

                        if(previousIndentText.Length >= indentLen)
                            previousIndentText = previousIndentText.Substring(indentLen);
                    }

                    bWriteAction = true;
                    indentation = previousIndentText;
                }
            }

            //update document with new indentation edits
            if(bWriteAction || bCaretAtEOL)
                document.Replace(newIndent.Offset, newIndent.Length, indentation, OffsetChangeMappingType.RemoveAndInsert);
        }

        /// <summary>
        /// Not used - IndentLine should be used instead.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="beginLine"></param>
        /// <param name="endLine"></param>
        public virtual void IndentLines(TextDocument document, int beginLine, int endLine)
        {
        }
    }
}
