/*
 * Holds one completion entry for an IntelliSense list and recases keywords in typed text. The
 * display text prefers DisplayName over the stored text, and Content returns that same text.
 * FormatCaseSensitive scans a string word by word, looks each word up in the shared static
 * KeywordList and recases matches by a mode read through RegistryHelper, copying separators and
 * non-keywords unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Controls.Intellisense
{
    public class CompletionItem : ICompletionItem
    {
        /// <summary>
        /// Shared by all instances and by FormatCaseSensitive; words are lowercased before lookup,
        /// so only lowercase entries can ever match.
        /// </summary>
        public static List<string> KeywordList = new List<string>();

        private string _strText;

        public System.Windows.Media.ImageSource Image
        {
            get;
            set;
        }

        /// <summary>
        /// Returns DisplayName when it is non-empty, otherwise the value last assigned through this
        /// setter; setting Text does not change DisplayName.
        /// </summary>
        public string Text
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayName))
                    return DisplayName;
                else
                    return _strText;
            }
            set
            {
                _strText = value;
            }
        }

        public object Content
        {
            get
            {
                return Text;
            }
        }

        public object Description
        {
            get;
            set;
        }

        /// <summary>
        /// Every item reports the same priority of 0.
        /// </summary>
        public double Priority
        {
            get { return 0; }
        }

        public string Snippet
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public static string FormatCaseSensitive(string strText)
        {
            // Lowercase, Uppercase, PascalCase
            int iMode = Common.RegistryHelper.GetTypedValue("Editor", "IntelliSenseLetterModeNew", 0);
            // Mode 0 lowercases, 1 uppercases and 2 gives PascalCase; any other value leaves
            // matched keywords as they are. Empty input skips the loop and returns an empty
            // string.
            string strSingleWord = string.Empty;
            string strCompleteText = string.Empty;
            for (int i = 0; i < strText.Length; ++i)
            {
                string ch = strText[i].ToString();
                // Space, tab, CR, LF and semicolon end a word; each is copied to the output right
                // after the word it ends, so consecutive separators pass an empty word through
                // unchanged.
                int iIndexOfAny = ch.IndexOfAny(new char[] { ' ', '\t', '\r', '\n', ';' });
                bool bEndOfString = (i == strText.Length - 1);
                //
                // Word has finished?
                //
                if (bEndOfString == true || iIndexOfAny > -1)
                {
                    //
                    // Is End of word and no space?
                    //
                    if (bEndOfString == true && iIndexOfAny == -1)
                        strSingleWord += ch;

                    //
                    // Process the temp word
                    //
                    string strLower = strSingleWord.ToLower();
                    // Only the lowercased word is looked up; words not in KeywordList are appended
                    // with their original casing.
                    if (KeywordList.Contains(strLower) == true)
                    {
                        // Lowercase?
                        if (iMode == 0)
                        {
                            strSingleWord = strSingleWord.ToLower();
                        }
                        // Uppercase?
                        else if (iMode == 1)
                        {
                            strSingleWord = strSingleWord.ToUpper();
                        }
                        // PascalCase?
                        else if (iMode == 2)
                        {
                            // Uppercases the first character and each one following an underscore,
                            // leaving the rest as typed: with keyword row_number, input
                            // "row_NUMBER;" gives "Row_NUMBER;".
                            bool isFirstLetter = true;
                            StringBuilder sb = new StringBuilder();
                            foreach (var c in strSingleWord)
                            {
                                if (isFirstLetter)
                                {
                                    sb.Append(c.ToString().ToUpper());
                                    isFirstLetter = false;
                                }
                                else
                                    sb.Append(c);

                                if (c == '_')
                                    isFirstLetter = true;
                            }

                            strSingleWord = sb.ToString();
                        }
                    }

                    // When the final character belongs to the word, it has already been appended
                    // to strSingleWord, so it is not added a second time.
                    if (bEndOfString == true && iIndexOfAny == -1)
                    {
                        strCompleteText += strSingleWord;
                    }
                    else
                    {
                        strCompleteText += strSingleWord + ch;
                    }

                    // Reset after each separator so the next word starts empty.
                    strSingleWord = string.Empty;
                }
                else
                {
                    strSingleWord += ch;
                }
            }

            return strCompleteText;
        }
    }
}
