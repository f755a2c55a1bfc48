/*
 * Keeps an in-memory list of code snippets, read from a system XML file under the templates
 * directory and a user XML file under the common application data folder. LoadAllSnippets reads
 * the system file first and then the user file, and marks each snippet with the file it came from.
 * Callers edit the shared list, and SaveUserSnippets writes back only the marked user snippets.
 * Apart from that, it recases keywords in text by a letter mode once ReadKeywordList has filled
 * the keyword table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.Languages;
using Solnolia.Common.LibraryManager;
using Solnolia.Controls.Properties;

using Application = System.Windows.Application;
using Point = System.Drawing.Point;

#nullable enable annotations

namespace Solnolia.Controls.SnippetsManager
{
    class SnippetsManager
    {
        string _strJetSymSnippetsPathName;
        string _strUserSnippetsPathName;
        /// <summary>
        /// This is the one shared list. GetSnippetsList hands out this same instance, so the
        /// dialog's edits and later saves act on it directly.
        /// </summary>
        List<Snippet> _arrSnippets = new List<Snippet>();
        bool _bUserSnippets;
        bool _bUserOverridesSystem;
        /// <summary>
        /// Maps each lower-cased keyword to the spelling the language info gives for it. It stays
        /// empty until ReadKeywordList runs, and while it is empty FormatCaseSensitive changes
        /// nothing.
        /// </summary>
        readonly Dictionary<string, string> _KeywordList = new Dictionary<string, string>();
        /// <summary>
        /// Letter mode for recasing keywords: 0 makes them lower case, 1 upper case, and 2 uses the
        /// keyword's stored spelling; any other value leaves keywords as typed.
        /// </summary>
        int _nLetterMode;

        public SnippetsManager(int nLetterMode)
        {
            // init the JetSym system snippets path name
            var strJetSymTemplatesPath = ApplicationInfo.TemplatesDir!.FullName;
            _strJetSymSnippetsPathName = Path.Combine(strJetSymTemplatesPath, @"Snippets\WSSnippets.xml");

            // init the JetSym user snippets path name
            var strUserSnippetPathName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            _strUserSnippetsPathName = Path.Combine(strUserSnippetPathName,@"JetSym\WSUserSnippets.xml");
            _nLetterMode = nLetterMode;
        }

        public bool LoadAllSnippets(bool bUserOverridesSystem)
        {
            var bRetVal = true;
            _bUserOverridesSystem = bUserOverridesSystem;

            // The flag must be set before each load, because LoadSnippets stamps every snippet it
            // reads with it. The result is false if either file is missing, but the other file is
            // still loaded.
            _bUserSnippets = false;
            bRetVal &= LoadSnippets(_strJetSymSnippetsPathName);
            _bUserSnippets = true;
            bRetVal &= LoadSnippets(_strUserSnippetsPathName);
            return bRetVal;
        }

        public bool LoadSnippets(string lpszFileName)
        {
            if (!File.Exists(lpszFileName))
                return false;

            var xmlDoc = new XmlDocument();
            xmlDoc.Load(lpszFileName);
            var xmlNodeList = xmlDoc.SelectNodes("//WSSnippets/WSSnippet");
            if (xmlNodeList != null && xmlNodeList.Count > 0)
            {
                foreach (XmlNode node in xmlNodeList)
                {
                    var name = node.Attributes?["Name"].Value;
                    var bAdd = false;
                    Snippet? snippet = null;
                    // When user snippets override system ones, a snippet whose name matches an
                    // existing one (ignoring case) is updated in place and becomes a user snippet,
                    // instead of being added a second time.
                    if (_bUserOverridesSystem)
                    {
                        // First, we check if we overwrite a built-in snippet
                        snippet = FindSnippet(name!);
                        if(snippet == null)
                        {
                            snippet = new Snippet();
                            bAdd = true;
                        }
                    }
                    else
                    {
                        snippet = new Snippet();
                        bAdd = true;
                    }

                    snippet.SetName(name!);
                    var language = node.Attributes?["Language"].Value;
                    // Convert.ToInt32 turns a missing Language attribute (null) into 0 and throws
                    // for text that is not a number.
                    snippet.SetLanguageID(Convert.ToInt32(language));

                    // Only the Intellisense and InsertBlock children are read. Other child
                    // elements are ignored, and a missing child leaves its field unset.
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (childNode.Name == "Intellisense")
                        {
                            snippet.SetIntellisenseEntry(childNode.InnerText);
                        }
                        else if (childNode.Name == "InsertBlock")
                        {
                            snippet.SetInsertBlock(childNode.InnerText);
                        }
                    }
                    snippet.SetUserSnippet(_bUserSnippets);
                    if (bAdd)
                        _arrSnippets.Add(snippet);
                }
            }
            // Returns false only when the file does not exist; parse errors from XmlDocument.Load
            // come out as exceptions.
            return true;
        }

        public bool SaveUserSnippets()
        {
            var bRetVal = true;
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            // The document is still empty, so the declaration becomes its first node, ahead of the
            // WSSnippets root appended next.
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement? root = xmlDoc.DocumentElement;
            xmlDoc.InsertBefore(xmldecl, root);
            var userSnippetsElement = xmlDoc.CreateElement("WSSnippets");
            xmlDoc.AppendChild(userSnippetsElement);

            for (var i = 0; i < _arrSnippets.Count; i++)
            {
                var snippet = _arrSnippets[i];
                // Only snippets marked as user snippets are written, so system snippets never end
                // up in the user file.
                if (snippet != null && snippet.GetUserSnippet())
                {
                    XmlElement wsSnippetElement = xmlDoc.CreateElement("WSSnippet");
                    wsSnippetElement.SetAttribute("Name", snippet.GetName());
                    wsSnippetElement.SetAttribute("Language", snippet.GetLanguageID().ToString());
                    XmlElement intellisenseElement = xmlDoc.CreateElement("Intellisense");
                    XmlText intellisenseText = xmlDoc.CreateTextNode(snippet.GetIntellisenseEntry());
                    intellisenseElement.AppendChild(intellisenseText);
                    XmlElement insertBlockElement = xmlDoc.CreateElement("InsertBlock");
                    XmlText insertBlockText = xmlDoc.CreateTextNode(snippet.GetInsertBlock());
                    insertBlockElement.AppendChild(insertBlockText);

                    wsSnippetElement.AppendChild(intellisenseElement);
                    wsSnippetElement.AppendChild(insertBlockElement);

                    userSnippetsElement.AppendChild(wsSnippetElement);
                }
            }
            // A failed write is reported through the return value instead of being thrown.
            try
            {
                xmlDoc.Save(_strUserSnippetsPathName);
            }
            catch(Exception)
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        public void DeleteUserSnippets()
        {
            if (File.Exists(_strUserSnippetsPathName))
                File.Delete(_strUserSnippetsPathName);
        }

        public string GetUserSnippetsPathName()
        {
            return _strUserSnippetsPathName;
        }

        public void ClearAllSnippets()
        {
            _arrSnippets.Clear();
        }

        public void AddSnippet(Snippet pSnippet)

        {
            _arrSnippets.Add(pSnippet);
        }

        public int GetSnippetsCount()
        {
            return _arrSnippets.Count;
        }

        public Snippet? GetSnippetAt(int nIndex)
        {
            if (nIndex >= 0 && nIndex < _arrSnippets.Count)
                return _arrSnippets[nIndex];
            return null;
        }

        public List<Snippet> GetSnippetsList()
        {
            return _arrSnippets;
        }

        public void FindLanguageSnippets(int nLanguageID, List<Snippet> arrSnippets)

        {
            arrSnippets.Clear();
            for (var i = 0; i < _arrSnippets.Count; i++)
            {
                var pSnippet = _arrSnippets[i];
                // Language IDs are compared as bit masks: a snippet with ID 4 matches a request
                // for 4 or for any mask that includes that bit.
                if ((pSnippet.GetLanguageID() & nLanguageID) != 0)
                {
                    // Each match gets its index in the full list as its ID, which
                    // Snippet.GetIDAsHint later embeds. Removing or inserting snippets afterwards
                    // shifts these indexes.
                    pSnippet.SetID(i);
                    arrSnippets.Add(pSnippet);
                }
            }
        }

        public Snippet? FindSnippet(string lpszName)
        {
            for (var i = 0; i < _arrSnippets.Count; i++)
            {
                var pSnippet = _arrSnippets[i];
                // The comparison is ordinal and ignores case, and the first match wins, so with
                // duplicate names only the earliest is found.
                if (pSnippet != null && String.Compare(pSnippet.GetName(), lpszName, StringComparison.OrdinalIgnoreCase) == 0)
                    return pSnippet;
            }
            return null;
        }

        public void RemoveSnippet(Snippet pSnippetToRemove)

        {
            // Matches by reference and removes only the last occurrence; a snippet that is not in
            // the list leaves the list unchanged.
            for (var i = _arrSnippets.Count - 1; i >= 0; i--)
            {
                var pSnippet = _arrSnippets[i];
                if (pSnippet != null && pSnippet == pSnippetToRemove)
                {
                    _arrSnippets.RemoveAt(i);
                    return;
                }
            }
        }

        public void ReadKeywordList()
        {
            // The table is filled only once; later calls keep the existing entries.
            if (_KeywordList.Count == 0)
            {
                var keywords = LanguageManager.LanguageInfo(Language.Stx).Keywords;
                foreach (var keyWord in keywords)
                {
                    _KeywordList.Add(keyWord.ToLower(), keyWord);
                }
            }
        }

        /// <summary>
        /// Splits the text only at space, tab, CR and LF, so a word is any run of other characters,
        /// and "if(" stays one word. With mode 1 and "if" as a keyword, "if x" becomes "IF x": the
        /// space at index 2 ends "if", which is recased and written together with the space, and
        /// the final "x" joins the buffer at the last index and is written unchanged.
        /// </summary>
        public void FormatCaseSensitive(ref string strText)
        {
            var strBuffer = string.Empty;
            var formattedBuffer = new StringBuilder();
            for (var i = 0; i < strText.Length; i++)
            {
                var strChar = strText[i].ToString();
                var index = strChar.IndexOfAny(new[] { ' ', '\t', '\r', '\n' });
                bool bEndOfText = i == strText.Length - 1;
                if (bEndOfText || index > -1)
                {
                    // At the last index, a non-whitespace character still belongs to the current
                    // word. It joins the buffer before the lookup and is not appended a second
                    // time below.
                    if (bEndOfText && index == -1)
                        strBuffer += strChar;
                    var strKey = strBuffer.ToLower();
                    if (_KeywordList.TryGetValue(strKey, out string strMatch))
                    {
                        if (_nLetterMode == 0)
                            strBuffer = strBuffer.ToLower();
                        else if (_nLetterMode == 1)
                            strBuffer = strBuffer.ToUpper();
                        else if (_nLetterMode == 2)
                            strBuffer = strMatch;
                    }

                    if (bEndOfText && index == -1)
                        formattedBuffer.Append(strBuffer);
                    else
                        formattedBuffer.Append(strBuffer + strChar);
                    strBuffer = string.Empty;
                }
                else
                    strBuffer += strChar;
            }
            // Empty input never enters the loop and leaves the text empty.
            strText = formattedBuffer.ToString();
        }
    }
}
