/*
 * Loads a declaration file into Declaration entries and rewrites them as structured-text source
 * with var and const blocks. Read replaces DeclarationEntries with one Declaration per element
 * child of the root's Rows element. SaveAsStxp walks those entries in order, builds the whole
 * output in one string and writes it at the end. DeclarationEntries is the only state the two
 * calls share, so the list must be filled first, or the written file is empty. SaveAsStxp also
 * rewrites some entries' Type values in place.
 */
using Solnolia.Common.DataTypes.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Solnolia.Common.DeclarationFile
{
    public class DeclarationModel
    {        
        #region Properties
        /// <summary>
        /// Gets the declarations.
        /// </summary>
        /// <value>Declarations of the declaration file</value>
        public List<Declaration> DeclarationEntries { get; private set; }
        #endregion Properties

        /// <summary>
        /// Records which block the generator has open. Switching to the other kind of symbol first
        /// closes the open block, and directives and comment rows close it and reset to none.
        /// </summary>
        private enum LastSymbolType { none, constant, variable };

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DeclarationModel"/> class.
        /// </summary>
        public DeclarationModel()
        {
            // Starts empty, so SaveAsStxp on a new model writes an empty file.
            DeclarationEntries = new List<Declaration>();
        }

        #endregion Constructor

        #region Public methods
        /// <summary>
        /// Tries to read the declaration file at specified path.
        /// </summary>
        /// <param name="declarationFilePath">The declaration file path.</param>
        /// <returns></returns>
        public bool Read(string declarationFilePath)
        {
            bool success = false;

            try
            {
                // LoadXmlWithoutComments swallows load errors and returns an empty document, so a
                // missing or malformed file shows up here as a null DocumentElement rather than as
                // an exception.
                XmlNode declarationFileRoot = XmlUtilities.LoadXmlWithoutComments(declarationFilePath).DocumentElement;

                if (declarationFileRoot == null)
                {
                    // Returning here leaves any previously read entries in place.
                    return false;
                }

                // Each element child of Rows becomes one Declaration, whose constructor picks the
                // kind from the element name. ToList evaluates the lazy Select inside the try, so
                // a failure is caught and the old list is kept.
                DeclarationEntries = XmlUtilities.GetValues(
                    declarationFileRoot,
                    "Rows/*",
                    (XmlNode n) => { return new Declaration(n); }).ToList();

                success = true;
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Converts and saves the declaration file as .stxp file.
        /// </summary>
        /// <param name="pathStxp">Path of the .stxp file.</param>
        /// <returns><c>true</c> if successfully converted file; otherwise, <c>false</c></returns>
        public bool SaveAsStxp(string pathStxp)
        {
            // The output is accumulated in strSave and written only at the end, so an exception
            // leaves the target file untouched. Entries whose Type was already rewritten stay
            // changed.
            try
            {
                string strSave;
                string strTab;
                strSave = String.Empty;
                strTab = "\t";
                var lastType = LastSymbolType.none;

                foreach (var entry in DeclarationEntries)
                {
                    switch (entry.DeclarationType)
                    {
                        case DeclarationType.symbol:

                            string strName = entry.Name;
                            string strValue = entry.Value;
                            string strComment = entry.Comment;
                            string strComment2 = String.Empty;
                            string strDefault = String.Empty;

                            // Declarations read from XML never reach this, because a nameless
                            // Symbol is classed undefined. It applies to entries built or changed
                            // in code, and the comment line is added without closing the open
                            // block.
                            if (String.IsNullOrEmpty(entry.Name))
                            {
                                if (!String.IsNullOrEmpty(entry.Comment))
                                {
                                    strSave += "//" + entry.Comment + Environment.NewLine;
                                }
                
                                break;
                            }

                            //Alte kommentierte Variablen im Stxp werden für neue Geräte fürs erste deaktiviert
                            if (entry.Name.StartsWith(";"))
                            {
                                // Replace turns every semicolon in the name into //, not just the
                                // first, so ';Speed' becomes '//Speed'.
                                strName = entry.Name.Replace(";", "//");
                            }
                
                            //wenn das erste Zeichen im Name ein Leerzeichen ist, als Kommentar setzen!
                            if (entry.Name.StartsWith(" "))
                            {
                                // Leading tabs and spaces are trimmed and a // prefix is put
                                // before the name, so the whole declaration line is emitted
                                // commented out.
                                strName = strName.TrimStart('\t', ' ');
                                strComment2 = "//";
                            }

                            if (!String.IsNullOrEmpty(strComment))
                            {
                                // The comment is placed after the line's semicolon, so 'limit'
                                // becomes ' //limit'.
                                strComment = " //" + strComment;
                            }

                            //converts stxd type to stxp
                            if (entry.Type == "numeric")
                            {
                                // This writes back into the entry itself, so after saving the
                                // Declaration reports 'const int' and is treated as a constant on
                                // every later save.
                                entry.Type = "const int";
                            }

                            //converts int to ip format
                            if (entry.Type == "int" || entry.Type == "const int")
                            {
                                // A value with exactly three dots is taken as a dotted address and
                                // replaced by the text form of the result of
                                // IPHelper.ParseIPAddress. A null Value throws here and makes the
                                // method return false.
                                if (System.Text.RegularExpressions.Regex.Matches(entry.Value, @"\.").Count == 3)
                                {
                                    bool isBroadcast;
                                    strValue = IPHelper.ParseIPAddress(entry.Value, true, out isBroadcast).ToString();
                                }
                            }

                            // Any of the four const types opens or continues a const block. Coming
                            // from var it emits end_var and then const, from none it emits only
                            // const, and from const it emits nothing, so consecutive constants
                            // share one block.
                            if (entry.Type == "const string" || entry.Type == "const int"
                                || entry.Type == "const float" || entry.Type == "const bool")
                            {
                                if (lastType == LastSymbolType.variable) //var-Bereich wird beendet
                                {
                                    strSave += "end_var" + Environment.NewLine + "const" + Environment.NewLine;
                                }
                                else if (lastType == LastSymbolType.none)
                                {
                                    strSave += "const" + Environment.NewLine;
                                }

                                lastType = LastSymbolType.constant;

                                if (entry.Type == "const string")
                                {
                                    // Double quotes become single quotes, so "abc" is written as
                                    // 'abc'.
                                    strValue = strValue.Replace("\"", "\'");
                                }

                                if (!String.IsNullOrEmpty(entry.Name))
                                {
                                    // Name 'MaxCount', Type 'numeric', Value '10' and Comment
                                    // 'limit' give a tab followed by 'MaxCount = 10; //limit'.
                                    strSave += strTab + strComment2 + strName + " = " + strValue + ";" + strComment + Environment.NewLine;
                                }
                            }
                            else
                            {
                                string strAr;
                                // String variables get a fixed [25] after their type. A plain
                                // 'string' is rewritten in the entry to 'regstring', which the
                                // default case below then emits as the type.
                                if (entry.Type == "string" || entry.Type == "regstring")
                                {
                                    strAr = "[25]";
                                    if (entry.Type == "string")
                                    {
                                        entry.Type = "regstring";
                                    }
                                }
                                else
                                {
                                    strAr = "";
                                }

                                string varPrefix;
                                string varType;
                                bool boolValue = false;
                                bool setComment = false;

                                // The type picks the address prefix written after %: input gives
                                // ix, output gives qx, bool gives mx, and anything else gives vl.
                                // 'any' is emitted as auto, a null type as int, and other types
                                // pass through unchanged.
                                switch (entry.Type)
                                {
                                    case "input":
                                        varPrefix = "ix";
                                        varType = "bool";
                                        boolValue = true;
                                        setComment = true;
                                        break;
                                    case "output":
                                        varPrefix = "qx";
                                        varType = "bool";
                                        boolValue = true;
                                        setComment = true;
                                        break;
                                    case "bool":
                                        varPrefix = "mx";
                                        varType = "bool";
                                        boolValue = true;
                                        break;
                                    case "any":
                                        varPrefix = "vl";
                                        varType = "auto";
                                        break;
                                    default:
                                        varPrefix = "vl";
                                        varType = (entry.Type == null) ? "int" : entry.Type;
                                        break;
                                }

                                // A non-empty default becomes only a trailing '// := value; '
                                // comment. Input and output defaults are dropped. Bool defaults
                                // are normalised: '1' or any casing of 'true' gives true, and any
                                // other text gives false.
                                strDefault = entry.Default;
                                if (!string.IsNullOrEmpty(strDefault))
                                {
                                    if (setComment)
                                    {
                                        strDefault = string.Empty;
                                    }
                                    else
                                    {
                                        strDefault = "// := " + ((boolValue) ? ((strDefault == "1" || strDefault.ToLower() == "true") ?
                                        "true" : "false") : strDefault) + "; ";
                                    }
                                }

                                // This mirrors the const case: leaving a const block emits
                                // end_const and then var, and the first symbol after none opens
                                // var.
                                if (lastType == LastSymbolType.constant)
                                {
                                    strSave += "end_const" + Environment.NewLine + "var" + Environment.NewLine;
                                }
                                else if (lastType == LastSymbolType.none)
                                {
                                    strSave += "var" + Environment.NewLine;
                                }

                                lastType = LastSymbolType.variable;

                                if (!string.IsNullOrEmpty(entry.Name))
                                {
                                    // Name 'Start', Type 'input' and Value '12' give a tab, then
                                    // 'Start : bool at %ix 12; ' and a tab. Type 'string' with
                                    // Default 'abc' gives 'regstring[25] at %vl' followed by '//
                                    // := abc; '.
                                    strSave += strTab + strComment2 + strName + " : " + varType + strAr + " at %" + varPrefix + " " + strValue + "; \t" + strDefault +
                                        strComment + Environment.NewLine;
                                }
                            }
                
                            break;
                
                        case DeclarationType.directive:
                
                            // Directives always close the open block and reset to none, so the
                            // next symbol reopens var or const.
                            if (lastType == LastSymbolType.variable) //var-Bereich wird beendet
                            {
                                strSave += "end_var" + Environment.NewLine;
                            }
                            else if (lastType == LastSymbolType.constant)
                            {
                                strSave += "end_const" + Environment.NewLine;
                            }
                
                            lastType = LastSymbolType.none;
                
                            if (!string.IsNullOrEmpty(entry.Name))
                            {
                                string strCompiler = entry.Name;
                                string strComment2_1 = string.Empty;

                                //Alte kommentierte Variablen im Stxp werden für neue Geräte fürs erste deaktiviert
                                if (entry.Name.StartsWith(";"))
                                {
                                    // The semicolon and leading-space handling match the symbol
                                    // case above.
                                    strCompiler = entry.Name.Replace(";", "//");
                                }

                                //wenn das erste Zeichen im Name ein Leerzeichen ist, als Kommentar setzen!
                                if (entry.Name.StartsWith(" "))
                                {
                                    strCompiler = strCompiler.TrimStart('\t', ' ');
                                    strComment2_1 = "//";
                                }

                                string strComment3 = string.Empty;
                                if (!String.IsNullOrEmpty(entry.Comment))
                                {
                                    strComment3 = " //" + entry.Comment;
                                }

                                // A null Value emits only the name. Declarations built from XML
                                // default Value to empty, so they take the next branch, where an
                                // empty value still adds a trailing space unless the name is
                                // #endif.
                                if (entry.Value == null)
                                {
                                    strSave += strComment2_1 + strCompiler + strComment3 + Environment.NewLine;
                                }
                                else
                                {
                                    // A value ending in .stxd plus a closing quote is an include
                                    // of another declaration file. It is redirected to the
                                    // converted file and appended right after the name, so
                                    // '#include' with '"io.stxd"' gives '#include"io_stxd.stxp"'.
                                    if (!entry.Value.EndsWith(".stxd\""))
                                    {
                                        // #endif, compared case-insensitively, is written without
                                        // its value.
                                        strSave += strComment2_1 + strCompiler + ((entry.Name.ToLower() == "#endif") ? string.Empty : " " + entry.Value)
                                           + strComment3 + Environment.NewLine;
                                    }
                                    else
                                    {
                                        //#include in der *_def_file.stxp-Datei mit dem Include-Befehl
                                        strSave += strComment2_1 + strCompiler + entry.Value.Replace(".stxd", "_stxd.stxp") + strComment3 + Environment.NewLine;
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(entry.Comment))
                            {
                                // With no name, only the comment is kept, as a // line, and the
                                // Value is ignored.
                                strSave += "//" + entry.Comment + Environment.NewLine;
                            }
                            break;

                        case DeclarationType.comment:
                            // Comment rows also close the open block. An empty Comment still
                            // writes a bare // line.
                            if (lastType == LastSymbolType.variable) //var-Bereich wird beendet
                            {
                                strSave += "end_var" + Environment.NewLine;
                            }
                            else if (lastType == LastSymbolType.constant)
                            {
                                strSave += "end_const" + Environment.NewLine;
                            }

                            lastType = LastSymbolType.none;

                            strSave += "//" + entry.Comment + Environment.NewLine;
                            break;

                        // Undefined entries, such as a Symbol element with an empty Name, write
                        // nothing and leave the open block as it is.
                        default:

                            break; 
                        }
                }

                // This closes the last open block: end_var is written without a trailing newline,
                // while end_const gets one.
                if (lastType == LastSymbolType.variable) //var-Bereich wird beendet
                {
                    strSave += "end_var";
                }
                else if (lastType == LastSymbolType.constant)
                {
                    strSave += "end_const" + Environment.NewLine;
                }

                // Encoding.Unicode writes the file as UTF-16 little-endian with a byte-order mark,
                // and an existing file at the path is overwritten.
                File.WriteAllText(pathStxp, strSave, System.Text.Encoding.Unicode);

            }
            catch (Exception eForm)
            {
                // Failures are only printed to the console, and the caller sees false.
                Console.WriteLine(eForm);
                return false;
            }

            return true;
        }
        #endregion Public methods
    }
}
