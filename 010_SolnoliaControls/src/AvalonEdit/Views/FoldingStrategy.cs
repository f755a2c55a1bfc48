namespace Solnolia.Controls.AvalonEdit.Views
{
    #region Using Directives

    using System;
    using System.Text;
    using System.Collections.Generic;
    using System.Linq;
    using ICSharpCode.AvalonEdit.Document;
    using ICSharpCode.AvalonEdit.Folding;

    #endregion

    /// <summary>
    /// Folding strategy class.
    /// </summary>
    public class FoldingStrategy : AbstractFoldingStrategy
    {
        /// <summary>
        /// Begin/End keywords in their nearest proper order
        /// </summary>
        private Dictionary<string, string> _beginEndKeywords;

        /// <summary>
        /// FoldingStrategy constructor.
        /// </summary>
        /// <param name="beginEndKeywords">Keyword pairs used in code folding</param>
        public FoldingStrategy(Dictionary<string, string> beginEndKeywords)
        {
            // Maps a begin keyword to its end keyword. Tokens are lowercased before lookup, so
            // keys and values must be lowercase unless the dictionary compares case-insensitively.
            _beginEndKeywords = beginEndKeywords;
        }

        /// <summary>
        /// Creates a new Folding collection.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="firstErrorOffset"></param>
        /// <returns></returns>
        public override IEnumerable<NewFolding> CreateNewFoldings(TextDocument document, out int firstErrorOffset)
        {
            // No error position is ever reported, so every call rebuilds all foldings.
            firstErrorOffset = -1;
            return CreateNewFoldings(document);
        }

        /// <summary>
        /// Gets the next token in the text.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="nOffset"></param>
        /// <param name="nLastNewLineOffset"></param>
        /// <param name="bNewLine"></param>
        /// <returns></returns>
        public string GetNextToken(ITextSource document, ref int nOffset, ref int nLastNewLineOffset, out bool bNewLine)
        {
            // A token is a run of letters, digits and underscores, or else one other
            // non-whitespace character. Leading blanks and newlines are skipped. For "  Begin;"
            // from 0 it returns "begin" and leaves nOffset at 7. At the end of the text it returns
            // an empty string.
            StringBuilder strToken = new StringBuilder(255);
            int nCurIdx = nOffset;
            bNewLine = false;

            while(nCurIdx < document.TextLength)
            {
                char c = document.GetCharAt(nCurIdx);

                if(char.IsLetterOrDigit(c) || c == '_')
                {
                    strToken.Append(c);
                    nCurIdx++;
                }
                else
                {
                    //non alphanumeric so end of token
                    if(strToken.ToString().Length != 0)
                        break;
                    //save end of line so line numbers can be incremented for current line
                    //and all lines affected by multi-line statements
                    if(c == '\n' || c == '\r')
                    {
                        // This points just past the newline character. For CRLF the LF sets it
                        // again, so it ends up after the pair.
                        nLastNewLineOffset = nCurIdx + 1;
                        bNewLine = true;
                    }
                    //just skip whitespaces
                    if(c == ' ' || c == '\t' || c == '\n' || c == '\r')
                        nCurIdx++;
                    else
                    {
                        //non alphanumeric so end of token
                        nCurIdx++;
                        strToken.Append(c);
                        break;
                    }
                }
            }

            nOffset = nCurIdx;
            // Lowercased so that callers can compare it against lowercase keywords.
            return strToken.ToString().ToLower();
        }

        /// <summary>
        /// Gets the next end-of-line location in the given text
        /// </summary>
        /// <param name="document"></param>
        /// <param name="nStartOffset"></param>
        /// <returns></returns>
        public int GetLineEndOffset(ITextSource document, int nStartOffset)
        {
            // Returns the offset of the first CR or LF at or after nStartOffset. With no newline
            // it returns TextLength - 1, not TextLength.
            int nIdx = nStartOffset;

            while (nIdx < document.TextLength)
            {
                char c = document.GetCharAt(nIdx);

                if(c == '\r' || c == '\n')
                    return nIdx;

                nIdx++;
            }

            return (nIdx - 1);
        }

        /// <summary>
        /// Gets the key corresponding to the value in a dictionary.
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        private string GetKeyFromValue(string strValue, Dictionary<string, string> dict)
        {
            // This is a linear scan. When several begin keywords share one end keyword, the first
            // pair enumerated wins.
            foreach (var item in dict)
            {
                if (string.Compare(item.Value, strValue, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return item.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the value for a token that begins a foldable region of code.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="nTextStartIndex"></param>
        /// <param name="strText"></param>
        /// <returns></returns>
        private string GetFoldingName(ITextSource document, int nTextStartIndex, string strText)
        {
            // The keyword's length is cut from the front of strText, so strText must start with
            // the keyword itself, with no leading whitespace.
            string strFoldName = string.Empty;

            if(string.IsNullOrEmpty(strText))
                return strFoldName;

            int nIdx = nTextStartIndex;
            int nOffset = 0;
            bool bIgnoreNewline;
            string strTok = GetNextToken(document, ref nIdx, ref nOffset, out bIgnoreNewline);

            // "#" is joined with the following word, so directives match as a single keyword.
            if(strTok == "#")
                strTok += GetNextToken(document, ref nIdx, ref nOffset, out bIgnoreNewline);

            if(_beginEndKeywords.Keys.Any(k => string.Compare(k, strTok, StringComparison.OrdinalIgnoreCase) == 0))
            {
                //check for trailing comment in the case of a fold region marker
                int nCommentIdx = strText.IndexOf("//", StringComparison.Ordinal);

                if(nCommentIdx > -1)
                    //the +1 at the end includes the space between the keyword and the comment string
                    strFoldName = strText.Substring(strTok.Length, nCommentIdx - strTok.Length + 1) + "...";
                else
                    strFoldName = strText.Substring(strTok.Length) + "...";
            }

            return strFoldName;
        }

        /// <summary>
        /// Creates a new Folding based on an ITextSource.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public IEnumerable<NewFolding> CreateNewFoldings(ITextSource document)
        {
            // Each end keyword gets its own stack of begin offsets. Begins that share an end
            // keyword therefore nest together, and pairs with different end keywords are matched
            // independently.
            var newFoldings = new List<NewFolding>();

            var mapKeywordStacks = new Dictionary<string, Stack<int>>();

            int nLastNewLineIdx = 0;
            bool bEof = false;
            int nCurIdx = 0;
            bool bInBlockComment = false;
            bool bInLineComment = false;
            bool bInBlockQuote = false;

            //go through entire document
            while(!bEof)
            {
                // Backing up to nOldIdx + 1 after a failed lookahead lets the second token be read
                // again. The scan still moves forward at least one character per pass, so the loop
                // cannot stall.
                int nOldIdx = nCurIdx;

                bool bNewLine;

                //get next token in the stream
                string strTok = GetNextToken(document, ref nCurIdx, ref nLastNewLineIdx, out bNewLine);

                // A line comment ends at the first newline skipped before a token.
                if(bInLineComment && bNewLine)
                    bInLineComment = false;

                // "#" is joined with the next token only outside quoted text.
                if(strTok == "#" && !bInBlockQuote)
                {
                    //get discriminator, either 'if' or 'region'
                    string strTok2 = GetNextToken(document, ref nCurIdx, ref nLastNewLineIdx, out bNewLine);
                    strTok += strTok2;
                }
                else if(strTok == "(")
                {
                    // "(*" opens a block comment. "*)" closes it.
                    strTok = GetNextToken(document, ref nCurIdx, ref nLastNewLineIdx, out bNewLine);

                    if(strTok == "*")
                        bInBlockComment = true;
                    else
                    {
                        //might be an expression, back up out of this token
                        nCurIdx = nOldIdx + 1;
                        strTok = "(";
                    }
                }
                else if(strTok == "/")
                {
                    strTok = GetNextToken(document, ref nCurIdx, ref nLastNewLineIdx, out bNewLine);

                    // "//" starts a line comment only outside quoted text.
                    if(strTok == "/" && !bInBlockQuote)
                        bInLineComment = true;
                    else
                    {
                        //might be an expression, back up out of this token
                        nCurIdx = nOldIdx + 1;
                        strTok = "/";
                    }
                }
                else if(strTok == "*" && bInBlockComment)
                {
                    strTok = GetNextToken(document, ref nCurIdx, ref nLastNewLineIdx, out bNewLine);

                    if(strTok == ")")
                        bInBlockComment = false;
                    else
                        //might be an expression, back up out of this token
                        nCurIdx = nOldIdx + 1;
                }
                else if(strTok == "'" && !bInBlockComment && !bInLineComment)
                    bInBlockQuote = !bInBlockQuote;

                // Keywords count only outside comments and quoted text.
                if(!string.IsNullOrEmpty(strTok) && !bInBlockComment && !bInLineComment && !bInBlockQuote)
                {
                    //check if token starts a foldable section
                    if(_beginEndKeywords.TryGetValue(strTok, out string strFoldKeyword))
                    {
                        // The offset pushed is the position just after the begin token.
                        if(!mapKeywordStacks.TryGetValue(strFoldKeyword, out var stackBeginTokens))
                        {
                            stackBeginTokens = new Stack<int>();
                            stackBeginTokens.Push(nCurIdx);
                            mapKeywordStacks.Add(strFoldKeyword, stackBeginTokens);
                        }
                        else
                            stackBeginTokens.Push(nCurIdx);
                    }
                    else
                    {
                        //check if token value is in the helper map and a token was already found that begins that value
                        if(_beginEndKeywords.ContainsValue(strTok) && mapKeywordStacks.TryGetValue(strTok, out var stackBeginTokens) && stackBeginTokens.Count > 0)
                        {
                            // The most recent unmatched begin for this end keyword. An end keyword
                            // with no pending begin is ignored.
                            int nBeginIdx = stackBeginTokens.Pop();

                            //now check if this is a multi-line statement (and not just a begin/end statement on one line)
                            //check the current index against the last retrieved newline index
                            if(nBeginIdx < nLastNewLineIdx && !string.IsNullOrEmpty(GetKeyFromValue(strTok, _beginEndKeywords)))
                            {
                                //the fold section starts at the end of the line holding the begin token
                                //so that this line remains visible
                                int nLineEndOffset = GetLineEndOffset(document, nBeginIdx);

                                //only add to the fold list if the fold section does not start after its end
                                if(nLineEndOffset <= nCurIdx)
                                    newFoldings.Add(new NewFoldingEx(nLineEndOffset, nCurIdx));
                            }
                        }
                    }
                }

                // An empty document ends the loop after one empty token and yields no foldings.
                bEof = nCurIdx >= document.TextLength;
            }

            // Folds are collected in the order their end tokens appear.
            // FoldingManager.UpdateFoldings requires them ordered by start offset, so they are
            // sorted here.
            newFoldings.Sort((a, b) => a.StartOffset.CompareTo(b.StartOffset));

            return newFoldings;
        }
    }
}
