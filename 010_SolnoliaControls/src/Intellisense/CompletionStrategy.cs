/*
 * Builds the completion lists for Language.ST_IEC_61131 source, as ICompletionItem entries each
 * carrying text, an icon and a description. GetInsertIdentifierList gathers candidates for an
 * identifier at the caret from several sources: symbol-service symbols, the language tables, the
 * scopes around the resolved token, parameter enum values and hardware device PDO paths.
 * GetDotPressedList lists what may follow a dot, which is either the fields of a resolved token or
 * the next level of a device.module.'PDO'.'entry' path. Both methods add entries through
 * AddItemSorted, which keeps the list ordered by text using binary insertion. For hardware paths,
 * both write the hardware configuration to a temporary XML file and read the project's .pdo CSV
 * through ReadPdoList. State shared between calls is the static CompletionItem.KeywordList and the
 * this/base flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Languages;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Symbols;
using Symbols = Solnolia.Common.VelneNex.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.Controls.Intellisense.Model;

namespace Solnolia.Controls.Intellisense
{
    /// <summary>
    /// Every member is static, so the class is used without an instance; the only state it holds
    /// between calls is the static flag below.
    /// </summary>
    public class CompletionStrategy
    {
        #region Fields

        /// <summary>
        /// Set by AddItemFromScope once "this" and "base" have been added to
        /// CompletionItem.KeywordList, so later scopes holding those names do not add them again;
        /// being static, it stays set for the rest of the process.
        /// </summary>
        private static bool _bThisBaseInKeywordList;

        #endregion

        /// <summary>
        /// Returns every candidate for inserting an identifier. Order of work: symbol-service
        /// symbols first; then, unless forSetup, language functions, keywords, snippets,
        /// directives, operators, predefined types, constants and macros. An empty strText returns
        /// at that point. Otherwise it adds local-scope symbols for the resolved token, parameter
        /// enum values at the front, and hardware PDO paths. forSetup drops macros, types, labels,
        /// functions, subs and all language tables, but keeps constants, enums, global variables
        /// and tasks. The result holds one entry per distinct Text.
        /// </summary>
        public static List<ICompletionItem> GetInsertIdentifierList(string strText, ProjectConfig projectConfig, bool intellisenseSuggestions = true, string scopeFunction = null, string structuredType = null, bool isPosBehindScopeStart = false, Variable resolvedVariable = null, bool forSetup = false)
        {
            var retval = new List<ICompletionItem>();
            // Chooses the name used to find an enclosing type: scopeFunction wins, then
            // structuredType, then empty. For example, scopeFunction "Motor.Start" is kept as is,
            // and the function branch below later uses "Motor", the part before the first dot.
            var currentFunctionStrType = !string.IsNullOrEmpty(scopeFunction) ? scopeFunction : !string.IsNullOrEmpty(structuredType) ? structuredType : string.Empty;

            // symbols stays null unless the project symbols are a SymbolsContainer. Later steps
            // read it for enum parent lookup, resident register mapping, type lookup and the
            // description of scope symbols.
            Symbols symbols = null;
            var iSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
            if (iSymbols != null)
            {
                var symportal = iSymbols as SymbolsContainer;
                if (symportal != null)
                {
                    symbols = symportal.Symbols;
                }
            }

            // Decided once, before any loop runs. Only a call that finds
            // CompletionItem.KeywordList empty adds lowercase keyword forms, so the first such
            // call fills the list and later calls leave it as it is.
            var fillKeywordList = CompletionItem.KeywordList.Count == 0;
            foreach (var symbol in ServiceProvider.Get<ISymbolService>().CurrentSymbols)
            {
                // Only symbols flagged for completion are considered. The if/else chain below puts
                // each symbol into one category, the first test it passes, so a constant, for
                // example, is never listed again as a variable.
                if (symbol.IsIntellisense())
                {
                    if (symbol.IsConst())
                    {
                        // Constants show their textual type, built with register 0 and no extra
                        // context.
                        AddItemSorted(retval, 0, retval.Count, symbol.GetName(), Get("Resources/IntelliConstant.png"),
                            symbol.GetTextualVarType(0, null));
                    }
                    else if (symbol.IsEnum())
                    {
                        // Enum symbols whose own Type is an enum are skipped here; every other
                        // enum symbol is added with the enum icon and its textual type.
                        if (!symbol.Type.IsEnum())
                            AddItemSorted(retval, 0, retval.Count, symbol.GetName(), Get("Resources/IntelliEnum.png"),
                                symbol.GetTextualVarType(0, null));
                    }
                    else if (symbol.Class == SymbolClass.Macro && !forSetup)
                    {
                        // Project macros found in the current symbols show their comment as the
                        // description.
                        AddItemSorted(retval, 0, retval.Count, symbol.GetName(), Get("Resources/IntelliMacro.png"),
                            symbol.Comment);
                    }
                    else if (symbol.IsType() && !forSetup)
                    {
                        // strName starts as the bare identifier. For enum types it is widened with
                        // the names of the enclosing type scopes.
                        var strName = symbol.Name.GetIdent();
                        if (symbol.Type.IsEnum())
                        {
                            // Walks outward from the symbol. var holds the symbol or scope whose
                            // enclosing scope is sought, and bFinished stays true while another
                            // enclosing type scope is found. For example, enum Color declared in
                            // type scope Motor, with Motor in no further type scope, becomes
                            // "Motor.Color".
                            var bFinished = true;
                            object var = symbol;
                            while (bFinished)
                            {
                                // GetEnumScopeParent returns the first scope in
                                // symbols.GetScopes() that holds var, or null, and null ends the
                                // loop. After the first step var holds a Scope rather than a
                                // Symbol, which is why it is typed object.
                                var strucType = GetEnumScopeParent(var, symbols.GetScopes());

                                if (strucType != null && strucType.IsType())
                                {
                                    // A scope named "struct", in any case, stops the walk and
                                    // clears strName, so the plain GetName() is added below
                                    // instead of a dotted path.
                                    if (string.Compare(strucType._strName.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) != 0)
                                    {
                                        strName = strucType._strName.GetIdent() + "." + strName;
                                        // Continuing from the enclosing scope lets nested types
                                        // accumulate, e.g. "Outer.Inner.Color".
                                        var = strucType;
                                    }
                                    else
                                    {
                                        strName = string.Empty;
                                        bFinished = false;
                                    }
                                }
                                else
                                {
                                    bFinished = false;
                                }
                            }
                        }
                        else if (symbol.Type.IsObject() && symbol.Type.Fields != null)
                        {
                            // Fields form a linked chain that ends in a tail node, so the loop
                            // tests IsTail rather than null.
                            for (var next = symbol.Type.Fields._pFirst; !next.IsTail(); next = next.Next)
                            {
                                // For each enum-typed field of an object type, adds "Type.field"
                                // and then one "Type.field.value" per enum member, all with the
                                // typedef icon. For example, type Drive with an enum field mode
                                // holding Off and On yields "Drive.mode", "Drive.mode.Off" and
                                // "Drive.mode.On".
                                if (next.Type.IsEnum())
                                {
                                    AddItemSorted(retval, 0, retval.Count, symbol.Name.GetIdent() + "." + next.Name.GetIdent(),
                                        Get("Resources/IntelliTypedef.png"), next.Type.Name.GetIdent());
                                    for (var enumNext = next.Type.Fields._pFirst; !enumNext.IsTail(); enumNext = enumNext.Next)
                                    {
                                        AddItemSorted(retval, 0, retval.Count, symbol.Name.GetIdent() + "." + next.Name.GetIdent() + "." + enumNext.Name.GetIdent(),
                                            Get("Resources/IntelliTypedef.png"), enumNext.Type.Name.GetIdent());
                                    }
                                }
                            }
                        }
                        // A type whose name equals a fundamental type of the language, ignoring
                        // case, is not added here. This branch runs only when forSetup is false,
                        // and in that case the predefined-type loop below adds such names with the
                        // "predefined type" description.
                        bool bIsLanguageFundamentalType = false;
                        var fundamentalTypes = LanguageManager.LanguageInfo(Language.ST_IEC_61131).FundamentalTypes;
                        foreach (var typeItem in fundamentalTypes)
                        {
                            if (string.Compare(typeItem, symbol.GetName(), StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                bIsLanguageFundamentalType = true;
                                break;
                            }
                        }
                        if (!bIsLanguageFundamentalType)
                        {
                            // strName is empty only when the enum walk met a "struct" scope; in
                            // that case the symbol's plain name is used.
                            if (!string.IsNullOrEmpty(strName))
                            {
                                AddItemSorted(retval, 0, retval.Count, strName, Get("Resources/IntelliTypedef.png"),
                                    symbol.GetTextualVarType(0, null));
                            }
                            else
                            {
                                AddItemSorted(retval, 0, retval.Count, symbol.GetName(), Get("Resources/IntelliTypedef.png"),
                                    symbol.GetTextualVarType(0, null));
                            }
                        }
                    }
                    else if (symbol.IsLabel() && !forSetup)
                    {
                        AddItemSorted(retval, 0, retval.Count, symbol.GetName(), Get("Resources/IntelliLabel.png"),
                            symbol.GetTextualVarType(0, null));
                    }
                    else if (symbol.IsVariable())
                    {
                        // Only globals are listed here; parameters, locals and fields are
                        // excluded. Locals of the caret's scope are added later by
                        // AddItemFromScope when the token resolves inside a local scope.
                        if (!symbol.IsParam() && !symbol.IsLocal() && !symbol.IsField())
                        {
                            // For resident variables, the stored address is mapped to a register
                            // through symbols.RegisterFromResident and passed to
                            // GetTextualVarType; all other variables pass 0.
                            var strRet = symbol.GetTextualVarType(symbol.IsResident() ? symbols.RegisterFromResident((uint)symbol.Addr) : 0, null);
                            var strName = symbol.GetName();
                            // Global variables named This or Base, in any case, are treated as
                            // keywords. On the filling call their lowercase form joins
                            // KeywordList, and the shown name goes through FormatCaseSensitive
                            // like the language keywords.
                            if (string.Compare(strName, "This", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(strName, "Base", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                if (fillKeywordList)
                                {
                                    var lwr = strName.ToLower();
                                    CompletionItem.KeywordList.Add(lwr);
                                }
                                strName = CompletionItem.FormatCaseSensitive(strName);
                            }
                            AddItemSorted(retval, 0, retval.Count, strName,
                                Get("Resources/IntelliVariable.png"), strRet);
                        }
                    }
                    else if ((symbol.IsFunction() || symbol.IsSub()) && !forSetup || symbol.IsTask())
                    {
                        Solnolia.Common.VelneNex.Type currentFunctionType = null;
                        // By operator precedence, "&& !forSetup" binds only to functions and subs,
                        // so tasks reach this branch even when forSetup is true. Here the type
                        // name is the text before the first dot; with no dot, currentFunctionType
                        // stays null.
                        var index = currentFunctionStrType.IndexOf(".", StringComparison.Ordinal);
                        if (index > -1)
                        {
                            var structType = currentFunctionStrType.Substring(0, index);
                            currentFunctionType = symbols.FindType(structType);
                        }
                        var addSymbol = false;
                        // Inside a known type, a symbol is offered when it is a field of that
                        // type, when a base type has it as a field of a class other than NONE, or
                        // when its scope's parent is the universe scope. The base-type walk stops
                        // at the first base whose SymbolType is NONE.
                        if (currentFunctionType != null)
                        {
                            if (currentFunctionType.FindField(symbol.GetName()) == null)
                            {
                                for (var baseType = currentFunctionType.BaseType; baseType.SymbolType != SymbolType.NONE; baseType = baseType.BaseType)
                                {
                                    var found = baseType.FindField(symbol.GetName());
                                    if (found != null && found.Class != SymbolClass.NONE)
                                    {
                                        addSymbol = true;
                                        break;
                                    }
                                }
                                if (symbol.Scope?._pParent != null && symbol.Scope._pParent.IsUniverse())
                                {
                                    addSymbol = true;
                                }
                            }
                            else
                            {
                                addSymbol = true;
                            }
                        }
                        else if (symbol.Parent == null || symbol.Parent.SymbolType != SymbolType.STRUCT)
                        {
                            // Outside a known type, functions, subs and tasks whose parent is a
                            // struct are hidden; all others are offered.
                            addSymbol = true;
                        }
                        if (addSymbol)
                        {
                            // Each other overload is added as "<name> (overload n)". n counts from
                            // 1 and skips the symbol itself. For example, Scale with two further
                            // overloads gives "Scale (overload 1)" and "Scale (overload 2)".
                            // Methods of an object take the parent's name as a prefix in their
                            // description.
                            if (symbol.IsFunction() && symbol.Overloads.Count > 0)
                            {
                                var i = 0;
                                foreach (var os in symbol.Overloads)
                                {
                                    if (os != symbol)
                                    {
                                        i++;
                                        var name = $"{os.GetName()} (overload {i})";
                                        if (symbol.Parent != null && symbol.Parent.IsObject())
                                        {
                                            var overloadText = $"{symbol.Parent.GetName()}.{os.GetParamInfo()}";
                                            AddItemSorted(retval, 0, retval.Count, name, Get("Resources/IntelliFunction.png"), overloadText);
                                        }
                                        else
                                        {
                                            AddItemSorted(retval, 0, retval.Count, name, Get("Resources/IntelliFunction.png"), os.GetParamInfo());
                                        }
                                    }
                                }
                                if (symbol.Parent != null && symbol.Parent.IsObject())
                                {
                                    var actualText = $"{symbol.Parent.GetName()}.{symbol.GetName()}";
                                    var displayText = $"{symbol.Parent.GetName()}.{symbol.GetParamInfo()}";
                                    // For a method of an object, the text is "Parent.name" but
                                    // strDisplayName is the bare name, and AddItemSorted sorts by
                                    // the display name. So "Motor.Start" sorts among other names
                                    // starting with S, not among names starting with M.
                                    AddItemSorted(retval, 0, retval.Count, actualText, Get("Resources/IntelliFunction.png"), displayText, null, symbol.GetName());
                                }
                                else
                                {
                                    AddItemSorted(retval, 0, retval.Count, symbol.GetName(), Get("Resources/IntelliFunction.png"),
                                        symbol.GetParamInfo());
                                }
                            }
                            else
                            {
                                AddItemSorted(retval, 0, retval.Count, symbol.GetName(), Get("Resources/IntelliFunction.png"),
                                    symbol.GetParamInfo());
                            }
                        }
                    }
                }
            }

            if (!forSetup)
            {
                // Each language function entry has the form "name|description". An entry that
                // splits into any other number of parts is ignored; for example, "ABS|absolute
                // value" adds ABS, but an entry containing two '|' is dropped.
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).Functions)
                {
                    var strFunc = item.Split('|');
                    if (strFunc.Length == 2)
                    {
                        AddItemSorted(retval, 0, retval.Count, strFunc[0], Get("Resources/IntelliFunction.png"), strFunc[1]);
                    }
                }
            }

            if (!forSetup)
            {
                //keywords
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).Keywords)
                {
                    // Lowercase keyword forms are recorded only on the call that found KeywordList
                    // empty; the displayed form always goes through FormatCaseSensitive.
                    if (fillKeywordList)
                    {
                        var lwr = item.ToLower();
                        CompletionItem.KeywordList.Add(lwr);
                    }
                    var strName = CompletionItem.FormatCaseSensitive(item);
                    AddItemSorted(retval, 0, retval.Count, strName, Get("Resources/IntelliKeyword.png"), "keyword");
                }
                //snippets
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).Snippets)
                {
                    // Snippets also use the form "name|body". The body is passed both as the
                    // description and as the Snippet value, and only the name part is
                    // case-formatted.
                    var strSnippet = item.Split('|');
                    if (strSnippet.Length == 2)
                    {
                        var comText = CompletionItem.FormatCaseSensitive(strSnippet[0]);
                        AddItemSorted(retval, 0, retval.Count, comText, Get("Resources/IntelliKeyword.png"), strSnippet[1], strSnippet[1]);
                    }
                }
                //directives
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).Directives)
                {
                    // Directives, boolean operators and numeric operators follow the same pattern
                    // as keywords, differing only in the description text that labels each group.
                    if (fillKeywordList)
                    {
                        var lwr = item.ToLower();
                        CompletionItem.KeywordList.Add(lwr);
                    }
                    var strName = CompletionItem.FormatCaseSensitive(item);
                    AddItemSorted(retval, 0, retval.Count, strName, Get("Resources/IntelliKeyword.png"), "directive");
                }
                //boolean operators
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).BoolOperators)
                {
                    if (fillKeywordList)
                    {
                        var lwr = item.ToLower();
                        CompletionItem.KeywordList.Add(lwr);
                    }
                    var strName = CompletionItem.FormatCaseSensitive(item);
                    AddItemSorted(retval, 0, retval.Count, strName, Get("Resources/IntelliKeyword.png"), "boolean operator");
                }
                //numeric operators
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).NumericOperators)
                {
                    if (fillKeywordList)
                    {
                        var lwr = item.ToLower();
                        CompletionItem.KeywordList.Add(lwr);
                    }
                    var strName = CompletionItem.FormatCaseSensitive(item);
                    AddItemSorted(retval, 0, retval.Count, strName, Get("Resources/IntelliKeyword.png"), "numeric operator");
                }
                //predefined types
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).FundamentalTypes)
                {
                    if (fillKeywordList)
                    {
                        var lwr = item.ToLower();
                        CompletionItem.KeywordList.Add(lwr);
                    }
                    // Fundamental types are added here with the "predefined type" description. The
                    // symbol-type branch above skips same-named types so that their description
                    // comes from this loop.
                    var strName = CompletionItem.FormatCaseSensitive(item);
                    AddItemSorted(retval, 0, retval.Count, strName, Get("Resources/IntelliTypedef.png"), "predefined type");
                }
                //constants
                foreach (var item in LanguageManager.LanguageInfo(Language.ST_IEC_61131).Constants)
                {
                    // Constants use the form "name|description". Only the name part becomes a
                    // keyword and is case-formatted, and entries without exactly one '|' are
                    // skipped.
                    var strConstant = item.Split('|');
                    if (strConstant.Length == 2)
                    {
                        if (fillKeywordList)
                        {
                            var lwr = strConstant[0].ToLower();
                            CompletionItem.KeywordList.Add(lwr);
                        }
                        var strName = CompletionItem.FormatCaseSensitive(strConstant[0]);
                        AddItemSorted(retval, 0, retval.Count, strName, Get("Resources/IntelliConstant.png"), strConstant[1]);
                    }
                }
                //macros
                var builtInMacros = LanguageManager.LanguageInfo(Language.ST_IEC_61131).BuiltInMacros;
                // Built-in macros are split at the first '|' into name and description. An entry
                // without '|' keeps whatever description strDesc last held, which is "macro" until
                // an entry with '|' changes it.
                string name;
                {
                    var strDesc = "macro";
                    foreach (var item in builtInMacros)
                    {
                        var idx = item.IndexOf('|');
                        if (idx > -1) 
                        {
                            name = item.Substring(0, idx);
                            strDesc = item.Substring(idx + 1);
                        } 
                        else 
                        {
                            name = item;
                        }
                        AddItemSorted(retval, 0, retval.Count, name, Get("Resources/IntelliMacro.png"), strDesc);
                    }
                    // Project macros are listed only when the project has a symbol container.
                    if (symbols != null)
                    foreach (var symbol in symbols.GetSymbols())
                    {
                        // Project macros from the project symbols use the name's string form as
                        // text, and the same name followed by the symbol comment as the
                        // description.
                        if (symbol.Class == SymbolClass.Macro)
                        {
                            var tmp = symbol.Name.ToString();
                            AddItemSorted(retval, 0, retval.Count, tmp, Get("Resources/IntelliMacro.png"), tmp + " " + symbol.Comment);
                        }
                    }
                }
            }

            // With no token text there is nothing to resolve, so token resolution, scope symbols,
            // enum values and hardware paths are all skipped.
            if (string.IsNullOrEmpty(strText))
            {
                // GroupBy keeps the first item for each exact, case-sensitive Text, in order of
                // first appearance. The sorted order therefore survives, and two texts that differ
                // only in case stay as separate entries.
                retval = retval.GroupBy(i => i.Text).Select(grp => grp.First()).ToList();
                return retval;
            }

            Variables.TokenProperties tokenProperties;
            Variable resolved_Variable;
            // ResolveToken fills tokenProperties with the scope, the resolved token and any
            // parameter enum details used below. Its bool result and a non-empty ResolvedToken
            // must both be true before the enum suggestions are added.
            var resolved = Variables.ResolveToken(strText, projectConfig, scopeFunction, structuredType, isPosBehindScopeStart, out tokenProperties, out resolved_Variable);
            if (resolvedVariable != null)
            {
                resolvedVariable = resolved_Variable;
            }
            // When the token lies in a local scope, that scope's symbols are added, followed by
            // those of each enclosing scope, stopping before the universe scope.
            if (tokenProperties.Scope != null && tokenProperties.Scope.IsLocal())
            {
                AddItemFromScope(retval, symbols, tokenProperties.Scope);
                for (Scope scope = tokenProperties.Scope._pParent; scope != null && !scope.IsUniverse(); scope = scope._pParent)
                {
                    AddItemFromScope(retval, symbols, scope);
                }
            }
            // The single & evaluates both operands; the branch still requires both of them to be
            // true.
            if (!string.IsNullOrEmpty(tokenProperties.ResolvedToken) & resolved)
            {
                if (intellisenseSuggestions)
                {
                    if (!string.IsNullOrEmpty(tokenProperties.FunctionParameterEnumDesc))
                    {
                        var parameterEnumDesc = tokenProperties.FunctionParameterEnumDesc;
                        // The enum list is read from the text between the first '(' and the first
                        // ')'. For example, "Mode(Off 0, On 1)" gives "Off 0, On 1", and each
                        // comma part is trimmed and cut at its first space, leaving Off and On.
                        var start = tokenProperties.FunctionParameterEnumDesc.IndexOf("(", StringComparison.Ordinal);
                        var end = tokenProperties.FunctionParameterEnumDesc.IndexOf(")", StringComparison.Ordinal);
                        if (start > -1 && end > -1)
                        {
                            parameterEnumDesc = parameterEnumDesc.Substring(start + 1, end - start - 1);
                            // These Insert calls bypass AddItemSorted. The enum name goes to index
                            // 0 and its values to indexes 1, 2, and so on ("Mode.Off", "Mode.On"),
                            // placing them at the top ahead of the sorted entries.
                            retval.Insert(0, new CompletionItem
                            {
                                Text = tokenProperties.FunctionParameterEnumName,
                                Image = Get("Resources/IntelliTypedef.png"),
                                Description = Solnolia.Controls.Properties.Resources.IntellisenseCommentFunctionParameter
                            });
                            var increment = 1;
                            foreach (var enumParameterToken in parameterEnumDesc.Split(','))
                            {
                                var token = enumParameterToken.Trim();
                                var sp = token.IndexOf(" ", StringComparison.Ordinal);
                                if (sp > -1)
                                {
                                    token = token.Substring(0, sp);
                                }
                                retval.Insert(increment, new CompletionItem
                                {
                                    Text = tokenProperties.FunctionParameterEnumName + "." + token,
                                    Image = Get("Resources/IntelliEnum.png"),
                                    Description = Solnolia.Controls.Properties.Resources.IntellisenseCommentFunctionParameter
                                });
                                increment++;
                            }
                        }
                    }
                }
            }

            // GetTempFileName creates the file on disk. The finally block deletes it whether or
            // not the hardware steps succeed.
            var pdoXmlFile = Path.GetTempFileName();
            int nEcMasterCount = 0, nEtherNetIpCount = 0;
            try
            {
                var pc = ServiceProvider.Get<IProjectService>().ProjectContext(projectConfig);
                if (pc != null)
                {
                    // The hardware configuration writes its device and module PDO layout as XML to
                    // the temp file; the counters are filled through ref, and the file is then
                    // loaded for XPath queries.
                    pc.HardwareConfig.WriteDeviceModulePDOXml(pdoXmlFile, 1, ref nEcMasterCount, ref nEtherNetIpCount);
                    XmlDocument hwDeviceModuleDoc = new XmlDocument();
                    hwDeviceModuleDoc.Load(pdoXmlFile);

                    PdoEntryList pdoEntryList = new PdoEntryList();

                    // The .pdo file sits in the project output directory and is named after the
                    // project, with ChangeExtension replacing any existing extension. For example,
                    // project name "Line.v2" gives "<output dir>\Line.pdo".
                    string eniPdoFile = Path.ChangeExtension(Path.Combine(pc.ProjectConfigOutputDir.FullName, pc.ProjectName), ".pdo");
                    // ReadPdoList clears pdoEntryList and refills it from the CSV; if the file
                    // does not exist, the list stays empty.
                    ReadPdoList(eniPdoFile, pdoEntryList);

                    // Selects every Device element under any DeviceModulePDOData element, at any
                    // depth in the document.
                    var deviceNodeList = hwDeviceModuleDoc.SelectNodes("//DeviceModulePDOData/Device");

                    foreach (XmlNode deviceNode in deviceNodeList)
                    {
                        // The name and entry strings are reset for each device. An RxPdoName or
                        // TxPdoName child sets the name used by the RxPdo or TxPdo entries that
                        // follow it in document order, so each entry pairs with the nearest
                        // preceding name of its direction.
                        string strRxPdoName = string.Empty;
                        string strRxPdoEntry = string.Empty;
                        string strTxPdoName = string.Empty;
                        string strTxPdoEntry = string.Empty;

                        var deviceName = XmlUtilities.GetValue(deviceNode, "Name", string.Empty);
                        //"Device.<deviceName>" e.g "Device.EL2008"
                        AddItemSorted(retval, 0, retval.Count, deviceName, Get("Resources/IntelliVariable.png"), string.Empty);

                        var deviceChildNodes = deviceNode.ChildNodes;

                        foreach (XmlNode deviceChildNode in deviceChildNodes)
                        {
                            if (deviceChildNode.Name == "RxPdoName")
                            {
                                strRxPdoName = deviceChildNode.InnerText;
                            }
                            else if (deviceChildNode.Name == "TxPdoName")
                            {
                                strTxPdoName = deviceChildNode.InnerText;
                            }
                            else if (deviceChildNode.Name == "RxPdo")
                            {
                                strRxPdoEntry = deviceChildNode.InnerText;
                                // FindEntry, called with an empty module, decides the path form.
                                // If an entry is found, the path is "device.'pdo'.'entry'". If
                                // not, the default-module lookup is tried; a module name gives
                                // "device.module.'pdo'.'entry'", and no name means nothing is
                                // added for this entry. The quotes keep dots inside names from
                                // being read as separators by GetDotPressedList.
                                var bDefaultModule = pdoEntryList.FindEntry(deviceName, string.Empty, strRxPdoName, strRxPdoEntry) == null;
                                if (bDefaultModule)
                                {
                                    string templatemodule = pdoEntryList.FindDefaultModuleEntry(deviceName, strRxPdoName, strRxPdoEntry);
                                    if (!string.IsNullOrEmpty(templatemodule))
                                    {
                                        // "Device.<devicename>.<templatemodule>.<Device RxPdoName>.'<Pdo Rx Entry>'" e.g "Device.NE504B5-B040.TERMINAL_2.'Ausgänge'.'Ausgangszustand fahrplanmäßig 1 Kanal A0'"
                                        var actualText = $"{deviceName}.{templatemodule}.'{strRxPdoName}'.'{strRxPdoEntry}'";
                                        AddItemSorted(retval, 0, retval.Count, actualText, Get("Resources/IntelliVariable.png"), string.Empty);
                                    }
                                }
                                else
                                {
                                    // "Device.<devicename>.<Device RxPdoName>.'<Pdo Rx Entry>'"
                                    var actualText = $"{deviceName}.'{strRxPdoName}'.'{strRxPdoEntry}'";
                                    AddItemSorted(retval, 0, retval.Count, actualText, Get("Resources/IntelliVariable.png"), string.Empty);
                                }
                            }
                            else if (deviceChildNode.Name == "TxPdo")
                            {
                                strTxPdoEntry = deviceChildNode.InnerText;
                                var bDefaultModule = pdoEntryList.FindEntry(deviceName, string.Empty, strTxPdoName, strTxPdoEntry) == null;
                                if (bDefaultModule)
                                {
                                    string templatemodule = pdoEntryList.FindDefaultModuleEntry(deviceName, strTxPdoName, strTxPdoEntry);
                                    if (!string.IsNullOrEmpty(templatemodule))
                                    {
                                        // "Device.<devicename>.<templatemodule>.<Device TxPdoName>.'<Pdo Tx Entry>'" e.g "Device.NE504B5-B040.TERMINAL_1.'Eingänge'.'Wort 1'"
                                        var actualText = $"{deviceName}.{templatemodule}.'{strTxPdoName}'.'{strTxPdoEntry}'";
                                        AddItemSorted(retval, 0, retval.Count, actualText, Get("Resources/IntelliVariable.png"), string.Empty);
                                    }
                                }
                                else
                                {
                                    // "Device.<devicename>.<Device TxPdoName>.'<Pdo Tx Entry>'"
                                    var actualText = $"{deviceName}.'{strTxPdoName}'.'{strTxPdoEntry}'";
                                    AddItemSorted(retval, 0, retval.Count, actualText, Get("Resources/IntelliVariable.png"), string.Empty);
                                }
                            }
                        }

                        // The module loop does not reset strRxPdoName or strTxPdoName. A module
                        // without its own name children therefore reuses the last name seen on the
                        // device or on an earlier module.
                        var moduleNodeList = deviceNode.SelectNodes("Module");

                        foreach (XmlNode moduleNode in moduleNodeList)
                        {
                            var moduleName = XmlUtilities.GetValue(moduleNode, "Name", string.Empty);

                            var moduleChildNodes = moduleNode.ChildNodes;

                            foreach (XmlNode moduleChildNode in moduleChildNodes)
                            {
                                if (moduleChildNode.Name == "RxPdoName")
                                {
                                    strRxPdoName = moduleChildNode.InnerText;
                                }
                                else if (moduleChildNode.Name == "TxPdoName")
                                {
                                    strTxPdoName = moduleChildNode.InnerText;
                                }
                                else if (moduleChildNode.Name == "RxPdo")
                                {
                                    strRxPdoEntry = moduleChildNode.InnerText;
                                    // "Device.<devicename>.<modulename>.<Device RxPdoName>.'<Pdo Rx Entry>'" e.g "Device.NE209B1-0002.EL2817.<Eingänge>.'Ausgang 16'"
                                    var actualText = $"{deviceName}.{moduleName}.'{strRxPdoName}'.'{strRxPdoEntry}'";
                                    AddItemSorted(retval, 0, retval.Count, actualText, Get("Resources/IntelliVariable.png"), string.Empty);
                                }
                                else if (moduleChildNode.Name == "TxPdo")
                                {
                                    strTxPdoEntry = moduleChildNode.InnerText;
                                    // "Device.<devicename>.<modulename>.<Device TxPdoName>.'<Pdo Tx Entry>'" e.g "Device.NE209B1-0002.EL2817.<Eingänge>.'Ausgang 16'"
                                    var actualText = $"{deviceName}.{moduleName}.'{strTxPdoName}'.'{strTxPdoEntry}'";
                                    AddItemSorted(retval, 0, retval.Count, actualText, Get("Resources/IntelliVariable.png"), string.Empty);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                // Any exception while writing, loading or walking the hardware data is printed to
                // the console, and the entries gathered before it are still returned.
                Console.WriteLine(excp);
            }
            finally
            {
                // Runs on both paths, so the temp file is removed even when the XML step throws.
                File.Delete(pdoXmlFile);
            }

            // The same first-wins deduplication by exact Text as the early return above.
            retval = retval.GroupBy(i => i.Text).Select(grp => grp.First()).ToList();
            return retval;
        }

        /// <summary>
        /// Returns what may follow a dot after tokenToDot. If the token resolves, its fields are
        /// listed, and lastPrimitiveVarName is taken from tokenProperties.PrimitiveName only when
        /// fields exist. Otherwise the token is read as a hardware path of up to three
        /// dot-separated parts, and the next level is listed from the PDO XML and the .pdo CSV. The
        /// result is not deduplicated afterwards; instead most hardware entries pass bUniqueOnly.
        /// </summary>
        public static List<ICompletionItem> GetDotPressedList(string tokenToDot, ProjectConfig projectConfig, out string lastPrimitiveVarName, string scopeFunction, string structuredType, bool bAllowAbstract, Variable resolvedVariable = null, bool noFunctions = false)
        {
            // Set first so the out value is defined on every return path, including the hardware
            // branch and a resolved token that has no fields.
            lastPrimitiveVarName = string.Empty;
            var retval = new List<ICompletionItem>();
            Variables.TokenProperties tokenProperties;
            Variable resolved_Variable;
            var resolved = Variables.ResolveToken(tokenToDot, projectConfig, scopeFunction, structuredType, false, out tokenProperties, out resolved_Variable);
            if (resolvedVariable != null)
            {
                resolvedVariable = resolved_Variable;
            }
            // A resolved token with no fields returns an empty list. Only an unresolved token, or
            // one with an empty ResolvedToken, falls through to the hardware-path branch.
            if (!string.IsNullOrEmpty(tokenProperties.ResolvedToken) & resolved)
            {
                if (tokenProperties.Fields.Any())
                {
                    lastPrimitiveVarName = tokenProperties.PrimitiveName;
                    Symbols symbols = null;
                    var iSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
                    if (iSymbols != null)
                    {
                        var symportal = iSymbols as SymbolsContainer;
                        if (symportal != null)
                        {
                            symbols = symportal.Symbols;
                        }
                    }
                    // Fields are listed only when the project symbols are a SymbolsContainer,
                    // because their descriptions come from symbols.FormatSTXSymbol.
                    if (symbols != null)
                    {
                        foreach (var childSymbol in tokenProperties.Fields)
                        {
                            // The icon path depends on the symbol class and may be empty for
                            // classes GetResStringForIntellisenseKind does not map.
                            var strKind = GetResStringForIntellisenseKind(childSymbol);
                            if (childSymbol.IsFunction() && childSymbol.Overloads.Count > 0)
                            {
                                // noFunctions is checked only on this overloaded-function path. A
                                // function without overloads, like every other field, takes the
                                // else branch below.
                                if (!noFunctions)
                                {
                                    var i = 0;
                                    foreach (var os in childSymbol.Overloads)
                                    {
                                        if (os != childSymbol)
                                        {
                                            i++;
                                            var name = $"{os.GetName()} (overload {i})";
                                            if (childSymbol.Parent != null && childSymbol.Parent.IsObject())
                                            {
                                                var overloadText = $"{childSymbol.Parent.GetName()}.{os.GetParamInfo()}";
                                                AddItemSorted(retval, 0, retval.Count, name, Get("Resources/IntelliFunction.png"), overloadText);
                                            }
                                            else
                                            {
                                                AddItemSorted(retval, 0, retval.Count, name, Get("Resources/IntelliFunction.png"), os.GetParamInfo());
                                            }
                                        }
                                    }
                                    // Abstract members appear only when bAllowAbstract is set. The
                                    // numbered overload entries above are added whether or not
                                    // they are abstract.
                                    if (bAllowAbstract || !childSymbol.IsAbstract())
                                    {
                                        if (childSymbol.Parent != null && childSymbol.Parent.IsObject())
                                        {
                                            var actualText = $"{childSymbol.Parent.GetName()}.{childSymbol.GetParamInfo()}";
                                            // As in GetInsertIdentifierList, an object method
                                            // sorts by its bare name while its description shows
                                            // "Parent.params".
                                            AddItemSorted(retval, 0, retval.Count, childSymbol.GetName(), Get(strKind), actualText, null, childSymbol.GetName());
                                        }
                                        else
                                        {
                                            AddItemSorted(retval, 0, retval.Count, childSymbol.GetName(), Get(strKind), symbols.FormatSTXSymbol(childSymbol));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (bAllowAbstract || !childSymbol.IsAbstract())
                                {
                                    AddItemSorted(retval, 0, retval.Count, childSymbol.GetName(), Get(strKind), symbols.FormatSTXSymbol(childSymbol));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The same temp-file pattern as GetInsertIdentifierList: created here and deleted
                // in the finally block.
                var pdoXmlFile = Path.GetTempFileName();
                try
                {
                    var pc = ServiceProvider.Get<IProjectService>().ProjectContext(projectConfig);
                    if (pc != null)
                    {
                        var deviceName = string.Empty;
                        var moduleName = string.Empty;
                        var pdoEntry = string.Empty;
                        var numberOfSeparators = 0;
                        var positionOfSeparators = new List<int>();
                        // A dot counts as a separator only when an even number of single quotes
                        // precedes it. For example, "Dev.'In.A'.'X'" has dots at 3, 7 and 10; the
                        // dot at 7 follows one quote and is ignored, so the separators are [3,
                        // 10].
                        for (int i = 0; i < tokenToDot.Length; i++)
                        {
                            if (tokenToDot[i] == '\'')
                            {
                                numberOfSeparators++;
                            }
                            else if (tokenToDot[i] == '.')
                            {
                                if (numberOfSeparators % 2 == 0)
                                {
                                    positionOfSeparators.Add(i);
                                }
                            }
                        }
                        // From the separators: none means the whole token is the device; one
                        // splits off a module; two also give a PDO part. "Dev.'In.A'.'X'" yields
                        // device "Dev", module "'In.A'" and pdoEntry "'X'". With three or more
                        // separators, all three parts stay empty.
                        if (positionOfSeparators.Count == 0)
                        {
                            deviceName = tokenToDot;
                        }
                        else if (positionOfSeparators.Count == 1)
                        {
                            deviceName = tokenToDot.Substring(0, positionOfSeparators[0]);
                            moduleName = tokenToDot.Substring(positionOfSeparators[0] + 1);
                        }
                        else if (positionOfSeparators.Count == 2)
                        {
                            deviceName = tokenToDot.Substring(0, positionOfSeparators[0]);
                            moduleName = tokenToDot.Substring(positionOfSeparators[0] + 1, positionOfSeparators[1] - positionOfSeparators[0] - 1);
                            pdoEntry = tokenToDot.Substring(positionOfSeparators[1] + 1);
                        }

                        var nEcMasterCount = 0;
                        var nEtherNetCount = 0;
                        // Same hardware XML and .pdo inputs as GetInsertIdentifierList. The path
                        // is resolved level by level against every device whose Name matches
                        // deviceName, ignoring case.
                        pc.HardwareConfig.WriteDeviceModulePDOXml(pdoXmlFile, 1, ref nEcMasterCount, ref nEtherNetCount);
                        XmlDocument hwDeviceModuleDoc = new XmlDocument();
                        hwDeviceModuleDoc.Load(pdoXmlFile);

                        PdoEntryList pdoEntryList = new PdoEntryList();

                        string eniPdoFile = Path.ChangeExtension(Path.Combine(pc.ProjectConfigOutputDir.FullName, pc.ProjectName), ".pdo");
                        ReadPdoList(eniPdoFile, pdoEntryList);

                        var deviceNodeList = hwDeviceModuleDoc.SelectNodes("//DeviceModulePDOData/Device");

                        foreach (XmlNode deviceNode in deviceNodeList)
                        {
                            var deviceUniqueName = XmlUtilities.GetValue(deviceNode, "Name", string.Empty);
                            var rxPdoNameList = deviceNode.SelectNodes("RxPdoName");
                            var txPdoNameList = deviceNode.SelectNodes("TxPdoName");
                            // Only matching devices contribute. If several devices share the name,
                            // each one contributes, and bUniqueOnly keeps repeated quoted texts
                            // out.
                            if (string.Compare(deviceUniqueName, deviceName, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // Level one: the token names only the device. The candidates are
                                // its quoted PDO names, its module names and its default modules.
                                if (string.IsNullOrEmpty(moduleName))
                                {
                                    // Return all device's module names and default module's RX PDO and TX PDO names, "*.NEEB812-0003."
                                    var deviceDefaultModules = pdoEntryList.GetDeviceDefaultModules(deviceName);
                                    var moduleNodeList = deviceNode.SelectNodes("Module");
                                    if (rxPdoNameList != null && rxPdoNameList.Count > 0)
                                    {
                                        for (var i = 0; i < rxPdoNameList.Count; i++)
                                        {
                                            var xmlNode = rxPdoNameList[i];
                                            // A device PDO name is offered only when FindDevicePdo
                                            // returns null or empty for it.
                                            if (string.IsNullOrEmpty(pdoEntryList.FindDevicePdo(deviceName, xmlNode.InnerText)))
                                            {
                                                AddItemSorted(retval, 0, retval.Count, $"'{xmlNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                            }
                                        }
                                    }
                                    if (txPdoNameList != null && txPdoNameList.Count > 0)
                                    {
                                        for (var i = 0; i < txPdoNameList.Count; i++)
                                        {
                                            var xmlNode = txPdoNameList[i];
                                            if (string.IsNullOrEmpty(pdoEntryList.FindDevicePdo(deviceName, xmlNode.InnerText)))
                                            {
                                                AddItemSorted(retval, 0, retval.Count, $"'{xmlNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                            }
                                        }
                                    }
                                    if (moduleNodeList != null && moduleNodeList.Count > 0)
                                    {
                                        for (var i = 0; i < moduleNodeList.Count; i++)
                                        {
                                            var moduleNode = moduleNodeList[i];
                                            var unique = XmlUtilities.GetValue(moduleNode, "Name", string.Empty);
                                            AddItemSorted(retval, 0, retval.Count, unique, Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                        }
                                    }
                                    // Default-module names are added without the uniqueness check,
                                    // so they can repeat a module name added just above.
                                    if (deviceDefaultModules.Count > 0)
                                    {
                                        foreach (var defaultmodule in deviceDefaultModules)
                                        {
                                            AddItemSorted(retval, 0, retval.Count, defaultmodule, Get("Resources/IntelliVariable.png"), string.Empty);
                                        }
                                    }
                                }
                                else if (string.IsNullOrEmpty(pdoEntry))
                                {
                                    // Level two: moduleName may name a real Module, or it may be a
                                    // PDO name on the device. If several modules share the name,
                                    // the PDO names of the last match are used.
                                    var isModuleName = false;
                                    var moduleRxPdoName = string.Empty;
                                    var moduleTxPdoName = string.Empty;
                                    var moduleNodeList = deviceNode.SelectNodes("Module");
                                    if (moduleNodeList != null && moduleNodeList.Count > 0)
                                    {
                                        for (var i = 0; i < moduleNodeList.Count; i++)
                                        {
                                            var moduleNode = moduleNodeList[i];
                                            var actualModuleName = XmlUtilities.GetValue(moduleNode, "Name", string.Empty);
                                            if (string.Compare(actualModuleName, moduleName, StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                moduleRxPdoName = XmlUtilities.GetValue(moduleNode, "RxPdoName", string.Empty);
                                                moduleTxPdoName = XmlUtilities.GetValue(moduleNode, "TxPdoName", string.Empty);
                                                isModuleName = true;
                                            }
                                        }
                                    }

                                    // For a real module, its Rx and Tx PDO names are offered in
                                    // quotes; an empty name is skipped.
                                    if (isModuleName)
                                    {
                                        // module is unique, return RxPdoName and TxPdoName of the module, e.g "*.NEEB812-0003.EL2817."
                                        if (!string.IsNullOrEmpty(moduleRxPdoName))
                                        {
                                            AddItemSorted(retval, 0, retval.Count, $"'{moduleRxPdoName}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                        }
                                        if (!string.IsNullOrEmpty(moduleTxPdoName))
                                        {
                                            AddItemSorted(retval, 0, retval.Count, $"'{moduleTxPdoName}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                        }
                                    }
                                    else
                                    {
                                        // moduleName is treated as node name, e.g "*.NEEB812-0003.'Eingänge'."
                                        var nameToFind = false;

                                        for (var i = 0; i < deviceNode.ChildNodes.Count; i++)
                                        {
                                            var childNode = deviceNode.ChildNodes[i];
                                            if (string.Compare(childNode.Name, "RxPdoName", StringComparison.OrdinalIgnoreCase) == 0 || 
                                                string.Compare(childNode.Name, "TxPdoName", StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                nameToFind = string.Compare(moduleName.Trim('\''), childNode.InnerText, StringComparison.OrdinalIgnoreCase) == 0;
                                            }
                                            else if ((string.Compare(childNode.Name, "RxPdo", StringComparison.OrdinalIgnoreCase) == 0 || 
                                                string.Compare(childNode.Name, "TxPdo", StringComparison.OrdinalIgnoreCase) == 0) &&
                                                nameToFind)
                                            {   // then return entry List of the found RxPdoName/TxPdoName node, e.g "*.NEEB812-0003.'Eingänge'.'"
                                                AddItemSorted(retval, 0, retval.Count, $"'{childNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                            }
                                        }
                                    }

                                    // If "xxx.deviceName.'pdonodename'" is not present in the returned entry list, there may be "xxx.deviceName.moduleName.'pdonodename'", 
                                    // where the moduleName is default module.
                                    // If the moduleName is found in commonPdoTree then append its entries, e.g "*.NE504B5-B040.'Eingänge'."
                                    var pdolist = pdoEntryList.GetPdosForDefaultModule(deviceName, moduleName);
                                    if (pdolist.Count > 0)
                                    {
                                        foreach (var defpdo in pdolist)
                                        {
                                            AddItemSorted(retval, 0, retval.Count, $"'{defpdo}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                        }
                                    }
                                }
                                else
                                {
                                    // Search module pdo
                                    var moduleNodeList = deviceNode.SelectNodes("Module");
                                    if (moduleNodeList != null && moduleNodeList.Count > 0)
                                    {
                                        for (var i = 0; i < moduleNodeList.Count; i++)
                                        {
                                            var moduleNode = moduleNodeList[i];
                                            var moduleNodeName = XmlUtilities.GetValue(moduleNode, "Name", string.Empty);
                                            if (string.Compare(moduleNodeName, moduleName, StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                var rxPdoNodeName = XmlUtilities.GetValue(moduleNode, "RxPdoName", string.Empty);
                                                var txPdoNodeName = XmlUtilities.GetValue(moduleNode, "TxPdoName", string.Empty);
                                                // The PDO part is compared with its quotes trimmed.
                                                // Rx and Tx are checked separately, so a module
                                                // whose Rx and Tx names are equal lists both entry
                                                // sets.
                                                var txRxPdoName = pdoEntry.Trim('\'');

                                                if (string.Compare(rxPdoNodeName, txRxPdoName, StringComparison.OrdinalIgnoreCase) == 0)
                                                {
                                                    var rxNodeList = moduleNode.SelectNodes("RxPdo");
                                                    if (rxNodeList != null && rxNodeList.Count > 0)
                                                    {
                                                        for (var j = 0; j < rxNodeList.Count; j++)
                                                        {
                                                            var xmlNode = rxNodeList[j];
                                                            AddItemSorted(retval, 0, retval.Count, $"'{xmlNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                                        }
                                                    }
                                                }
                                                if (string.Compare(txPdoNodeName, txRxPdoName, StringComparison.OrdinalIgnoreCase) == 0)
                                                {
                                                    var txPdoNodeList = moduleNode.SelectNodes("TxPdo");
                                                    if (txPdoNodeList != null && txPdoNodeList.Count > 0)
                                                    {
                                                        for (var j = 0; j < txPdoNodeList.Count; j++)
                                                        {
                                                            var xmlNode = txPdoNodeList[j];
                                                            AddItemSorted(retval, 0, retval.Count, $"'{xmlNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Search default module pdo
                                    var entryList = pdoEntryList.GetEntriesForDefaultModule(deviceName, moduleName, pdoEntry);
                                    if (entryList.Count > 0)
                                    {
                                        foreach (var defpdoEntry in entryList)
                                        {
                                            AddItemSorted(retval, 0, retval.Count, $"'{defpdoEntry}'", Get("Resources/IntelliVariable.png"), string.Empty, null, null, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception excp)
                {
                    Console.WriteLine(excp);
                }
                finally
                {
                    File.Delete(pdoXmlFile);
                }
            }
            return retval;
        }

        /// <summary>
        /// Replaces the contents of pdoEntryList with the records of a CSV file that has a header
        /// row. The column order is fixed: Protocol, IOType, Node, Device, PDO, Entry, DeviceID,
        /// DataType, ObjIndex, SubIndex. A missing file leaves the list empty.
        /// </summary>
        public static void ReadPdoList(string strPdoFile, PdoEntryList pdoEntryList)
        {
            pdoEntryList.PdoList.Clear();

            if (File.Exists(strPdoFile))
            {
                try
                {
                    // The second argument tells the reader the first row holds headers, so that
                    // row never becomes a record.
                    using (var csvReader = new LumenWorks.Framework.IO.Csv.CsvReader(new StreamReader(strPdoFile), true))
                    {
                        int fieldCount = csvReader.FieldCount;
                        csvReader.GetFieldHeaders();

                        while (csvReader.ReadNextRecord())
                        {
                            PdoEntryEniEngine pdoEntry = new PdoEntryEniEngine();

                            pdoEntry.Protocol = csvReader[0];
                            pdoEntry.IOType   = csvReader[1];
                            pdoEntry.Node     = csvReader[2];
                            pdoEntry.Device   = csvReader[3];
                            pdoEntry.PDO      = csvReader[4];
                            pdoEntry.Entry    = csvReader[5];
                            // DeviceID, ObjIndex and SubIndex go through Convert.ToInt32. A
                            // non-numeric value throws, ends reading through the empty catch, and
                            // keeps the records added before it.
                            pdoEntry.DeviceID = Convert.ToInt32(csvReader[6]);
                            pdoEntry.DataType = csvReader[7];
                            pdoEntry.ObjIndex = Convert.ToInt32(csvReader[8]);
                            pdoEntry.SubIndex = Convert.ToInt32(csvReader[9]);

                            pdoEntryList.PdoList.Add(pdoEntry);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Inserts one item by binary search into the range [nStart, nEnd), assuming data is
        /// ordered by Text using InvariantCultureIgnoreCase. For example, with texts alpha, gamma,
        /// omega and item "Beta": (0,3) gives mid 1, and "Beta" is less than "gamma", so the range
        /// becomes (0,1); mid 0, and "Beta" is greater than "alpha", so it becomes (1,1); the item
        /// is inserted at 1.
        /// </summary>
        private static void AddItemSorted(IList<ICompletionItem> data, int nStart, int nEnd, string strItem, ImageSource imageSource, string strDesc, string strSnippet = null, string strDisplayName = null, bool bUniqueOnly = false)
        {
            // The uniqueness check is exact and case-sensitive and runs once at the top. The
            // recursive calls below omit bUniqueOnly, so the check is not repeated.
            if (bUniqueOnly)
            {
                foreach (var item in data)
                {
                    if (item.Text.Equals(strItem))
                    {
                        return;
                    }
                }
            }

            // Freezing makes the bitmap read-only and usable from other threads. Get creates a new
            // image on each call, so each item's image is frozen on its own.
            if (imageSource != null && imageSource.CanFreeze && !imageSource.IsFrozen)
            {
                imageSource.Freeze();
            }
            // An empty range marks the insertion point. The guard allows index data.Count, which
            // appends the item at the end.
            if (nEnd == nStart)
            {
                if (nStart < 0 || nStart > data.Count)
                {
                    throw new ArgumentException("nStart < 0 || nStart > data.Count");
                }
                data.Insert(nStart, new CompletionItem
                {
                    Text = strItem,
                    Image = imageSource,
                    Description = strDesc,
                    Snippet = strSnippet,
                    DisplayName = strDisplayName
                });
            }
            else
            {
                // nMid always lies in [nStart, nEnd), so it is a valid index while nEnd is at most
                // data.Count.
                var nMid = (nStart + nEnd) / 2;
                if (nMid < 0 || nMid >= data.Count)
                {
                    throw new ArgumentException("nMid < 0 || nMid >= data.Count");
                }
                // When strDisplayName is set, it replaces strItem as the comparison key. It is
                // still compared with the existing items' Text.
                var nComp = string.Compare(strItem, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);
                if (!string.IsNullOrEmpty(strDisplayName))
                {
                    nComp = string.Compare(strDisplayName, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);
                }
                // Equal keys go right, so a new item lands after existing items that compare equal
                // to it.
                if (nComp < 0)
                {
                    AddItemSorted(data, nStart, nMid, strItem, imageSource, strDesc, strSnippet, strDisplayName);
                }
                else
                {
                    AddItemSorted(data, nMid + 1, nEnd, strItem, imageSource, strDesc, strSnippet, strDisplayName);
                }
            }
        }

        /// <summary>
        /// Walks the scope's symbol chain from _pFirst until null or the tail node, using
        /// symbols.FormatSTXSymbol for descriptions. Member functions and subs are skipped. Symbols
        /// without a kind icon are skipped unless they are named this or base.
        /// </summary>
        public static void AddItemFromScope(IList<ICompletionItem> data, Symbols symbols, Scope scope)
        {
            for (var symbol = scope._pFirst; symbol != null && !symbol.IsTail(); symbol = symbol.Next)
            {
                var resStringForIntellisenseKind = GetResStringForIntellisenseKind(symbol);
                if (string.IsNullOrEmpty(resStringForIntellisenseKind))
                {
                    if (string.Compare(symbol.GetName(), "this", StringComparison.OrdinalIgnoreCase) == 0 ||
                        string.Compare(symbol.GetName(), "base", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // this and base are added to KeywordList once per process, on the first
                        // scope that holds either name. Both are then shown with the keyword icon.
                        if (!_bThisBaseInKeywordList)
                        {
                            CompletionItem.KeywordList.Add("this");
                            CompletionItem.KeywordList.Add("base");
                            _bThisBaseInKeywordList = true;
                        }
                        resStringForIntellisenseKind = "Resources/IntelliKeyword.png";
                        var strName = CompletionItem.FormatCaseSensitive(symbol.GetName());
                        AddItemSorted(data, 0, data.Count, strName, Get(resStringForIntellisenseKind), symbols.FormatSTXSymbol(symbol));
                    }
                }
                else if (!symbol.IsMemberFunction() && !symbol.IsMemberSub())
                {
                    AddItemSorted(data, 0, data.Count, symbol.GetName(), Get(resStringForIntellisenseKind), symbols.FormatSTXSymbol(symbol));
                }
            }
        }

        /// <summary>
        /// Maps a symbol class to its icon path: Fb and FnFb share the function icon, and Var and
        /// Dc share the variable icon. When no class matches and the symbol's type is a struct, the
        /// struct icon is used. Otherwise the result is empty, which AddItemFromScope uses to skip
        /// the symbol.
        /// </summary>
        private static string GetResStringForIntellisenseKind(Symbol symbol)
        {
            var strIcon = string.Empty;

            switch (symbol.Class)
            {
                case SymbolClass.Const:
                    strIcon = "Resources/IntelliConstant.png";
                    break;
                case SymbolClass.Enum:
                    strIcon = "Resources/IntelliEnum.png";
                    break;
                case SymbolClass.Type:
                    strIcon = "Resources/IntelliTypedef.png";
                    break;
                case SymbolClass.Function:
                case SymbolClass.Fb:
                    strIcon = "Resources/IntelliFunction.png";
                    break;
                case SymbolClass.FnFb:
                    strIcon = "Resources/IntelliFunction.png";
                    break;
                case SymbolClass.Var:
                case SymbolClass.Dc:
                    strIcon = "Resources/IntelliVariable.png";
                    break;
                case SymbolClass.Property:
                    strIcon = "Resources/IntelliProperty.png";
                    break;
            }

            if (string.IsNullOrEmpty(strIcon) && symbol.Type.IsStruct())
            {
                strIcon = "Resources/IntelliStruct.png";
            }

            return strIcon;
        }

        internal static Uri GetResourceUri(string relativePath)
        {
            // Builds an absolute pack-scheme URI for a resource compiled into this assembly, from
            // the assembly's simple name and the given relative path.
            return new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().GetName().Name + ";component/" + relativePath, UriKind.Absolute);
        }

        internal static ImageSource Get(string relativePath)
        {
            // Returns a new BitmapImage on each call, with no caching. AddItemSorted freezes it
            // when it is added.
            return new BitmapImage(GetResourceUri(relativePath));
        }

        /// <summary>
        /// Returns the first scope whose FindSymbolPointer returns a real symbol, one that is
        /// neither null nor the tail node, for expectedSymbol. Null scopes in the list are passed
        /// over, and null is returned when no scope holds the symbol.
        /// </summary>
        private static Scope GetEnumScopeParent(object expectedSymbol, List<Scope> scopes)
        {
            foreach (var scope in scopes)
            {
                var symbol = scope?.FindSymbolPointer(expectedSymbol);
                if (symbol != null && !symbol.IsTail())
                {
                    return scope;
                }
            }
            return null;
        }
    }
}
