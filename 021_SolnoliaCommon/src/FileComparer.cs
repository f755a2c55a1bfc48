/*
 * Decides whether a local file and a remote file match, returning a FileCompareResult that runs
 * from the missing-file cases through Different to Compatible or Identical. Compare checks that
 * both files exist and reads each one whole. It then runs the exact-text comparer held in Default,
 * and only when that says Different does it pass both texts to the subclass's CompareContent. The
 * subclasses normalize in different ways: line-and-word comparison with an optional line filter
 * and number-aware words; XML comparison after dropping comments and XPath-selected nodes; a
 * listing comparison that skips numbered lines; and a token comparer that rewrites literals into
 * canonical numbers and records where two texts first diverge.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Solnolia.Common
{
    public abstract class FileComparer
    {
        /// <summary>
        /// Exact ordinal text match. Compare runs this one before any subclass comparison, so the
        /// overrides only ever see pairs whose texts differ somewhere.
        /// </summary>
        public static readonly FileComparer Default = new IdentityFileComparer();
        /// <summary>
        /// Keeps trimmed lines that are non-empty and do not start with ';', so comment lines and
        /// blank lines play no part in the comparison.
        /// </summary>
        private static readonly Func<string[], string[]> LineFilterDAFile = ar => ar.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith(";")).ToArray();
        /// <summary>
        /// Keeps only trimmed lines starting with '$', '%' or '&amp;'; every other line is left out
        /// before comparing.
        /// </summary>
        private static readonly Func<string[], string[]> LineFilterMCFile = ar => ar.Select(l => l.Trim()).Where(l => l.StartsWith("$") || l.StartsWith("%") || l.StartsWith("&")).ToArray();
        /// <summary>
        /// Both filtered comparers compare words that parse as numbers by value and all other words
        /// with culture-invariant string equality.
        /// </summary>
        public static readonly FileComparer DAFile = new WordAndNumberComparer(LineFilterDAFile, StringComparison.InvariantCulture);
        public static readonly FileComparer MCFile = new WordAndNumberComparer(LineFilterMCFile, StringComparison.InvariantCulture);
        /// <summary>
        /// Three separate instances of the same XML comparer; they behave the same way.
        /// </summary>
        public static readonly FileComparer XmlFile = new XmlFileComparer();
        public static readonly FileComparer ENIFile = new XmlFileComparer();
        public static readonly FileComparer DeviceConfigFile = new XmlFileComparer();
        public static readonly FileComparer LstFile = new LstFileComparer();

        /// <summary>
        /// Compares the full texts of both files. listRemoveNodes holds XPath expressions and only
        /// the XML comparer uses it; the others ignore it. Compare calls this only after the
        /// exact-text check reported Different, so an Identical result here means equality under
        /// this comparer's own rules.
        /// </summary>
        protected abstract FileCompareResult CompareContent(string localContent, string remoteContent, List<string> listRemoveNodes);

        /// <summary>
        /// Compares two files. The remote file may contain special words to control the compare process, e.g. allow evaluation of numbers or dates, skip specific lines, etc.
        /// </summary>
        public virtual FileCompareResult Compare(FileInfo localFile, FileInfo remoteFile, List<string> listRemoveNodes = null)
        {
            // A null FileInfo counts the same as a missing file. Both present gives the content
            // result, only local gives RemoteMissing, only remote gives LocalMissing, and neither
            // gives BothMissing.
            bool bLocalFilleExists = localFile != null && File.Exists(localFile.FullName);
            bool bRemoteFileExists = remoteFile != null && File.Exists(remoteFile.FullName);
            FileCompareResult ret;

            if (bLocalFilleExists)
            {
                if (bRemoteFileExists)
                {
                    string strLocalContent = GetContent(localFile);
                    string strRemoteContent = GetContent(remoteFile);

                    // If the texts match character for character, the result is Identical and the
                    // type-specific normalization is skipped.
                    ret = FileComparer.Default.CompareContent(strLocalContent, strRemoteContent, listRemoveNodes);

                    if (ret == FileCompareResult.Different)
                    {
                        // Dispatches to this instance's override, so the result depends on which
                        // static comparer Compare was called on.
                        ret = CompareContent(strLocalContent, strRemoteContent, listRemoveNodes);
                    }
                }
                else
                {
                    ret = FileCompareResult.RemoteMissing;
                }
            }
            else
            {
                ret = bRemoteFileExists ? FileCompareResult.LocalMissing : FileCompareResult.BothMissing;
            }
            return ret;
        }

        #region Additional processing for the different checks

        /// <summary>
        /// The two matching outcomes count as success; Different and every missing-file outcome
        /// count as failure.
        /// </summary>
        public static bool IsOK(FileCompareResult res)
        {
            return res == FileCompareResult.Compatible || res == FileCompareResult.Identical;
        }

        /// <summary>
        /// Returns the whole file as one string, or an empty string if the file does not exist when
        /// checked. The reader is disposed before returning.
        /// </summary>
        protected static string GetContent(FileInfo file)
        {
            string content = string.Empty;
            if (File.Exists(file.FullName))
            {
                using (StreamReader sr = new StreamReader(file.FullName))
                {
                    content = sr.ReadToEnd();
                }
            }
            return content;
        }

        /// <summary>
        /// Splitting with a null separator array breaks on any whitespace, and RemoveEmptyEntries
        /// drops runs of it, so "a  b" and "a\tb" both give two words. Lines match only when their
        /// word counts are equal and each pair of words is equal under stringComparison. The loop
        /// stops at the first mismatch.
        /// </summary>
        protected virtual bool CompareWords(string line1, string line2, StringComparison stringComparison = StringComparison.Ordinal)
        {
            string[] words1 = line1.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string[] words2 = line2.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

            bool ret = words1.Length == words2.Length;

            for (int iWordIndex = 0; ret && iWordIndex < words1.Length; iWordIndex++)
            {
                ret &= words1[iWordIndex].Equals(words2[iWordIndex], stringComparison);
            }

            return ret;
        }

        /// <summary>
        /// Splits on '\n' and trims each piece, which also strips a trailing '\r', so LF and CRLF
        /// files give the same lines. Blank lines are dropped and never affect a comparison.
        /// </summary>
        protected static string[] ToNonEmptyLines(string fileContent)
        {
            return fileContent.Split('\n').Select(line => line.Trim()).Where(l => l.Length > 0).ToArray();
        }

        /// <summary>
        /// Advances nIndex by one and returns the character there. When nIndex is already on the
        /// last character, it returns '\0' without moving. GetIP relies on that '\0' to end its
        /// digit and dot loops.
        /// </summary>
        private char GetChar2(ref int nIndex, string strIdent)
        {
            if (nIndex < strIdent.Length - 1)
            {
                nIndex++;
                char ch = strIdent[nIndex];

                return ch;
            }
            return '\0';
        }
        #endregion

        #region Helper classes
        /// <summary>
        /// Returns Identical only for exact, case-sensitive, ordinal equality; any other pair is
        /// Different, never Compatible.
        /// </summary>
        private class IdentityFileComparer : FileComparer
        {
            protected override FileCompareResult CompareContent(string localContent, string remoteContent, List<string> listRemoveNodes)
            {
                FileCompareResult ret = FileCompareResult.Different;

                if (localContent.Length == remoteContent.Length && localContent.Equals(remoteContent))
                {
                    ret = FileCompareResult.Identical;
                }

                return ret;
            }
        }

        /// <summary>
        /// Compares files line by line and word by word, ignoring blank lines and how much
        /// whitespace separates words. A match is reported as Compatible rather than Identical.
        /// </summary>
        public class WordComparer : FileComparer
        {
            /// <summary>
            /// Applied to both files' trimmed non-empty lines before comparing; the constructors
            /// that take no filter pass the lines through unchanged.
            /// </summary>
            private readonly Func<string[], string[]> _lineFilter;
            private readonly StringComparison _stringComparison;

            public WordComparer() : this(s => s, StringComparison.InvariantCulture) { }
            public WordComparer(StringComparison stringComparison) : this(s => s, stringComparison) { }
            public WordComparer(Func<string[], string[]> lineFilter) : this(lineFilter, StringComparison.InvariantCulture) { }
            public WordComparer(Func<string[], string[]> lineFilter, StringComparison stringComparison)
            {
                _lineFilter = lineFilter;
                _stringComparison = stringComparison;
            }

            protected override FileCompareResult CompareContent(string localContent, string remoteContent, List<string> listRemoveNodes)
            {
                var linesLocalFile = ToNonEmptyLines(localContent);
                var linesRemoteFile = ToNonEmptyLines(remoteContent);

                // Filtering runs before the line-count check, so the files may differ in how many
                // lines the filter removes without causing a mismatch.
                linesLocalFile = _lineFilter(linesLocalFile);
                linesRemoteFile = _lineFilter(linesRemoteFile);

                FileCompareResult ret = FileCompareResult.Different;

                // Different line counts after filtering give Different at once. If both files
                // filter down to zero lines, the loop never runs and the result is Compatible.
                if (linesLocalFile.Length == linesRemoteFile.Length)
                {
                    ret = FileCompareResult.Compatible;
                    for (int iLine = 0; iLine < linesLocalFile.Length; iLine++)
                    {
                        string line1 = linesLocalFile[iLine];
                        string line2 = linesRemoteFile[iLine];

                        if (!CompareWords(line1, line2, _stringComparison))
                        {
                            ret = FileCompareResult.Different;
                            break;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// A specific file comparer
        /// </summary>
        private class WordAndNumberComparer : WordComparer
        {
            /// <summary>
            /// Adds number awareness to WordComparer through the CompareWords override; the line
            /// filter and string comparison pass through unchanged.
            /// </summary>
            public WordAndNumberComparer(Func<string[], string[]> lineFilter, StringComparison stringComparison) : base(lineFilter, stringComparison)
            {
            }

            /// <summary>
            /// Uses the same word split and count check as the base version. A pair of words that
            /// both parse through NumberUtilities.TryParseDouble is compared as doubles, so
            /// different spellings of one value can match. If either word fails to parse, the pair
            /// falls back to string equality.
            /// </summary>
            protected override bool CompareWords(string line1, string line2, StringComparison stringComparison = StringComparison.Ordinal)
            {
                string[] words1 = line1.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                string[] words2 = line2.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

                bool ret = words1.Length == words2.Length;

                for (int iWordIndex = 0; ret && iWordIndex < words1.Length; iWordIndex++)
                {
                    if (NumberUtilities.TryParseDouble(words1[iWordIndex], out double word1) && NumberUtilities.TryParseDouble(words2[iWordIndex], out double word2))
                    {
                        ret &= word1 == word2;
                    }
                    else
                    {
                        ret &= words1[iWordIndex].Equals(words2[iWordIndex], stringComparison);
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Two texts match when, loaded without comments and with the requested nodes removed, they
        /// serialize to the same OuterXml; the result is then Compatible.
        /// </summary>
        private class XmlFileComparer : FileComparer
        {
            protected override FileCompareResult CompareContent(string localContent, string remoteContent, List<string> listRemoveNodes)
            {
                FileCompareResult ret = FileCompareResult.Different;

                XmlDocument xmlDoc1 = new XmlDocument();
                XmlDocument xmlDoc2 = new XmlDocument();
                // With IgnoreComments, a difference that lies only inside XML comments does not
                // make the files differ.
                XmlReaderSettings xmlSettings = new XmlReaderSettings { IgnoreComments = true };
                try
                {
                    using (XmlReader xmlTextReader = XmlReader.Create(new StringReader(localContent), xmlSettings))
                    {
                        xmlDoc1.Load(xmlTextReader);
                        // Nodes are removed before serialization, so anything under a removed node
                        // is left out of the comparison.
                        if (listRemoveNodes != null)
                        {
                            RemoveNodes(xmlDoc1, listRemoveNodes);
                        }
                    }

                    using (XmlReader xmlTextReader = XmlReader.Create(new StringReader(remoteContent), xmlSettings))
                    {
                        xmlDoc2.Load(xmlTextReader);
                        if (listRemoveNodes != null)
                        {
                            RemoveNodes(xmlDoc2, listRemoveNodes);
                        }
                    }

                    // The OuterXml strings are compared exactly, so attribute order and namespace
                    // prefixes still count.
                    localContent = xmlDoc1.OuterXml;
                    remoteContent = xmlDoc2.OuterXml;
                    if (Equals(localContent, remoteContent))
                    {
                        ret = FileCompareResult.Compatible;
                    }
                }
                catch (XmlException xmlEx)
                {
                    Trace.TraceError("XML comparison failed: " + xmlEx.Message);
                }

                return ret;
            }

            /// <summary>
            /// Each entry is an XPath expression evaluated from the document root, and each
            /// matching node is detached from its parent, working from the last match back to the
            /// first. A match with no ParentNode is left in place; in System.Xml this includes the
            /// document node and attribute nodes.
            /// </summary>
            private static void RemoveNodes(XmlNode xmlDoc, IEnumerable<string> listRemoveNodes)
            {
                foreach (string removeNode in listRemoveNodes)
                {
                    XmlNodeList xmlNodesToRemove = xmlDoc.SelectNodes(removeNode);
                    if (xmlNodesToRemove == null)
                    {
                        return;
                    }
                    for (int i = xmlNodesToRemove.Count - 1; i >= 0; i--)
                    {
                        XmlNode xmlNodeToRemove = xmlNodesToRemove[i];
                        XmlNode xmlParentNode = xmlNodeToRemove.ParentNode;
                        xmlParentNode?.RemoveChild(xmlNodeToRemove);
                    }
                }
            }
        }

        /// <summary>
        /// Compares two texts as one token stream. Whitespace is removed, literals are rewritten to
        /// canonical numbers and some syntax-tree patterns are collapsed, then the results are
        /// compared ignoring case. Line1 and Line2 are set on every CompareWords call.
        /// StringsDiffersAtIndex and the DiffInLine pair are set only when the texts differ;
        /// otherwise they keep earlier values.
        /// </summary>
        public class TokenComparer : FileComparer
        {
            public int StringsDiffersAtIndex { get; set; }
            /// <summary>
            /// Holds up to ten characters before the difference, then " &gt;&gt;&gt;&gt;&gt; ",
            /// then the rest of the normalized line from the difference onward.
            /// </summary>
            public string DiffInLine1 { get; set; }
            public string DiffInLine2 { get; set; }
            public string Line1 { get; set; }
            public string Line2 { get; set; }

            protected override FileCompareResult CompareContent(string firstSyntaxTree, string secondSyntaxTree, List<string> listRemoveNodes)
            {
                FileCompareResult ret = FileCompareResult.Identical;

                // An empty text on either side gives Different. Two empty texts do not reach this
                // point through Compare, because the exact check already returns Identical for
                // them.
                if ((!string.IsNullOrEmpty(firstSyntaxTree)) && (!string.IsNullOrEmpty(secondSyntaxTree)))
                {
                    if (!CompareWords(firstSyntaxTree, secondSyntaxTree, StringComparison.OrdinalIgnoreCase))
                    {
                        ret = FileCompareResult.Different;
                    }
                }
                else
                {
                    ret = FileCompareResult.Different;
                }

                return ret;
            }

            protected override bool CompareWords(string line1, string line2, StringComparison stringComparison = StringComparison.Ordinal)
            {
                // get rid of whitespaces and similar characters
                Line1 = RemoveWhitespaces(line1);
                Line2 = RemoveWhitespaces(line2);

                // Equality here is ordinal ignoring case, so "ABC" and "abc" match after
                // normalization.
                int iDifferentIndex = string.Compare(Line1, Line2, StringComparison.OrdinalIgnoreCase);
                if (iDifferentIndex != 0)
                {
                    StringsDiffersAtIndex = DiffersAtIndex(Line1, Line2);
                    // When DiffersAtIndex reports -1, the diff strings are left as they were.
                    if (StringsDiffersAtIndex > -1)
                    {
                        // If the texts first differ at index 14, iStart is 4, and DiffInLine1
                        // holds characters 4 to 13, the marker, then everything from index 14.
                        // With a difference at index 3, iStart is clamped to 0.
                        int iStart = Math.Max(0, StringsDiffersAtIndex - 10);
                        DiffInLine1 = Line1.Substring(iStart, StringsDiffersAtIndex - iStart) + " >>>>> " + Line1.Substring(StringsDiffersAtIndex);
                        DiffInLine2 = Line2.Substring(iStart, StringsDiffersAtIndex - iStart) + " >>>>> " + Line2.Substring(StringsDiffersAtIndex);
                    }
                }

                return iDifferentIndex == 0;
            }

            /// <summary>
            /// Builds the normalized text one position at a time. Spaces, tabs, CR and LF are
            /// dropped. At any other position the branches below are tried in order, and the first
            /// match consumes its whole pattern. Each branch leaves iIndex on the last character it
            /// consumed, because the loop's own increment then steps past it.
            /// </summary>
            private string RemoveWhitespaces(string strText)
            {
                StringBuilder sbWork = new System.Text.StringBuilder(strText.Length);
                int iIndex = 0;
                // Set between an opening and a closing vararrayRR marker; while it is set, each
                // comma is counted into iVarArrayCount.
                bool bInVarArray = false;
                int iVarArrayCount = 0;

                while (iIndex < strText.Length)
                {
                    char ch = strText[iIndex];
                    if (ch != ' ' && ch != '\t' && ch != '\r' && ch != '\n')
                    {
                        // Time literal: the scan below collects it and GetTime replaces it with
                        // its value in milliseconds, so "T#1h30m" becomes 5400000 and "T#500ms"
                        // becomes 500.
                        if (string.Compare(strText, iIndex, "t#", 0, 2, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            int iWork = iIndex + 2;
                            bool bEndLoop = false;
                            bool bHadTimeSpec = false;
                            StringBuilder sbIdent = new System.Text.StringBuilder(10);
                            // The builder always starts with "T#" in upper case. Only its length
                            // is used to advance iIndex, and GetTime accepts either case of the
                            // prefix.
                            sbIdent.Append("T#");
                            // For T#1.5s, '1', '.' and '5' are appended, then 's' is a unit with
                            // no digit after it, so the token ends as "T#1.5s". For T#1h30m, the
                            // 'h' is followed by a digit, so scanning continues through "30m" and
                            // stops at the next character that is not a digit, '.' or unit letter.
                            while (!bEndLoop && iWork < strText.Length)
                            {
                                char ch2 = strText[iWork];
                                // A 's' right after an 'm' finishes the token. This is what
                                // turns "m" followed by "s" into "ms".
                                if (bHadTimeSpec && ch2 == 's' && char.ToLower(strText[iWork - 1]) == 'm')
                                {
                                    sbIdent.Append(ch2);
                                    bEndLoop = true;
                                    break;
                                }
                                if (char.IsDigit(ch2) || ch2 == '.')
                                {
                                    sbIdent.Append(ch2);
                                    iWork++;
                                }
                                else
                                {
                                    char chLower = char.ToLower(ch2);
                                    if (chLower == 'd' || chLower == 'h' || chLower == 'm' || chLower == 's')
                                    {
                                        bHadTimeSpec = true;
                                        sbIdent.Append(ch2);
                                        iWork++;
                                        // An 'm' can be minutes or the start of "ms", so the loop
                                        // keeps scanning after it. Any other unit letter ends the
                                        // token unless a digit follows.
                                        if (chLower != 'm' && !(iWork < strText.Length && char.IsDigit(strText[iWork])))
                                        {
                                            bEndLoop = true;
                                        }
                                    }
                                    else
                                    {
                                        bEndLoop = true;
                                    }
                                }
                            }

                            string strIdent = sbIdent.ToString();
                            string strTime = GetTime(strIdent).ToString();
                            sbWork.Append(strTime);
                            // Each appended character was taken from the input, so the builder's
                            // length equals the literal's length in the text.
                            iIndex += strIdent.Length - 1;
                        }
                        else if (string.Compare(strText, iIndex, "0x", 0, 2, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare(strText, iIndex, "0b", 0, 2, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // Hex or binary literal, converted by GetInt: "0x1F" becomes "31" and
                            // "0b101" becomes "5". The prefix test ignores case, applies at any
                            // position, and runs before the generic number handling.
                            int iWork = iIndex + 2;
                            bool bEndLoop = false;

                            StringBuilder sbIdent = new System.Text.StringBuilder(255);
                            sbIdent.Append(strText.Substring(iIndex, 2));
                            // Hex mode accepts 0-9 and a-f in either case; binary mode accepts
                            // only '0' and '1'. The first other character ends the literal and is
                            // handled on the next pass.
                            bool bIsHex = sbIdent.ToString().ToLower() == "0x";

                            while (!bEndLoop && iWork < strText.Length)
                            {
                                char ch2 = strText[iWork];
                                char chLower = char.ToLower(ch2);

                                if ((bIsHex && (char.IsDigit(ch2) || chLower == 'a' || chLower == 'b' || chLower == 'c' || chLower == 'd' || chLower == 'e' || chLower == 'f'))
                                 || (!bIsHex && (ch2 == '0' || ch2 == '1')))
                                {
                                    sbIdent.Append(ch2);
                                    iWork++;
                                }
                                else
                                {
                                    bEndLoop = true;
                                }
                            }
                            string strIdent = sbIdent.ToString();
                            string strInt = GetInt(strIdent).ToString();
                            sbWork.Append(strInt);
                            iIndex += strIdent.Length - 1;
                        }
                        else if (string.Compare(strText, iIndex, "IP#", 0, 3, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            int iWork = iIndex + 3;
                            bool bEndLoop = false;
                            StringBuilder sbIdent = new System.Text.StringBuilder(255);
                            sbIdent.Append(strText.Substring(iIndex, 3));
                            int iPointCount = 0;
                            while (!bEndLoop && iWork < strText.Length)
                            {
                                char ch2 = strText[iWork];
                                if (char.IsDigit(ch2))
                                {
                                    sbIdent.Append(ch2);
                                    iWork++;
                                }
                                else if (ch2 == '.')
                                {
                                    if (iPointCount < 3)
                                    {
                                        sbIdent.Append(ch2);
                                        iWork++;
                                        iPointCount++;
                                    }
                                    else
                                    {
                                        bEndLoop = true;
                                    }
                                }
                                else
                                {
                                    bEndLoop = true;
                                }
                            }
                            string strIdent = sbIdent.ToString();
                            string strTime = GetIP(strIdent).ToString();
                            sbWork.Append(strTime);
                            iIndex += strIdent.Length - 1;
                        }
                        else if (ch == ',')
                        {
                            // Commas are kept in the output. Inside a vararray they are also
                            // counted, so the closing marker can tell whether any comma occurred.
                            if (bInVarArray)
                            {
                                iVarArrayCount++;
                            }
                            sbWork.Append(ch);
                        }
                        else if (string.Compare(strText, iIndex, "(vararrayRR", 0, 11, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // The opening marker itself writes nothing.
                            bInVarArray = true;
                            iIndex += "(vararrayRR".Length - 1;
                        }
                        else if (string.Compare(strText, iIndex, "vararrayRR)", 0, 11, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // The closing marker becomes ")" only when no comma was seen since the
                            // opening marker: "(vararrayRR 5 vararrayRR)" gives "5)", while
                            // "(vararrayRR 1, 2 vararrayRR)" gives "1,2". In both cases the
                            // counter and the flag are reset.
                            if (iVarArrayCount == 0)
                            {
                                sbWork.Append(")");
                            }
                            iVarArrayCount = 0;
                            bInVarArray = false;
                            iIndex += "vararrayRR)".Length - 1;
                        }
                        else if (string.Compare(strText, iIndex, "(declarations ;", 0, 15, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // Matched against the original text, so the pattern's inner space has
                            // to be exactly one space. "(declarations ;" becomes "(declarations",
                            // and 14 plus the loop increment skips all 15 characters.
                            sbWork.Append("(declarations");
                            iIndex += 14;
                        }
                        else if (string.Compare(strText, iIndex, "(statements (statement ;))", 0, 26, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // The whole 26-character pattern, including its leading '(' and
                            // trailing "))", is replaced by the bare word.
                            sbWork.Append("statements");
                            iIndex += 25;
                        }
                        else if (string.Compare(strText, iIndex, "(statement ;)", 0, 13, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // An empty statement is dropped and writes nothing.
                            iIndex += 12;
                        }
                        else if (string.Compare(strText, iIndex, "(statements )", 0, 13, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // The parentheses are dropped along with the inner space, leaving only
                            // the word.
                            sbWork.Append("statements");
                            iIndex += 12;
                        }
                        else if (string.Compare(strText, iIndex, "statements ;", 0, 12, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            sbWork.Append("statements"); //  "statment ;" is equivalent to "statments"
                            iIndex += 11;
                        }
                        else if (string.Compare(strText, iIndex, ";;", 0, 2, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            sbWork.Append(";");  // everything written behind the ';' is a commentary -> may be ignored
                            // Together with the loop increment, this consumes both characters of
                            // ";;".
                            iIndex++;
                        }
                        else
                        {
                            // Everything else, including letters and punctuation, goes through
                            // HandleNumToken, which copies a single character when no number
                            // starts here.
                            HandleNumToken(sbWork, strText, ref iIndex);
                        }
                    }
                    iIndex++;
                }
                return sbWork.ToString();
            }

            /// <summary>
            /// Collects the longest run of digits, 'e', 'E', '.', '+' and '-' starting at nIndex,
            /// writes a normalized form to sb, and moves nIndex onto the run's last character.
            /// Because 'e' and the signs are accepted, runs inside words are picked up too, such as
            /// the "e" in "else" or a lone "-"; these fail to parse and are copied as they are.
            /// </summary>
            private void HandleNumToken(StringBuilder sb, string strText, ref int nIndex)
            {
                int iWork = nIndex;
                StringBuilder sbNum = new StringBuilder(20);
                // Set only by a '.', so it marks a run that may be a real number; runs without a
                // dot take the integer path.
                bool bAnyDigit = false;
                // bBehind means the run starts with '.' right after ']'. IsPrefixed means the run
                // starts with a digit right after a letter or '_', as in a name like x1. In either
                // case a dotted run is copied unchanged instead of being parsed as a double.
                bool bBehind = (nIndex >= 1) && (strText[nIndex] == '.') && (strText[nIndex - 1] == ']');
                bool IsPrefixed = (nIndex >= 1) && (char.IsDigit(strText[nIndex])) && ((char.IsLetter(strText[nIndex - 1])) || (strText[nIndex - 1] == '_'));

                for (; iWork < strText.Length; iWork++)
                {
                    char ch = strText[iWork];
                    if (char.IsDigit(ch) || ch == 'e' || ch == 'E' || ch == '.' || ch == '+' || ch == '-')
                    {
                        if (ch == '.')
                        {
                            bAnyDigit = true;
                        }
                        sbNum.Append(ch);
                    }
                    else
                    {
                        break;
                    }
                }

                // allow inifinity: 1.7976931348623157E+308
                string ident = sbNum.ToString();

                // Nothing was collected, so the current character is not part of a number; it is
                // copied and nIndex stays put.
                if (string.IsNullOrEmpty(ident))
                {
                    sb.Append(strText[iWork]);
                }
                else
                {
                    if (!bAnyDigit)
                    {
                        // An integer outside int's range that fits uint is written as its
                        // two's-complement int value, so "4294967295" becomes "-1". Larger
                        // integers and runs that do not parse are copied unchanged.
                        if (int.TryParse(ident, out int i32))
                        {
                            sb.Append(ident);
                            nIndex += ident.Length - 1;
                        }
                        else if (uint.TryParse(ident, out uint u32))
                        {
                            int allowInt = (int)u32;
                            string strValue = allowInt.ToString();
                            sb.Append(strValue);
                            nIndex += ident.Length - 1;
                        }
                        else
                        {
                            sb.Append(ident);
                            nIndex += ident.Length - 1;
                        }
                    }
                    else
                    {
                        if (bBehind || IsPrefixed)
                        {
                            sb.Append(ident);
                            nIndex += ident.Length - 1;
                        }
                        else
                        {
                            // Dotted runs are parsed with the invariant culture and written back
                            // through GetShortDouble: "1.50" becomes "1.5", and "2.0" becomes "2",
                            // the same as an integer 2.
                            if (double.TryParse(ident, NumberStyles.Any, CultureInfo.InvariantCulture, out double dbl))
                            {
                                string strDouble = GetShortDouble(dbl.ToString(CultureInfo.InvariantCulture));
                                sb.Append(strDouble);
                                nIndex += ident.Length - 1;
                            }
                            else
                            {
                                // If the run cannot be parsed, a '+' in it writes the shortened
                                // double.MaxValue, 1.79769E+308; failing that, a '-' writes the
                                // shortened double.MinValue, -1.79769E+308. The run's own length
                                // still sets how far nIndex advances.
                                int iIdx = ident.IndexOf('+');
                                int iIdx2 = ident.IndexOf('-');
                                if (iIdx > -1)
                                {
                                    sb.Append(GetShortDouble(double.MaxValue.ToString(CultureInfo.InvariantCulture)));
                                }
                                else if (iIdx2 > -1)
                                {
                                    sb.Append(GetShortDouble(double.MinValue.ToString(CultureInfo.InvariantCulture)));
                                }
                                else
                                {
                                    sb.Append(ident);
                                }
                                nIndex += ident.Length - 1;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Cut double behind 5 numbers, exception: value is in E-/E+ range
            /// </summary>
            /// <param name="strDouble"></param>
            /// <returns></returns>
            private string GetShortDouble(string strDouble)
            {
                // Only strings containing both '.' and an exponent are shortened: the fraction
                // digits between them are cut to five, so "1.7976931348623157E+308" becomes
                // "1.79769E+308". Without an exponent the fraction is kept whole, and strings
                // without '.' are returned as they are.
                StringBuilder sb = new StringBuilder(20);
                int posE = strDouble.ToLower().IndexOf("e", StringComparison.Ordinal);
                int posP = strDouble.IndexOf(".", StringComparison.Ordinal);
                if (posP > -1)
                {
                    sb.Append(strDouble.Substring(0, posP + 1));
                    if (posE > -1)
                    {
                        string strENum = strDouble.Substring(posE);
                        string strOrig = strDouble.Substring(posP + 1, posE - posP - 1);
                        sb.Append(strOrig.Length > 5 ? strOrig.Substring(0, 5) : strOrig);
                        sb.Append(strENum);
                    }
                    else
                    {
                        sb.Append(strDouble.Substring(posP + 1));
                    }
                }
                else
                {
                    sb.Append(strDouble);
                }

                return sb.ToString();
            }

            /// <summary>
            /// Returns the first index where the strings differ ignoring case, or the shorter
            /// length when one is a prefix of the other ("ab" against "abc" gives 2). Returns -1
            /// when both have the same length and no difference.
            /// </summary>
            private int DiffersAtIndex(string s1, string s2)
            {
                int iIndex = 0;
                int min = Math.Min(s1.Length, s2.Length);
                while (iIndex < min && char.ToLower(s1[iIndex]) == char.ToLower(s2[iIndex]))
                {
                    iIndex++;
                }
                if (iIndex == min && s1.Length == s2.Length)
                {
                    return -1;
                }
                return iIndex;
            }

            /// <summary>
            /// Uses the same stepping as the base class's GetChar2: it advances and returns the
            /// next character, or '\0' at the end. No loop in GetTime accepts '\0', so parsing
            /// stops there.
            /// </summary>
            private char GetChar(ref int nIndex, string strIdent)
            {
                if (nIndex < strIdent.Length - 1)
                {
                    nIndex++;
                    return strIdent[nIndex];
                }
                else
                {
                    return '\0';
                }
            }

            /// <summary>
            /// Adds up each number-and-unit pair of a time literal in milliseconds: 86400000 per d,
            /// 3600000 per h, 60000 per m, 1000 per s and 1 per ms. A fraction adds time2 times the
            /// factor divided by div in integer arithmetic, so "T#1.5s" gives 1000 + 1000*5/10 =
            /// 1500. Underscores between digits are skipped.
            /// </summary>
            private int GetTime(string strIdent)
            {
                int time = 0;
                int index = 0;

                if (strIdent.Length > 2 && (strIdent.StartsWith("t#") || strIdent.StartsWith("T#")))
                {
                    index = 2;
                    char ch = strIdent[index];

                    // Repeats while the character after a unit is a digit, so "T#1h30m" adds
                    // 3600000 and then 1800000, for 5400000 in total. A number followed by
                    // anything other than a unit letter ends the loop without being added, so
                    // "T#5" gives 0.
                    do
                    {
                        int time1 = 0, time2 = 0, div = 1;
                        while (char.IsDigit(ch) || ch == '_')
                        {
                            if (char.IsDigit(ch))
                            {
                                time1 = 10 * time1 + ch - '0';
                            }
                            ch = GetChar(ref index, strIdent);
                        }
                        if (ch == '.')
                        {
                            ch = GetChar(ref index, strIdent);
                            while (char.IsDigit(ch) || ch == '_')
                            {
                                if (char.IsDigit(ch))
                                {
                                    time2 = 10 * time2 + ch - '0';
                                    div *= 10;
                                }
                                ch = GetChar(ref index, strIdent);
                            }
                        }
                        if (ch == 'd' || ch == 'D')
                        {
                            ch = GetChar(ref index, strIdent);
                            time = time + 86400000 * time1;
                            time = time + 86400000 * time2 / div;
                        }
                        else if (ch == 'h' || ch == 'H')
                        {
                            ch = GetChar(ref index, strIdent);
                            time = time + 3600000 * time1;
                            time = time + 3600000 * time2 / div;
                        }
                        else if (ch == 'm' || ch == 'M')
                        {
                            ch = GetChar(ref index, strIdent);
                            // Only a lower-case 's' after the 'm' means milliseconds; any other
                            // character leaves the value in minutes.
                            if (ch == 's')
                            {
                                ch = GetChar(ref index, strIdent);
                                time = time + time1;
                                time = time + time2 / div;
                            }
                            else
                            {
                                time = time + 60000 * time1;
                                time = time + 60000 * time2 / div;
                            }
                        }
                        else if (ch == 's' || ch == 'S')
                        {
                            ch = GetChar(ref index, strIdent);
                            time = time + 1000 * time1;
                            time = time + 1000 * time2 / div;
                        }
                    } while (char.IsDigit(ch) || ch == '_');
                }
                return time;
            }

            /// <summary>
            /// Unlike the other branches, the binary branch throws when a value is out of range.
            /// A hex value that is out of range gives 0, as does a prefix with no digits.
            /// </summary>
            private int GetInt(string strText)
            {
                // A bare "0b" gives 0 without parsing. The last branch treats unprefixed text with
                // the same uint fallback as HandleNumToken.
                int ret;
                if (strText.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    int.TryParse(strText.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ret);
                }
                else if (strText.StartsWith("0b", StringComparison.OrdinalIgnoreCase))
                {
                    ret = strText.Length > 2 ? Convert.ToInt32(strText.Substring(2), 2) : 0;
                }
                else
                {
                    if (!int.TryParse(strText, out ret) && uint.TryParse(strText, out uint u))
                    {
                        ret = (int)u;
                    }
                }
                return ret;
            }

            private int GetIP(string strIdent)
            {
                int ret;
                bool bError = false;
                int ip = 0;
                int partCount = 0;
                int index = 0;

                if (strIdent.StartsWith("IP#", StringComparison.OrdinalIgnoreCase))
                {
                    // Index 2 is the '#', so the first GetChar2 call lands on the first digit.
                    index = 2;
                    char ch;
                    do
                    {
                        ch = GetChar2(ref index, strIdent);
                        if (char.IsDigit(ch))
                        {
                            partCount++;
                            ret = 0;

                            while (char.IsDigit(ch))
                            {
                                ret = ret * 10 + ch - '0';
                                ch = GetChar2(ref index, strIdent);
                            }
                            if (ret < 256)
                            {
                                ip = (ip << 8) | ret;
                            }
                            else
                            {
                                bError = true;
                            }
                        }
                        else
                        {
                            bError = true;
                        }
                    } while (ch == '.');

                    if (bError || partCount != 4)
                    {
                        ip = -1;
                    }
                }

                return ip;
            }
        }

        /// <summary>
        /// Compares non-empty lines in pairs, in order, and requires equal line counts. A local
        /// line whose first word is an integer followed by ':' is skipped whatever the remote line
        /// holds. Every other line must match exactly, case included, and a full match is reported
        /// as Identical.
        /// </summary>
        private class LstFileComparer : FileComparer
        {
            protected override FileCompareResult CompareContent(string localContent, string remoteContent, List<string> listRemoveNodes)
            {
                string[] locLines = ToNonEmptyLines(localContent);
                string[] remLines = ToNonEmptyLines(remoteContent);

                if (locLines.Length != remLines.Length)
                {
                    return FileCompareResult.Different;
                }

                for (int iLine = 0; iLine < locLines.Length; iLine++)
                {
                    string line1 = locLines[iLine];
                    string line2 = remLines[iLine];
                    if (!IsSourceLine(line1))
                    {
                        if (!line1.Equals(line2))
                        {
                            return FileCompareResult.Different;
                        }
                    }
                }

                return FileCompareResult.Identical;

            }

            /// <summary>
            /// Takes the characters up to the first whitespace as the first word. "12: mov"
            /// qualifies, while "abc:", a lone ":" and "12" without the colon do not.
            /// </summary>
            private bool IsSourceLine(string line)
            {
                int index = 0;
                StringBuilder sb = new StringBuilder(line.Length);
                bool isSourceLine = false;
                while (index < line.Length)
                {
                    char c = line[index];
                    if (char.IsWhiteSpace(c))
                    {
                        break;
                    }

                    sb.Append(c);
                    index++;
                }

                string firstWord = sb.ToString();
                if (firstWord.EndsWith(":") && int.TryParse(firstWord.Substring(0, firstWord.Length - 1), out _))
                {
                    isSourceLine = true;
                }

                return isSourceLine;
            }
        }
        #endregion
    }
}
