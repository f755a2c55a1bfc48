/*
 * Builds IntelliSense completion lists for a code editor in two cases: free identifier entry
 * through GetInsertIdentifierList, and member entry after a dot through GetDotPressedList. Both
 * call ResolveToken, which runs a Variables resolver over the project symbols and uses
 * GetResolvedToken to fill a TokenProperties with the qualified name, the kind and the struct
 * members of the typed token. Items come from the symbol service, the language definition, a user
 * snippet XML file and a device/module/PDO XML file that the hardware configuration writes to a
 * temporary file. AddItemSorted binary-inserts almost every entry so the list stays ordered
 * case-insensitively; function parameter enum hints are inserted directly at the head instead. The
 * static CompletionItem.KeywordList is filled from the language lists on any call that finds it
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Languages;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Symbols;
using Symbols = Solnolia.Common.VelneNex.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls.Intellisense
{
  /// <summary>
  /// Keeps no symbol data between calls except _bThisBaseInKeywordList, so each list is rebuilt
  /// from the services every time.
  /// </summary>
  public class CompletionList
  {
    /// <summary>
    /// Set once AddItemFromScope has appended "this" and "base" to the shared static keyword list,
    /// so this instance adds them at most once; a different instance starts with the flag cleared.
    /// </summary>
    private bool _bThisBaseInKeywordList;

    /// <summary>Gets list with items</summary>
    /// <param name="strText">Input text.</param>
    /// <param name="projectConfig">project config</param>
    /// <param name="intellisenseSuggestions">show function parameter suggestions</param>
    /// <param name="scopeFunction">function scope in project, use function name</param>
    /// <param name="structuredType">automation type in project, use name</param>
    /// <param name="isPosBehindScopeStart">position behind scope start, e.g. function or automation type</param>
    /// <param name="resolvedVariable">the variable</param>
    /// <returns></returns>
    public List<ICompletionItem> GetInsertIdentifierList(string strText,
                                                         ProjectConfig projectConfig,
                                                         bool intellisenseSuggestions = true,
                                                         string scopeFunction = null,
                                                         string structuredType = null,
                                                         bool isPosBehindScopeStart = false,
                                                         Variable resolvedVariable = null)
    {
      // Every sorted add below passes the whole range 0..Count, so each new item is placed by
      // binary search among all items added so far.
      var completionData = new List<ICompletionItem>();

      // Into completation list we put: all global user symbols, all local var symbols in current scope and all symbols in all parent scopes

      // first get all local var symbols in current scope and all symbols in all parent scopes

      // entire pure CPU symbols, from top to scope down

      var functionScopesToAdd = !string.IsNullOrEmpty(scopeFunction) ? scopeFunction : (!string.IsNullOrEmpty(structuredType) ? structuredType : "");

      // The scope name prefers the function over the structured type and is empty when neither is
      // given. Project symbols stay null unless the symbol service returns a SymbolsContainer; the
      // enum, variable and function branches below read from them.
      Symbols? symbols = null;
      var iSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
      if (iSymbols != null)
      {
        if (iSymbols is SymbolsContainer container)
        {
          symbols = container.Symbols;
        }
      }

      // Only symbols marked for IntelliSense are listed, and the kind tests run in a fixed order:
      // const, enum, macro, type, label, variable, then function/sub/task. A symbol that matches
      // an earlier test is never checked against a later one, and that test alone picks its icon
      // and description.
      foreach (var symbol in ServiceProvider.Get<ISymbolService>().CurrentSymbols)
      {
        if (symbol.IsIntellisense())
        {
          if (symbol.IsConst())
          {
            // Constants show their textual type as description, as labels and plain types do
            // below.
            AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliConstant.png"), symbol.GetTextualVarType());
          }
          else if (symbol.IsEnum())
          {
            // In this branch only enum symbols whose own type is not an enum are listed; symbols
            // whose type is an enum are left out here.
            if (!symbol.Type.IsEnum())
              AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliEnum.png"), symbol.GetTextualVarType());
          }
          else if (symbol.Class == SymbolClass.sClassMacro)
          {
            // Macros from the current symbols use their comment as description instead of a type.
            AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliMacro.png"), symbol.Comment);
          }
          else if (symbol.IsType())
          {
            // The default display name is the bare identifier; for an enum type the loop below
            // qualifies it with its enclosing types.
            var symbolName = symbol.Name.GetIdent();
            if (symbol.Type.IsEnum())
            {
              // Climbs outward through enclosing type scopes and prefixes each type's name, so an
              // enum Mode declared inside type Axis becomes "Axis.Mode". A parent scope named
              // "struct" clears the name and ends the climb, and the plain symbol name is then
              // used further down. The climb also ends at the first parent that is missing or is
              // not a type.
              var loop = true;
              object workSymbol = symbol;
              while (loop)
              {
                var parentScope = GetEnumScopeParent(workSymbol, symbols.GetScopes());
                if (parentScope != null && parentScope.IsType())
                {
                  if (string.Compare(parentScope._strName.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) != 0)
                  {
                    symbolName = parentScope._strName.GetIdent() + "." + symbolName;
                    workSymbol = parentScope;
                  }
                  else
                  {
                    symbolName = "";
                    loop = false;
                  }
                }
                else
                {
                  loop = false;
                }
              }
            }
            else if (symbol.Type.IsObject())
            {
              // For an object type, each field of enum type adds "Object.field" and then one entry
              // per enum member, "Object.field.member". For example, field mode of enum type with
              // members Off and On on object Axis adds "Axis.mode", "Axis.mode.Off" and
              // "Axis.mode.On", all with the typedef icon.
              if (symbol.Type.Fields != null)
              {
                for (var cur = symbol.Type.Fields._pFirst; !cur.IsTail(); cur = cur.Next)
                {
                  if (cur.Type.IsEnum())
                  {
                    AddItemSorted(completionData, 0, completionData.Count, $"{symbol.Name.GetIdent()}.{cur.Name.GetIdent()}", Get("Resources/IntelliTypedef.png"), cur.Type.Name.GetIdent());
                    for (var child = cur.Type.Fields._pFirst; !child.IsTail(); child = child.Next)
                    {
                      AddItemSorted(completionData, 0, completionData.Count, $"{symbol.Name.GetIdent()}.{cur.Name.GetIdent()}.{child.Name.GetIdent()}", Get("Resources/IntelliTypedef.png"), child.Type.Name.GetIdent());
                    }
                  }
                }
              }
            }

            // ignore string types, they appear twice
            var bFundamentalType = false;
            // A type symbol whose name matches a fundamental type of the language, compared
            // case-insensitively, is skipped here. The fundamental type loop further down lists
            // those names with the "predefined type" description, so each appears once.
            var languageProvider = LanguageManager.LanguageInfo(Language.REAL_TIME_STX);
            foreach (var fundamentalType in languageProvider.FundamentalTypes)
            {
              if (string.Compare(fundamentalType, symbol.GetName(), StringComparison.OrdinalIgnoreCase) == 0)
              {
                bFundamentalType = true;
                break;
              }
            }

            if (!bFundamentalType)
            {
              // only include base type name, i.e. omit "struct"
              if (!string.IsNullOrEmpty(symbolName))
              {
                AddItemSorted(completionData, 0, completionData.Count, symbolName, Get("Resources/IntelliTypedef.png"), symbol.GetTextualVarType());
              }
              else
              {
                AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliTypedef.png"), symbol.GetTextualVarType());
              }
            }
          }
          else if (symbol.IsLabel())
          {
            // Labels are listed by name with their textual type.
            AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliLabel.png"), symbol.GetTextualVarType());
          }
          else if (symbol.IsVariable())
          {
            if (!symbol.IsParam() && !symbol.IsLocal() && !symbol.IsField())
            {
              // Only global variables are listed here; parameters, locals and fields are added
              // later by the scope walk. A resident variable's address is mapped to a register
              // number that is passed to GetTextualVarType, and every other variable passes 0.
              var textualVarType = symbol.GetTextualVarType(symbol.IsResident() ? symbols.RegisterFromResident((uint)symbol.Addr) : 0);
              AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliVariable.png"), textualVarType);
            }
          }
          else if (symbol.IsFunction() || symbol.IsSub() || symbol.IsTask())
          {
            // search through all functions that are defined in symbols
            // keep in mind that functions with overloads are split into separated symbols
            // g_configA is the topmost symbol containing the overload symbol g_configB and so on
            // functions of type tInterfaceObject are not properly read as such, they appear like
            // unscoped types which are evaluated as functions

            // for the intellisense it is important to check whether the parent is an object or not
            // this usually occurs when using "this.<function_name>"

            Solnolia.Common.VelneNex.Type parent = null;
            // When the scope name has the form "Type.Method", the part before the first dot is
            // looked up as a type. A scope without a dot leaves parent null.
            var parentType = functionScopesToAdd.IndexOf(".", StringComparison.Ordinal);
            if (parentType > -1)
            {
              var potentialTypeName = functionScopesToAdd.Substring(0, parentType);
              parent = symbols.FindType(potentialTypeName);
            }
            var functionAdded = false;
            // Inside an object scope the function is listed in three cases: the object type has a
            // field of that name, a base type up the chain has a defined field of that name, or
            // the symbol's scope sits directly under the universe scope.
            if (parent != null)
            {
              if (parent.FindField(symbol.GetName()) == null)
              {
                // Walks base types upward until one whose symbol type is void; the first base
                // field with a defined class ends the search.
                for (var baseType = parent.BaseType; baseType.SymbolType != SymbolType.sSymbolTypeVoid; baseType = baseType.BaseType)
                {
                  var baseField = baseType.FindField(symbol.GetName());
                  if (baseField != null && baseField.Class != SymbolClass.sClassUndefined)
                  {
                    functionAdded = true;
                    break;
                  }
                }

                // methods that are not defined within an object but within a cpu are added constantly
                if (symbol.Scope?._pParent != null && symbol.Scope._pParent.IsUniverse())
                  functionAdded = true;
              }
              else
              {
                functionAdded = true;
              }
            }
            // don't add if it's a function or sub or task inside an object and not called via object name itself like "Object.Method()"
            else if (symbol.Parent == null || symbol.Parent.SymbolType != SymbolType.sSymbolTypeObject)
            {
              // With no object scope, any function, sub or task whose parent is not of object
              // symbol type is listed.
              functionAdded = true;
            }

            if (functionAdded)
            {
              // An overloaded function gets one entry for each overload other than the symbol
              // itself, named "name (overload n)" with n counting from 1. For example, Overloads
              // holding Move and two other Move symbols yields "Move (overload 1)" and "Move
              // (overload 2)", followed by the plain entry.
              if (symbol.IsFunction() && symbol.Overloads.Count > 0)
              {
                var index = 0;
                foreach (var overload in symbol.Overloads)
                {
                  if (overload != symbol)
                  {
                    index++;
                    var overloadName = string.Format($"{overload.GetName()} (overload {index})");
                    // The description of an overload of an object member is the object name, a
                    // dot, then the overload's parameter info.
                    if (symbol.Parent != null && symbol.Parent.IsObject())
                    {
                      var desc = symbol.Parent.GetName() + "." + overload.GetParamInfo();
                      AddItemSorted(completionData, 0, completionData.Count, overloadName, Get("Resources/IntelliFunction.png"), desc);
                    }
                    else
                    {
                      AddItemSorted(completionData, 0, completionData.Count, overloadName, Get("Resources/IntelliFunction.png"), overload.GetParamInfo());
                    }
                  }
                }

                // The main entry of an object member has Text "Object.name" but passes the bare
                // name as display name, so AddItemSorted orders it by "name" and not by the object
                // prefix.
                if (symbol.Parent != null && symbol.Parent.IsObject())
                {
                  var desc = symbol.Parent.GetName() + "." + symbol.GetName();
                  var descWithParams = symbol.Parent.GetName() + "." + symbol.GetParamInfo();
                  AddItemSorted(completionData, 0, completionData.Count, desc, Get("Resources/IntelliFunction.png"), descWithParams, null, symbol.GetName());
                }
                else
                {
                  AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliFunction.png"), symbol.GetParamInfo());
                }
              }
              else
              {
                AddItemSorted(completionData, 0, completionData.Count, symbol.GetName(), Get("Resources/IntelliFunction.png"), symbol.GetParamInfo());
              }
            }
          }
        }
      }

      // Built-in functions arrive as "name|description". A line that does not split into exactly
      // two parts, such as "abs" or "a|b|c", is skipped; snippets and constants below follow the
      // same rule.
      foreach (var line in LanguageManager.LanguageInfo(Language.REAL_TIME_STX).Functions)
      {
        var split = line.Split('|');

        if (split.Length == 2)
        {
          AddItemSorted(completionData, 0, completionData.Count, split[0], Get("Resources/IntelliFunction.png"), split[1]);
        }
      }

      // Add all keywords of the language
      var firstAdded = CompletionItem.KeywordList.Count == 0;
      // firstAdded is decided once, before the keyword loop. So on a call that starts with an
      // empty shared list, keywords, directives, bool operators, numeric operators and fundamental
      // types all go into it in lower case, and later calls add none of them.
      var languageProviderChild = LanguageManager.LanguageInfo(Language.REAL_TIME_STX);
      foreach (var item in languageProviderChild.Keywords)
      {
        if (firstAdded)
        {
          // convert to lower only for comparison of input beginning on intellisense trigger
          // but content of intellisense is hidden (not case sensitive, all items starting with "new" are shown no matter of "New" or "new")
          var itemLower = item.ToLower();
          CompletionItem.KeywordList.Add(itemLower);
        }

        var itemNormalized = CompletionItem.FormatCaseSensitive(item);
        AddItemSorted(completionData, 0, completionData.Count, itemNormalized, Get("Resources/IntelliKeyword.png"), "keyword");
      }

      // Add all snippets of the language
      foreach (var snippet in LanguageManager.LanguageInfo(Language.REAL_TIME_STX).Snippets)
      {
        // A language snippet uses the part after the bar both as description and as the snippet
        // text that is inserted when the item is chosen.
        var split = snippet.Split('|');

        if (split.Length == 2)
        {
          var snippetNormalized = CompletionItem.FormatCaseSensitive(split[0]);
          AddItemSorted(completionData, 0, completionData.Count, snippetNormalized, Get("Resources/IntelliKeyword.png"), split[1], split[1]);
        }
      }

      // Add all user snippets
      try
      {
        // User snippets are read from WSUserSnippets.xml in a folder named after the application
        // under the common application data folder. Any exception in this block, including a
        // missing file, ends this step and keeps the items already added.
        var xmlUserSnippetDoc = new XmlDocument();
        xmlUserSnippetDoc.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                          ApplicationInfo.ApplicationName + "\\WSUserSnippets.xml"));

        if (xmlUserSnippetDoc.DocumentElement != null)
        {
          // Intellisense and InsertBlock values are paired by position, so the n-th trigger text
          // inserts the n-th block; the blocks are materialized as a list for indexing.
          var userSnippetsIntellisense = XmlUtilities.GetValues<string>(xmlUserSnippetDoc, "WSSnippets/WSSnippet/Intellisense");
          var userSnippetsInsertBlock = XmlUtilities.GetValues<string>(xmlUserSnippetDoc, "WSSnippets/WSSnippet/InsertBlock").ToList();
          var cnt = 0;
          foreach (var snippet in userSnippetsIntellisense)
          {
            var snippetNormalized = CompletionItem.FormatCaseSensitive(snippet);
            AddItemSorted(completionData, 0, completionData.Count, snippetNormalized, Get("Resources/IntelliKeyword.png"), userSnippetsInsertBlock[cnt], userSnippetsInsertBlock[cnt]);
            cnt++;
          }
        }
      }
      catch (Exception)
      {
      }

      // Add all directives of the language
      foreach (var directive in LanguageManager.LanguageInfo(Language.REAL_TIME_STX).Directives)
      {
        // Directives follow the keyword pattern: they are lowercased into the shared list only
        // when firstAdded is true and are always listed with a kind word as description. The bool
        // operator, numeric operator and fundamental type loops below do the same with their own
        // kind words.
        if (firstAdded)
        {
          var itemLower = directive.ToLower();
          CompletionItem.KeywordList.Add(itemLower);
        }

        var directiveNormalized = CompletionItem.FormatCaseSensitive(directive);
        AddItemSorted(completionData, 0, completionData.Count, directiveNormalized, Get("Resources/IntelliKeyword.png"), "directive");
      }

      // Add all bool operators of the language
      foreach (var boolOperator in LanguageManager.LanguageInfo(Language.REAL_TIME_STX).BoolOperators)
      {
        if (firstAdded)
        {
          var itemLower = boolOperator.ToLower();
          CompletionItem.KeywordList.Add(itemLower);
        }

        var boolOperatorNormalized = CompletionItem.FormatCaseSensitive(boolOperator);
        AddItemSorted(completionData, 0, completionData.Count, boolOperatorNormalized, Get("Resources/IntelliKeyword.png"), "boolean operator");
      }

      // Add all numOperator operators of the language
      foreach (var numOperator in LanguageManager.LanguageInfo(Language.REAL_TIME_STX).NumericOperators)
      {
        if (firstAdded)
        {
          var itemLower = numOperator.ToLower();
          CompletionItem.KeywordList.Add(itemLower);
        }

        var numOperatorNormalized = CompletionItem.FormatCaseSensitive(numOperator);
        AddItemSorted(completionData, 0, completionData.Count, numOperatorNormalized, Get("Resources/IntelliKeyword.png"), "numeric operator");
      }

      // Add all types of the language
      foreach (var type in LanguageManager.LanguageInfo(Language.REAL_TIME_STX).FundamentalTypes)
      {
        if (firstAdded)
        {
          var itemLower = type.ToLower();
          CompletionItem.KeywordList.Add(itemLower);
        }

        var typeNormalized = CompletionItem.FormatCaseSensitive(type);
        // Fundamental types use the typedef icon; these are the entries that the type branch of
        // the symbol loop avoided listing twice.
        AddItemSorted(completionData, 0, completionData.Count, typeNormalized, Get("Resources/IntelliTypedef.png"), "predefined type");
      }

      // add constant
      foreach (var constant in LanguageManager.LanguageInfo(Language.REAL_TIME_STX).Constants)
      {
        var split = constant.Split('|');

        if (split.Length == 2)
        {
          AddItemSorted(completionData, 0, completionData.Count, split[0], Get("Resources/IntelliConstant.png"), split[1]);
        }
      }

      // add macro
      var builtInMacros = LanguageManager.LanguageInfo(Language.REAL_TIME_STX).BuiltInMacros;
      var defaultDescription = "macro";
      foreach (var macro in builtInMacros)
      {
        // Only the first bar splits a built-in macro, so "NAME|a|b" gets the description "a|b". An
        // entry without a bar uses the whole text as its name and "macro" as its description.
        var macroNameLength = macro.IndexOf('|');
        string desc;
        string macroName;
        if (macroNameLength > -1)
        {
          macroName = macro.Substring(0, macroNameLength);
          desc = macro.Substring(macroNameLength + 1);
        }
        else
        {
          macroName = macro;
          desc = defaultDescription;
        }

        AddItemSorted(completionData, 0, completionData.Count, macroName, Get("Resources/IntelliMacro.png"), desc);
      }

      // Project macros are listed by their full name. The loop is skipped for a project without
      // symbols.
      if (symbols != null)
      foreach (var symbol in symbols.GetSymbols())
      {
        // The description repeats the name before the comment; macro M with comment "limit" shows
        // "M limit".
        if (symbol.Class == SymbolClass.sClassMacro)
        {
          var name = symbol.Name.ToString();
          AddItemSorted(completionData, 0, completionData.Count, name, Get("Resources/IntelliMacro.png"), name + " " + symbol.Comment);
        }
      }

      //
      // Find the current token to show its local symbols first
      //
      var bToken = ResolveToken(strText, projectConfig, scopeFunction, structuredType, isPosBehindScopeStart, out TokenProperties tokenProperties, out Variable stxVariable);
      if (resolvedVariable != null)
      {
        resolvedVariable = stxVariable;
      }

      // Only a local scope set by ResolveToken contributes here. Its own symbols come first, then
      // those of each enclosing scope, walking outward up to but not including the universe scope.
      if (tokenProperties.Scope != null)
      {
        if (tokenProperties.Scope.IsLocal())
        {
          AddItemFromScope(completionData, symbols, tokenProperties.Scope);

          // next, go down the tree and add variables from parent scope as well
          for (var scope = tokenProperties.Scope._pParent; scope != null; scope = scope._pParent)
          {
            if (scope.IsUniverse())
              break;
            AddItemFromScope(completionData, symbols, scope);
          }
        }
      }

      // Parameter enum hints need a token that ResolveToken accepted and a non-empty resolved
      // name; GetResolvedToken returns empty for numeric tokens, so numbers never produce hints.
      // The non-short-circuit & evaluates both operands.
      if (!string.IsNullOrEmpty(tokenProperties.ResolvedToken) & bToken)
      {
        if (intellisenseSuggestions)
        {
          // function parameter hints, but just for enums so far
          if (!string.IsNullOrEmpty(tokenProperties.FunctionParameterEnumDesc))
          {
            // function parameter enum values are updated if provided, otherwise the original function parameter enum list is displayed
            var funcParamDescUpdated = tokenProperties.FunctionParameterEnumDesc;

            // Takes the text between the first "(" and the first ")" of the description, splits it
            // at commas and keeps each part up to its first space. With enum name Mode and
            // description "(Off, Slow 1, Fast)" the head of the list becomes Mode, Mode.Off,
            // Mode.Slow, Mode.Fast at indexes 0 to 3. A description missing either bracket adds
            // nothing.
            var indexOpen = tokenProperties.FunctionParameterEnumDesc.IndexOf("(", StringComparison.Ordinal);
            var indexClose = tokenProperties.FunctionParameterEnumDesc.IndexOf(")", StringComparison.Ordinal);
            if (indexOpen > -1 && indexClose > -1)
            {
              funcParamDescUpdated = funcParamDescUpdated.Substring(indexOpen + 1, indexClose - indexOpen - 1);
              // These entries are inserted by index and not sorted, so they stay at the top ahead
              // of the alphabetical items.
              completionData.Insert(0, new CompletionItem()
              {
                Text = tokenProperties.FunctionParameterEnumName,
                Image = Get("Resources/IntelliTypedef.png"),
                Description = Resources.IntellisenseCommentFunctionParameter
              });

              var cnt = 1;
              foreach (var part in funcParamDescUpdated.Split(','))
              {
                var partTrimmed = part.Trim();
                var indexEmpty = partTrimmed.IndexOf(" ", StringComparison.Ordinal);
                if (indexEmpty > -1)
                  partTrimmed = partTrimmed.Substring(0, indexEmpty);
                completionData.Insert(cnt, new CompletionItem()
                {
                  Text = $"{tokenProperties.FunctionParameterEnumName}.{partTrimmed}",
                  Image = Get("Resources/IntelliEnum.png"),
                  Description = Resources.IntellisenseCommentFunctionParameter
                });
                cnt++;
              }
            }
          }
        }
      }

      //
      // Project variables
      //

      var strTempFile = Path.GetTempFileName();
      // The project hardware is exported as XML to a new temporary file, loaded and browsed. The
      // finally block deletes the file whatever happens, and any exception is written to the
      // console while the items added so far are kept.
      var nDevices = 0;
      var nModules = 0;
      try
      {
        var info = ServiceProvider.Get<IProjectService>().ProjectContext(projectConfig);
        if (info != null)
        {
          // Per the inline note, the value 1 requests all PDOs; the device and module counts come
          // back through the ref arguments.
          info.HardwareConfig.WriteDeviceModulePDOXml(strTempFile, 1 /*all PDOs*/, ref nDevices, ref nModules);
          var projectXmlDoc = new XmlDocument();
          projectXmlDoc.Load(strTempFile);

          foreach (XmlNode deviceNode in projectXmlDoc.SelectNodes("//DeviceModulePDOData/Device"))
          {
            // The PDO name variables are declared per device and are not reset per module, so a
            // module without its own RxPdoName or TxPdoName element reuses the last value seen on
            // the device or on an earlier module.
            string strRxPdoVarName = string.Empty;
            var strRxPdo = string.Empty;
            var strTxPdoVarName = string.Empty;
            var strTxPdo = string.Empty;
            var strDeviceName = XmlUtilities.GetValue(deviceNode, "Name", string.Empty);
            // Each device first adds its bare name with an empty description.
            AddItemSorted(completionData, 0, completionData.Count, strDeviceName, Get("Resources/IntelliVariable.png"), string.Empty);
            foreach (XmlNode deviceChildNode in deviceNode.ChildNodes)
            {
              if (deviceChildNode.Name == "RxPdoName")
              {
                // Child order matters: each RxPdo or TxPdo takes the name from the last matching
                // *PdoName element before it. Children RxPdoName "Inputs" then RxPdo "Status" on
                // device Drive1 give "Drive1.'Inputs'.'Status'".
                strRxPdoVarName = deviceChildNode.InnerText;
              }
              else if (deviceChildNode.Name == "TxPdoName")
              {
                strTxPdoVarName = deviceChildNode.InnerText;
              }
              else if (deviceChildNode.Name == "RxPdo")
              {
                strRxPdo = deviceChildNode.InnerText;
                var displayText = $"{strDeviceName}.'{strRxPdoVarName}'.'{strRxPdo}'";
                AddItemSorted(completionData, 0, completionData.Count, displayText, Get("Resources/IntelliVariable.png"), string.Empty);
              }
              else if (deviceChildNode.Name == "TxPdo")
              {
                strTxPdo = deviceChildNode.InnerText;
                var displayText = $"{strDeviceName}.'{strTxPdoVarName}'.'{strTxPdo}'";
                AddItemSorted(completionData, 0, completionData.Count, displayText, Get("Resources/IntelliVariable.png"), string.Empty);
              }
            }

            // Module PDOs add four-part paths, "Device.Module.'PdoName'.'Pdo'", named by the same
            // order-dependent rule.
            foreach (XmlNode moduleNode in deviceNode.SelectNodes("Module"))
            {
              var strModuleName = XmlUtilities.GetValue(moduleNode, "Name", string.Empty);
              foreach (XmlNode moduleChildNode in moduleNode.ChildNodes)
              {
                if (moduleChildNode.Name == "RxPdoName")
                {
                  strRxPdoVarName = moduleChildNode.InnerText;
                }
                else if (moduleChildNode.Name == "TxPdoName")
                {
                  strTxPdoVarName = moduleChildNode.InnerText;
                }
                else if (moduleChildNode.Name == "RxPdo")
                {
                  strRxPdo = moduleChildNode.InnerText;
                  var displayText = $"{strDeviceName}.{strModuleName}.'{strRxPdoVarName}'.'{strRxPdo}'";
                  AddItemSorted(completionData, 0, completionData.Count, displayText, Get("Resources/IntelliVariable.png"), string.Empty);
                }
                else if (moduleChildNode.Name == "TxPdo")
                {
                  strTxPdo = moduleChildNode.InnerText;
                  var displayText = $"{strDeviceName}.{strModuleName}.'{strTxPdoVarName}'.'{strTxPdo}'";
                  AddItemSorted(completionData, 0, completionData.Count, displayText, Get("Resources/IntelliVariable.png"), string.Empty);
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e);
      }
      finally
      {
        // Path.GetTempFileName has already created the file, so it is deleted even when loading
        // fails.
        File.Delete(strTempFile);
      }

      return completionData;
    }

    /// <summary>
    /// Gets list with items to complete after a dot has been pressed.
    /// </summary>
    /// <param name="tokenToDot"></param>
    /// <param name="projectConfig"></param>
    /// <param name="lastPrimitiveVarName"></param>
    /// <param name="scopeFunction">scope function within projects</param>
    /// <param name="structuredType">automation type within projects</param>
    /// <param name="bAllowAbstract"></param>
    /// <param name="resolvedVariable"></param>
    /// <returns></returns>
    public List<ICompletionItem> GetDotPressedList(string tokenToDot,
                                                   ProjectConfig projectConfig,
                                                   out string lastPrimitiveVarName,
                                                   string scopeFunction,
                                                   string structuredType,
                                                   bool bAllowAbstract,
                                                   Variable resolvedVariable = null)
    {
      // lastPrimitiveVarName stays empty unless the token resolves and has member fields.
      lastPrimitiveVarName = string.Empty;
      var completionData = new List<ICompletionItem>();
      var abstractHasMethods = new HashSet<string>();
      // A token that resolves to a symbol lists its members; otherwise the text is treated as a
      // hardware path. A token that resolves but has no fields returns an empty list and does not
      // try the hardware path.
      var bToken = ResolveToken(tokenToDot, projectConfig, scopeFunction, structuredType, false, out TokenProperties tokenProperties, out Variable stxVariable);
      if (resolvedVariable != null)
      {
        resolvedVariable = stxVariable;
      }

      if (!string.IsNullOrEmpty(tokenProperties.ResolvedToken) & bToken)
      {
        // Fields was filled by GetResolvedToken through GetStructElements. ResolveToken cleared it
        // for an array token not ending in "]", which leads to an empty list here.
        if (tokenProperties.Fields.Any())
        {
          lastPrimitiveVarName = tokenProperties.PrimitiveName;
          Symbols? symbols = null;
          // The project symbols are fetched again; if the service returns something other than a
          // SymbolsContainer, no members are added.
          var iSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
          if (iSymbols != null)
          {
            if (iSymbols is SymbolsContainer container)
            {
              symbols = container.Symbols;
            }
          }

          if (symbols != null)
          {
            // Holds every overload already listed, so the plain-member branch below skips a symbol
            // that also appears in Fields.
            var functionOverloadSymbols = new HashSet<Symbol>();
            foreach (var pointer in tokenProperties.Fields)
            {
              // used for symbol explorer images
              var resourceName = GetResStringForIntellisenseKind(pointer);

              if (pointer.IsFunction() && pointer.Overloads.Count > 0)
              {
                var index = 0;
                foreach (var overload in pointer.Overloads)
                {
                  if (overload != pointer)
                  {
                    functionOverloadSymbols.Add(overload);
                    index++;
                    // Overload entries are named and described as in GetInsertIdentifierList:
                    // "name (overload n)", with the object name before the parameter info for
                    // object members.
                    var displayName = string.Format($"{overload.GetName()} (overload {index})");
                    if (pointer.Parent != null && pointer.Parent.IsObject())
                    {
                      var desc = pointer.Parent.GetName() + "." + overload.GetParamInfo();
                      AddItemSorted(completionData, 0, completionData.Count, displayName, Get("Resources/IntelliFunction.png"), desc);
                    }
                    else
                    {
                      var desc = overload.GetParamInfo();
                      AddItemSorted(completionData, 0, completionData.Count, displayName, Get("Resources/IntelliFunction.png"), desc);
                    }
                  }
                }

                // With bAllowAbstract false, abstract members are dropped. Otherwise names of
                // non-abstract members are recorded, and an abstract member is skipped only when a
                // non-abstract one of the same name came earlier in Fields. An abstract member
                // listed before its implementation is still added, and both then appear.
                if (bAllowAbstract || !pointer.IsAbstract())
                {
                  var addToList = true;
                  // add to internal abstract methods list if not abstract, otherwise check...
                  if (!pointer.IsAbstract())
                  {
                    abstractHasMethods.Add(pointer.GetName());
                  }
                  else
                  {
                    // ... if it is previously "filled" with a non-abstract method
                    if (abstractHasMethods.Contains(pointer.GetName()))
                    {
                      addToList = false;
                    }
                  }

                  if (pointer.Parent != null && pointer.Parent.IsObject())
                  {
                    // Object members pass their bare name as display name so they sort by name;
                    // the description carries the object prefix.
                    var desc = pointer.Parent.GetName() + "." + pointer.GetParamInfo();
                    if (addToList)
                      AddItemSorted(completionData, 0, completionData.Count, pointer.GetName(), Get(resourceName), desc, null, pointer.GetName());
                  }
                  else
                  {
                    if (addToList)
                      AddItemSorted(completionData, 0, completionData.Count, pointer.GetName(), Get(resourceName), symbols.FormatSTXSymbol(pointer));
                  }
                }
              }
              else
              {
                if (bAllowAbstract || !pointer.IsAbstract())
                {
                  var addToList = true;
                  // add to internal abstract methods list if not abstract, otherwise check...
                  if (!pointer.IsAbstract())
                  {
                    abstractHasMethods.Add(pointer.GetName());
                  }
                  else
                  {
                    // ... if it is previously "filled" with a non-abstract method
                    if (abstractHasMethods.Contains(pointer.GetName()))
                    {
                      addToList = false;
                    }
                  }

                  // TryGetValue serves as a membership test on the overload set; the & operator
                  // evaluates both conditions.
                  if (!functionOverloadSymbols.TryGetValue(pointer, out var _) & addToList)
                    AddItemSorted(completionData, 0, completionData.Count, pointer.GetName(), Get(resourceName), symbols.FormatSTXSymbol(pointer));
                }
              }
            }
          }
        }
      }
      else
      {
        // Unresolved text is matched against the hardware tree written to a temporary file, in
        // three cases by how many unquoted dots it holds. As in the insert list, the file is
        // deleted in finally and exceptions only reach the console.
        var strTempFile = Path.GetTempFileName();
        try
        {
          var info = ServiceProvider.Get<IProjectService>().ProjectContext(projectConfig);
          if (info != null)
          {
            // options for function:
            // 1) the modules directly without the device index
            // 2) the device names through iterating the device node
            // 3) the modules through iterating the device node

            // get the device, module and pdo names
            var strDeviceName = string.Empty;
            var strModuleName = string.Empty;
            var strPdoName = string.Empty;
            var dotMatchCnt = 0;
            var indexesMatch = new List<int>();
            // Dots inside single quotes are ignored by counting the quotes seen so far; a dot
            // counts only after an even number of them. "Drive1.Mod2.'Inputs'" gives device
            // Drive1, module Mod2 and PDO name "'Inputs'", while in "Drive1.'a.b'" the inner dot
            // is skipped and the module part is "'a.b'". Three or more counted dots leave all
            // three names empty.
            for (var i = 0; i < tokenToDot.Length; i++)
            {
              var c = tokenToDot[i];
              if (c == '\'')
              {
                dotMatchCnt++;
              }

              if (c == '.' && dotMatchCnt % 2 == 0)
              {
                indexesMatch.Add(i);
              }
            }

            if (indexesMatch.Count == 0)
            {
              strDeviceName = tokenToDot;
            }
            else if (indexesMatch.Count == 1)
            {
              strDeviceName = tokenToDot.Substring(0, indexesMatch[0]);
              strModuleName = tokenToDot.Substring(indexesMatch[0] + 1);
            }
            else if (indexesMatch.Count == 2)
            {
              strDeviceName = tokenToDot.Substring(0, indexesMatch[0]);
              strModuleName = tokenToDot.Substring(indexesMatch[0] + 1, indexesMatch[1] - indexesMatch[0] - 1);
              strPdoName = tokenToDot.Substring(indexesMatch[1] + 1);
            }

            var nDevices = 0;
            var nModules = 0;
            info.HardwareConfig.WriteDeviceModulePDOXml(strTempFile, 1 /*all PDOs*/, ref nDevices, ref nModules);

            var projectXmlDoc = new XmlDocument();
            projectXmlDoc.Load(strTempFile);

            foreach (XmlNode node in projectXmlDoc.SelectNodes("//DeviceModulePDOData/Device"))
            {
              var strCurrentDeviceName = XmlUtilities.GetValue(node, "Name", string.Empty);
              var nlRxBasedVarName = node.SelectNodes("RxPdoName");
              var nlTxBasedVarName = node.SelectNodes("TxPdoName");

              // Device names match case-insensitively. With no module part, the device's RxPdoName
              // and TxPdoName values, quoted, and its module names are offered.
              if (string.Compare(strCurrentDeviceName, strDeviceName, StringComparison.OrdinalIgnoreCase) == 0)
              {
                // show direct child as list
                if (string.IsNullOrEmpty(strModuleName))
                {
                  if (nlRxBasedVarName != null)
                  {
                    if (nlRxBasedVarName.Count > 0)
                    {
                      for (var cnt = 0; cnt < nlRxBasedVarName.Count; cnt++)
                      {
                        var pdoNode = nlRxBasedVarName[cnt];
                        AddItemSorted(completionData, 0, completionData.Count, $"'{pdoNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty);
                      }
                    }
                  }

                  if (nlTxBasedVarName != null)
                  {
                    if (nlTxBasedVarName.Count > 0)
                    {
                      for (var cnt = 0; cnt < nlTxBasedVarName.Count; cnt++)
                      {
                        var pdoNode = nlTxBasedVarName[cnt];
                        AddItemSorted(completionData, 0, completionData.Count, $"'{pdoNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty);
                      }
                    }
                  }

                  var nlModules = node.SelectNodes("Module");
                  if (nlModules != null)
                  {
                    if (nlModules.Count > 0)
                    {
                      for (var cnt = 0; cnt < nlModules.Count; cnt++)
                      {
                        var currModuleNode = nlModules[cnt];
                        var currModuleName = XmlUtilities.GetValue(currModuleNode, "Name", string.Empty);
                        AddItemSorted(completionData, 0, completionData.Count, currModuleName, Get("Resources/IntelliVariable.png"), string.Empty);
                      }
                    }
                  }
                }
                // process submodules
                else if (string.IsNullOrEmpty(strPdoName))
                {
                  // show based var name of module with matching modulename
                  var matchFound = false;
                  // With a module part but no PDO name, a module whose name matches offers its
                  // RxPdoName and TxPdoName values, quoted and skipped when empty. If several
                  // modules share the name, the values of the last one are used.
                  var matchModuleRxBasedVarName = string.Empty;
                  var matchModuleTxBasedVarName = string.Empty;

                  var nlModules = node.SelectNodes("Module");
                  if (nlModules != null)
                  {
                    if (nlModules.Count > 0)
                    {
                      for (var cnt = 0; cnt < nlModules.Count; cnt++)
                      {
                        var moduleNode = nlModules[cnt];
                        var currModuleName = XmlUtilities.GetValue(moduleNode, "Name", string.Empty);
                        if (string.Compare(currModuleName, strModuleName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                          matchModuleRxBasedVarName = XmlUtilities.GetValue(moduleNode, "RxPdoName", string.Empty);
                          matchModuleTxBasedVarName = XmlUtilities.GetValue(moduleNode, "TxPdoName", string.Empty);
                          matchFound = true;
                        }
                      }
                    }
                  }

                  if (matchFound)
                  {
                    if (!string.IsNullOrEmpty(matchModuleRxBasedVarName))
                    {
                      AddItemSorted(completionData, 0, completionData.Count, $"'{matchModuleRxBasedVarName}'", Get("Resources/IntelliVariable.png"), string.Empty);
                    }

                    if (!string.IsNullOrEmpty(matchModuleTxBasedVarName))
                    {
                      AddItemSorted(completionData, 0, completionData.Count, $"'{matchModuleTxBasedVarName}'", Get("Resources/IntelliVariable.png"), string.Empty);
                    }
                  }
                  // maybe Rx/Tx?
                  else
                  {
                    // When no module matches, the module part is tried as a quoted device-level
                    // PDO name. Each RxPdoName or TxPdoName child sets the flag to whether its
                    // text equals the typed part with quotes stripped, and RxPdo or TxPdo children
                    // are listed only while the flag is set.
                    var trailingModuleIdentifier = false;
                    for (var cntChildNode = 0; cntChildNode < node.ChildNodes.Count; cntChildNode++)
                    {
                      var childNode = node.ChildNodes[cntChildNode];
                      if (string.Compare(childNode.Name, "RxPdoName", StringComparison.OrdinalIgnoreCase) == 0 ||
                          string.Compare(childNode.Name, "TxPdoName", StringComparison.OrdinalIgnoreCase) == 0)
                      {
                        // For example, with children RxPdoName "In", RxPdo "a", TxPdoName "Out",
                        // TxPdo "b", typing "Dev.'In'" sets the flag, lists "'a'", then clears it
                        // at "Out", so "'b'" is left out.
                        trailingModuleIdentifier = string.Compare(strModuleName.Trim(new[] { '\'' }),
                                                                  childNode.InnerText, StringComparison.OrdinalIgnoreCase) == 0;
                      }
                      else if ((string.Compare(childNode.Name, "RxPdo", StringComparison.OrdinalIgnoreCase) == 0 ||
                                string.Compare(childNode.Name, "TxPdo", StringComparison.OrdinalIgnoreCase) == 0) &
                               trailingModuleIdentifier)
                      {
                        AddItemSorted(completionData, 0, completionData.Count, $"'{childNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty);
                      }
                    }
                  }
                }
                // submodule trailing name found
                else
                {
                  // With all three parts, a matching module lists its RxPdo entries when its
                  // RxPdoName equals the PDO name with quotes stripped, and its TxPdo entries when
                  // its TxPdoName does; both can apply.
                  var nlModules = node.SelectNodes("Module");
                  if (nlModules != null)
                  {
                    if (nlModules.Count > 0)
                    {
                      for (var cnt = 0; cnt < nlModules.Count; cnt++)
                      {
                        var moduleNode = nlModules[cnt];
                        var currModuleName = XmlUtilities.GetValue(moduleNode, "Name", string.Empty);
                        if (string.Compare(currModuleName, strModuleName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                          var currRxBasedVarName = XmlUtilities.GetValue(moduleNode, "RxPdoName", string.Empty);
                          var currTxBasedVarName = XmlUtilities.GetValue(moduleNode, "TxPdoName", string.Empty);

                          var strCurrentPdoName = strPdoName.Trim(new[] { '\'' });

                          if (string.Compare(currRxBasedVarName, strCurrentPdoName, StringComparison.OrdinalIgnoreCase) == 0)
                          {
                            var nlRxPdo = moduleNode.SelectNodes("RxPdo");
                            if (nlRxPdo != null)
                            {
                              if (nlRxPdo.Count > 0)
                              {
                                for (var cntRx = 0; cntRx < nlRxPdo.Count; cntRx++)
                                {
                                  var pdoNode = nlRxPdo[cntRx];
                                  AddItemSorted(completionData, 0, completionData.Count, $"'{pdoNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty);
                                }
                              }
                            }
                          }

                          if (string.Compare(currTxBasedVarName, strCurrentPdoName, StringComparison.OrdinalIgnoreCase) == 0)
                          {
                            var nlTxPdo = moduleNode.SelectNodes("TxPdo");
                            if (nlTxPdo != null)
                            {
                              if (nlTxPdo.Count > 0)
                              {
                                for (var cntTx = 0; cntTx < nlTxPdo.Count; cntTx++)
                                {
                                  var pdoNode = nlTxPdo[cntTx];
                                  AddItemSorted(completionData, 0, completionData.Count, $"'{pdoNode.InnerText}'", Get("Resources/IntelliVariable.png"), string.Empty);
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        catch (Exception e)
        {
          Console.WriteLine(e);
        }
        finally
        {
          File.Delete(strTempFile);
        }
      }

      return completionData;
    }



    /// <summary>
    /// Resolves a token into pure STX structure.
    /// </summary>
    /// <param name="strToken">String token</param>
    /// <param name="projectConfig">Project config available for symbols generation</param>
    /// <param name="scopeFunction">function scope in project, use function name</param>
    /// <param name="structuredType">automation type in project, use name</param>
    /// <param name="isPosBehindScopeStart">position behind scope start, e.g. function or automation type</param>
    /// <param name="tokenProperties">Out token properties of .Net type</param>
    /// <param name="stxVariable">STX Variable of STX type</param>
    private bool ResolveToken(string strToken,
                              ProjectConfig projectConfig,
                              string scopeFunction,
                              string structuredType,
                              bool isPosBehindScopeStart,
                              out TokenProperties tokenProperties,
                              out Variable stxVariable)
    {
      // The out values start as fresh defaults, so a project without a SymbolsContainer returns an
      // empty TokenProperties, and false unless the token names an axis.
      stxVariable = new Variable();
      tokenProperties = new TokenProperties();

      var bVar = false;

      ISymbols? iSymbols = null;

      iSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
      if (iSymbols is SymbolsContainer container)
      {
        //
        // Handle Project
        //

        var strScopeFunction = !string.IsNullOrEmpty(scopeFunction) ? scopeFunction : (!string.IsNullOrEmpty(structuredType) ? structuredType : "");
        // The resolver is built over the container's symbols; its scope stays unset unless the
        // check below applies.
        var pVars = new Variables(container.Symbols, null);

        if (!string.IsNullOrEmpty(strScopeFunction) || !string.IsNullOrEmpty(strToken))
        {
          var nDotIndex = strScopeFunction.IndexOf(".", StringComparison.Ordinal);
          if (nDotIndex > -1)
          {
            var strScopeType = strScopeFunction.Substring(0, nDotIndex);
            // The token is compared with the scope's type part over that part's length only. With
            // scope "Motor.Run", token "Motor.Speed" leaves the scope unset and token "x" sets it;
            // with a scope without a dot the whole token is compared. isPosBehindScopeStart forces
            // the scope in both cases.
            if (string.Compare(strToken, 0, strScopeType, 0, strScopeType.Length, StringComparison.OrdinalIgnoreCase) != 0 | isPosBehindScopeStart)
            {
              pVars.SetScope(strScopeFunction, 0, 0);
              tokenProperties.Scope = pVars._pScope;
            }
          }
          else if (string.Compare(strToken, strScopeFunction, StringComparison.OrdinalIgnoreCase) != 0 | isPosBehindScopeStart)
          {
            pVars.SetScope(strScopeFunction, 0, 0);
            tokenProperties.Scope = pVars._pScope;
          }
        }

        if (!string.IsNullOrEmpty(strToken))
        {
          // Resolve fills stxVariable; IsTask is copied even when resolution fails.
          bVar = pVars.Resolve(ref stxVariable, strToken);

          tokenProperties.IsTask = stxVariable.IsTask;

          if (bVar)
          {
            // resolved token retrieves full scope
            tokenProperties.ResolvedToken = GetResolvedToken(projectConfig, stxVariable, strToken, strScopeFunction, tokenProperties.Fields);

            // remove last tokens for array type as they will be further completed, otherwise this will end in an almost infinite list of variables
            if (stxVariable.IsArray && !strToken.EndsWith("]"))
            {
              tokenProperties.Fields.Clear();
            }

            // add default to variable name
            tokenProperties.Type = stxVariable._pType.GetName();
            tokenProperties.TextualVarType = stxVariable._textualVarType;

            // function parameter hints, just for enumerations so far
            if (stxVariable.IsFunction)
            {
              tokenProperties.IsFunction = true;
              // index -1, since cursor is already after "("
              string strFunctionParameterEnumName = null;
              // The parameter index comes from the resolver state after Resolve. The enum
              // description and its name feed the parameter hint entries at the head of
              // GetInsertIdentifierList.
              tokenProperties.FunctionParameterEnumDesc = stxVariable.GetFunctionParameterEnumDescAt(pVars.GetFunctionParameterIndex() - 1, out strFunctionParameterEnumName);
              tokenProperties.FunctionParameterEnumName = strFunctionParameterEnumName;
              tokenProperties.FunctionParameters = stxVariable.GetFunctionParameters();
            }
            else if (stxVariable.IsProperty)
            {
              tokenProperties.IsProperty = true;
            }
            else if (stxVariable.IsTask)
            {
              tokenProperties.Type = "task";
            }

            // collect field/method names inside a class
            if (stxVariable.IsPrimitive)
            {
              // PrimitiveName holds the raw token, and GetDotPressedList passes it back as
              // lastPrimitiveVarName.
              tokenProperties.PrimitiveName = strToken;
            }

            tokenProperties.STXVariable = stxVariable;
            if (stxVariable._pField != null)
            {
              // The comment comes from the field when resolution went through a field, otherwise
              // from the parent symbol; with neither it stays null.
              tokenProperties.Comment = stxVariable._pField.Comment;
            }
            else if (stxVariable._pParent != null)
            {
              tokenProperties.Comment = stxVariable._pParent.Comment;
            }
          }
        }
      }

      // The axis check runs after and apart from symbol resolution, so a hardware axis name
      // returns true even when no symbol matched; ResolvedToken then stays empty and neither list
      // adds symbol members. When ProjectContext returns null, the conditional access yields null
      // and the check fails.
      if (ServiceProvider.Get<IProjectService>().ProjectContext(projectConfig)?.HardwareConfig.GetAxisByName(strToken) != null)
      {
        bVar = true;
        tokenProperties.IsAxis = true;
      }

      return bVar;
    }

    /// <summary>
    /// Builds the qualified name stored as ResolvedToken and, as a side effect, appends struct
    /// members to listElements. Without project symbols it returns the token unchanged, and pure
    /// numbers return an empty string, which callers treat as unresolved.
    /// </summary>
    private string GetResolvedToken(ProjectConfig projectConfig, Variable stxVariable, string strToken, string strScope, List<Symbol> listElements)
    {
      Symbols? symbols = null;
      var iSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
      if (iSymbols != null)
      {
        if (iSymbols is SymbolsContainer container)
        {
          symbols = container.Symbols;
        }
      }

      if (symbols == null)
        return strToken;

      var strResult = strToken;

      // skip anything that is pure number
      if (int.TryParse(strToken, out _))
        return string.Empty;

      // "3.5" fails the integer parse but passes this one with NumberStyles.Any under invariant
      // culture, so it also returns empty.
      if (double.TryParse(strToken, NumberStyles.Any, CultureInfo.InvariantCulture, out _))
        return string.Empty;

      if (!string.IsNullOrEmpty(strScope))
      {
        // Locals, parameters and fields get the scope as prefix, so scope "Motor.Run" with local
        // speed gives "Motor.Run.speed".
        if (stxVariable._enAccess == AccessMode.sAccessLocal || stxVariable._enAccess == AccessMode.sAccessParam || stxVariable._enAccess == AccessMode.sAccessField)
        {
          strResult = strScope + "." + strResult;

          if (!string.IsNullOrEmpty(strScope) && stxVariable._enAccess == AccessMode.sAccessParam && (stxVariable._pParent != null && stxVariable._pParent.Scope._enScope == SymbolScope.sLocalScope))
          {
            var nDotIndex = strScope.IndexOf(".", StringComparison.Ordinal);
            if (nDotIndex > -1)
            {
              // For a parameter whose parent lies in a local scope, a dotted scope is cut to its
              // type prefix, such as "Motor.", which is replaced by the variable's class name when
              // that differs. It is then joined with the field name when the parent is "this",
              // otherwise with the parent's name.
              var relativeSubScope = strScope.Substring(0, nDotIndex + 1);
              if (stxVariable._pClass != null)
              {
                var subScopeClass = stxVariable._pClass.Name.GetIdent() + ".";
                if (string.Compare(relativeSubScope, subScopeClass, StringComparison.OrdinalIgnoreCase) != 0)
                {
                  relativeSubScope = subScopeClass;
                }
              }

              if (string.Compare(stxVariable._pParent.Name.GetIdent(), "this", StringComparison.OrdinalIgnoreCase) == 0 && stxVariable._pField != null)
              {
                strResult = relativeSubScope + stxVariable._pField.Name.GetIdent();
              }
              else
              {
                strResult = relativeSubScope + stxVariable._pParent.Name.GetIdent();
              }
            }
          }

          if (!string.IsNullOrEmpty(strScope) && stxVariable._enAccess == AccessMode.sAccessLocal && (stxVariable._pParent != null && stxVariable._pParent.Scope._enScope == SymbolScope.sLocalScope))
          {
            var nDotIndex = strScope.IndexOf(".", StringComparison.Ordinal);
            // A local whose parent's name equals the part of the scope after its first dot
            // collapses to the scope itself: scope "Motor.Run" with parent Run yields "Motor.Run".
            if (nDotIndex > -1 && string.Compare(strScope.Substring(nDotIndex + 1), stxVariable._pParent.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
            {
              strResult = strScope;
            }
          }
        }
      }

      // check type (object, struct, ...) and use class name and field name
      if (stxVariable._pParent != null)
      {
        if (stxVariable._pParent.Type.IsStruct() || stxVariable._pParent.Type.IsObject())
        {
          if (stxVariable._pClass != null)
          {
            if (stxVariable._pClass.IsStruct() || stxVariable._pClass.IsObject())
            {
              // When parent and class are struct or object types and the class is not named
              // "Struct", the text up to the first dot is replaced by the class name.
              // "Motor.Run.speed" with class Drive becomes "Drive.Run.speed"; a result without a
              // dot is left as it is.
              var nIndex = strResult.IndexOf('.');
              if (nIndex > -1 && string.Compare(stxVariable._pClass.Name.GetIdent(), "Struct", StringComparison.OrdinalIgnoreCase) != 0)
              {
                strResult = stxVariable._pClass.Name.GetIdent() + "." + strResult.Substring(nIndex + 1);
              }
            }
          }
        }
      }

      // extend naming to top-most class of method
      var arrTypeOverrides = new List<string>();
      // Functions, subs, properties and parameters first split into a member name and a scope to
      // look up. A class named "struct" restores the raw token; any other class gives the field
      // name and the class name.
      if (stxVariable.IsFunction || stxVariable.IsSub || stxVariable.IsProperty || (stxVariable.IsVar && stxVariable._enAccess == AccessMode.sAccessParam))
      {
        if (!string.IsNullOrEmpty(strScope))
        {
          var strParentScope = strScope;
          if (stxVariable._pClass != null)
          {
            if (string.Compare(stxVariable._pClass.Name.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) == 0)
            {
              strResult = strToken;
            }
            else
            {
              strResult = stxVariable._pField.Name.GetIdent();
              strParentScope = stxVariable._pClass.Name.GetIdent();
            }
          }
          else
          {
            // Without a class, a dotted scope is split. A dotted token supplies both parts, so
            // "drv.Start" gives scope drv and name Start, while a plain token keeps the scope's
            // type part. A dotless scope naming a task splits a dotted token the same way.
            var nIndex = strParentScope.IndexOf(".", StringComparison.Ordinal);
            if (nIndex > -1)
            {
              // first, try to use the entire token, since it may be object type
              var newTokenIndex = strToken.IndexOf(".", StringComparison.Ordinal);
              if (newTokenIndex > -1)
              {
                strResult = strToken.Substring(newTokenIndex + 1);
                strParentScope = strToken.Substring(0, newTokenIndex);
              }
              else
              {
                strResult = strToken;
                strParentScope = strParentScope.Substring(0, nIndex);
              }
            }
            else
            {
              var scopeT = symbols.FindSymbol(strParentScope);
              if (scopeT != null && scopeT.IsTask())
              {
                var newTokenIndex = strToken.IndexOf(".", StringComparison.Ordinal);
                if (newTokenIndex > -1)
                {
                  strResult = strToken.Substring(newTokenIndex + 1);
                  strParentScope = strToken.Substring(0, newTokenIndex);
                }
                else
                {
                  strResult = strToken;
                }
              }
            }
          }

          // Looks up every symbol named strParentScope and stops at the first one of object or
          // interface type, or of struct type; other symbols are passed over.
          var pointers = new List<Symbol>();
          symbols.FindSymbols(strParentScope, pointers);
          foreach (var pPointer in pointers)
          {
            if (pPointer == null || pPointer.IsTail() || pPointer.Type == null)
              continue;
            if (pPointer.Type.IsObject() || pPointer.Type.IsInterface())
            {
              // Interface and base-type matches are collected and the last one found becomes the
              // prefix. For Derived over Mid over Root, with Run declared in Mid and Root, the
              // list is Mid, Root and the result is "Root.Run".
              FindMethodInInterfaceAndBaseTypes(pPointer.Type.Interfaces, pPointer.Type.BaseType, strResult, arrTypeOverrides);
              if (arrTypeOverrides.Count > 0)
              {
                strResult = arrTypeOverrides[arrTypeOverrides.Count - 1] + "." + strResult;
                break;
              }
              else if (pPointer.IsField() && pPointer.Type.IsInterface())
              {
                // Without such a match, an interface-typed field prefixes its interface name, and
                // a parent whose own parent is an object prefixes the scope; in every case the
                // first object or interface symbol ends the search.
                strResult = pPointer.Type.Name.GetIdent() + "." + strResult;
                break;
              }
              else if (stxVariable._pParent != null && stxVariable._pParent.Parent != null)
              {
                if (stxVariable._pParent.Parent.IsObject())
                  strResult = strParentScope + "." + strResult;
                break;
              }
              break;
            }
            else if (pPointer.Type != null && pPointer.Type.IsStruct())
            {
              // A struct-typed symbol always prefixes the parent scope, giving e.g. "pos.x".
              strResult = strParentScope + "." + strResult;
              break;
            }
          }
        }
      }

      // avoid overview for pointers
      // get class name if called through property

      var bAddStructFields = true;

      if (stxVariable._pType.IsPointer())
      {
        if (stxVariable._pClass != null && stxVariable._pField != null && stxVariable.IsProperty)
        {
          // A pointer-typed property with class and field shows "Class.field"; other pointers keep
          // the result and still get struct elements.
          strResult = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
        }
      }
      else if (stxVariable.IsProperty)
      {
        if (stxVariable._pClass != null && stxVariable._pField != null)
        {
          // A non-pointer property becomes "Class.field" when both are known, otherwise the last
          // override type or the scope followed by the parent's name. Enum-typed properties skip
          // struct elements.
          strResult = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
        }
        else if (arrTypeOverrides.Count > 0)
        {
          strResult = arrTypeOverrides[arrTypeOverrides.Count - 1] + "." + stxVariable._pParent.Name.GetIdent();
        }
        else
        {
          strResult = strScope + "." + stxVariable._pParent.Name.GetIdent();
        }

        if (stxVariable._pType.IsEnum())
        {
          bAddStructFields = false;
        }
      }
      else if (stxVariable.IsConst)
      {
        // An enum constant without a dot is qualified with the scope.
        if (stxVariable._pType.IsEnum() && strResult.IndexOf(".", StringComparison.Ordinal) == -1)
          strResult = strScope + "." + strResult;
      }
      else if (stxVariable._pType.IsEnum())
      {
        // enabling of enum, typedef bits and other struct fields add content from Variables.GetStructElements() to the list
        // for tooltips specifying a variable: concatenate enum, bits and other struct fields,
        // for tooltips specifying an enum type, just concatenate enum in order to avoid duplicates see e.g. test_enum15.st in AdvTest
        if (stxVariable.IsEnum)
        {
          // An enum value appends its integer value text directly to the name, with no separator.
          strResult += stxVariable._uValue.IntValue.ToString();
        }
        else
        {
          // Other enum-typed symbols append " : Enum " or, for bit enums, " : Bits ", followed by
          // the member list from GetEnumList.
          var strList = stxVariable.GetEnumList();
          strResult += stxVariable._pType.IsEnumBits() ? " : Bits " : " : Enum ";

          strResult += strList;
        }

        // For non-bit enums, struct elements are gathered only for symbols that are types and not
        // variables; bit enums always get them.
        if (!stxVariable._pType.IsEnumBits())
        {
          if (stxVariable.IsVar || (!stxVariable.IsVar && !stxVariable.IsType))
          {
            bAddStructFields = false;
          }
        }
      }

      if (bAddStructFields)
      {
        // token might contain struct -> add other struct members
        stxVariable.GetStructElements(listElements);
      }

      return strResult;
    }

    /// <summary>
    /// Per-call result of ResolveToken. Strings and lists start empty so callers can test them
    /// without null checks, while Comment, STXVariable and Scope start null.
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
      public bool IsProperty { get; set; }
      public bool IsAxis { get; set; }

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
        IsProperty = false;
        IsAxis = false;
        FunctionParameters = new List<string>();
        FunctionParameterEnumDesc = string.Empty;
        FunctionParameterEnumName = string.Empty;
      }
    }

    //
    // Add helper functions
    //

    private void FindMethodInInterfaceAndBaseTypes(Solnolia.Common.VelneNex.Types pInterfaceTypes, Solnolia.Common.VelneNex.Type pBaseType, string strIdentifier, List<string> arrTypeNames)
    {
      // Collects depth first the names of the types that declare a member named strIdentifier,
      // compared case-insensitively. For each interface it checks functions, subs and properties,
      // then recurses into that interface's own interfaces and base. It then checks the base
      // type's functions, subs, properties and fields and recurses into its interfaces and base,
      // ending at a null or void base.
      if (pInterfaceTypes != null)
      {
        if (pInterfaceTypes.Count > 0)
        {
          foreach (var type in pInterfaceTypes)
          {
            var scope = type?.Fields;
            if (scope != null)
            {
              for (var pos = scope._pFirst; pos != null && !pos.IsTail(); pos = pos.Next)
              {
                if (pos.IsFunction() || pos.IsSub() || pos.IsProperty())
                {
                  if (string.Compare(pos.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
                  {
                    // A type is added once for each matching member, so the list can hold repeats,
                    // and its last entry is the one found deepest in the walk.
                    arrTypeNames.Add(type.Name.GetIdent());
                  }
                }
              }

              FindMethodInInterfaceAndBaseTypes(type.Interfaces, type.BaseType, strIdentifier, arrTypeNames);
            }
          }
        }
      }

      if (pBaseType != null)
      {
        if (!pBaseType.IsVoid())
        {
          if (pBaseType.Fields != null)
          {
            for (var pos = pBaseType.Fields._pFirst; pos != null && !pos.IsTail(); pos = pos.Next)
            {
              if (pos.IsFunction() || pos.IsSub() || pos.IsProperty() || pos.IsField())
              {
                if (string.Compare(pos.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
                {
                  arrTypeNames.Add(pBaseType.Name.GetIdent());
                }
              }
            }
          }

          FindMethodInInterfaceAndBaseTypes(pBaseType.Interfaces, pBaseType.BaseType, strIdentifier, arrTypeNames);
        }
      }
    }

    /// <summary>Inserts identifier string into sorted list with identifiers</summary>
    /// <param name="data"></param>
    /// <param name="nStart"></param>
    /// <param name="nEnd"></param>
    /// <param name="strItem">to add.</param>
    /// <param name="imageSource"></param>
    /// <param name="strDesc">Item description, only used for ICompletitionItem</param>
    /// <param name="strSnippet">Item snippet, only used for ICompletitionItem</param>
    /// <param name="strDisplayName">Item display name, only used for ICompletitionItem</param>
    private void AddItemSorted(IList<ICompletionItem> data,
                               int nStart, int nEnd,
                               string strItem,
                               ImageSource imageSource,
                               string strDesc,
                               string strSnippet = null,
                               string strDisplayName = null)
    {
      // completion images can be frozen
      if (imageSource != null && imageSource.CanFreeze && !imageSource.IsFrozen)
      {
        // Get builds a new BitmapImage on every call, so each item freezes its own image; frozen
        // WPF objects are read-only and can be shared across threads.
        imageSource.Freeze();
      }

      // Binary insertion over the half-open range [nStart, nEnd): an empty range inserts at
      // nStart. Ties go right, so an equal name lands after existing ones. Inserting "echo" into
      // alpha, delta, kilo: range 0..3, mid 1 "delta" gives 2..3, mid 2 "kilo" gives 2..2, and the
      // item goes in at index 2.
      if (nEnd == nStart)
      {
        // The range checks throw ArgumentException when an index leaves the list; every call in
        // this class starts with 0..Count, which keeps the midpoint in bounds.
        if (nStart < 0 || nStart > data.Count)
        {
          throw new ArgumentException("nStart < 0 || nStart > data.Count");
        }
        data.Insert(nStart, new CompletionItem() { Text = strItem, Image = imageSource, Description = strDesc, Snippet = strSnippet, DisplayName = strDisplayName });
        return;
      }

      var nMid = (nStart + nEnd) / 2;
      if (nMid < 0 || nMid >= data.Count)
      {
        throw new ArgumentException("nMid < 0 || nMid >= data.Count");
      }

      var nCompare = string.Compare(strItem, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);

      // When a display name is given, it is compared instead of strItem, so "Motor.Start" with
      // display name Start sorts among the S names, while existing items are always compared by
      // their Text.
      if (!string.IsNullOrEmpty(strDisplayName))
      {
        nCompare = string.Compare(strDisplayName, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);
      }

      if (nCompare < 0)
      {
        AddItemSorted(data, nStart, nMid, strItem, imageSource, strDesc, strSnippet, strDisplayName);
      }
      else
      {
        AddItemSorted(data, nMid + 1, nEnd, strItem, imageSource, strDesc, strSnippet, strDisplayName);
      }
    }

    /// <summary>Adds scope linked reference to intellisense data list</summary>
    /// <param name="data"></param>
    /// <param name="symbols"></param>
    /// <param name="scope"></param>
    public void AddItemFromScope(IList<ICompletionItem> data, Symbols symbols, Scope scope)
    {
      // Walks the scope's symbol chain up to its tail. Symbols without an icon kind are skipped
      // except "this" and "base"; member functions and subs are left out; every other symbol uses
      // its kind icon and the FormatSTXSymbol text.
      for (var pos = scope._pFirst; pos != null && !pos.IsTail(); pos = pos.Next)
      {
        var identLookup = GetResStringForIntellisenseKind(pos);

        // no identifier type found
        if (string.IsNullOrEmpty(identLookup))
        {
          // search for this or base pointer
          if (string.Compare(pos.GetName(), "this", StringComparison.OrdinalIgnoreCase) == 0 ||
              string.Compare(pos.GetName(), "base", StringComparison.OrdinalIgnoreCase) == 0)
          {
            if (!_bThisBaseInKeywordList)
            {
              // Both words are added together the first time either one is seen in this instance.
              CompletionItem.KeywordList.Add("this");
              CompletionItem.KeywordList.Add("base");
              _bThisBaseInKeywordList = true;
            }

            identLookup = "Resources/IntelliKeyword.png";
            // this and base get the keyword icon and keyword casing, unlike the other scope
            // symbols.
            var nameNormalized = CompletionItem.FormatCaseSensitive(pos.GetName());
            AddItemSorted(data, 0, data.Count, nameNormalized, Get(identLookup), symbols.FormatSTXSymbol(pos));
          }
        }
        else if (!pos.IsMemberFunction() && !pos.IsMemberSub())
        {
          AddItemSorted(data, 0, data.Count, pos.GetName(), Get(identLookup), symbols.FormatSTXSymbol(pos));
        }
      }
    }

    /// <summary>
    /// Maps a symbol class to an icon path: methods, functions and subs share the function icon,
    /// fields and variables the variable icon. An unmapped class falls back to the struct icon for
    /// struct types and otherwise returns empty, which AddItemFromScope treats as having no
    /// identifier type.
    /// </summary>
    private string GetResStringForIntellisenseKind(Symbol symbol)
    {
      // used for symbol explorer images
      var resourceName = string.Empty;
      switch (symbol.Class)
      {
        case SymbolClass.sClassConst:
          resourceName = "Resources/IntelliConstant.png";
          break;
        case SymbolClass.sClassEnum:
          resourceName = "Resources/IntelliEnum.png";
          break;
        case SymbolClass.sClassType:
          resourceName = "Resources/IntelliTypedef.png";
          break;
        case SymbolClass.sClassMethod:
        case SymbolClass.sClassFunction:
          resourceName = "Resources/IntelliFunction.png";
          break;
        case SymbolClass.sClassSub:
          resourceName = "Resources/IntelliFunction.png";
          break;
        case SymbolClass.sClassField:
        case SymbolClass.sClassVar:
          resourceName = "Resources/IntelliVariable.png";
          break;
        case SymbolClass.sClassProperty:
          resourceName = "Resources/IntelliProperty.png";
          break;
      }

      if (string.IsNullOrEmpty(resourceName) && symbol.Type.IsStruct())
      {
        resourceName = "Resources/IntelliStruct.png";
      }

      return resourceName;
    }

    internal static Uri GetResourceUri(string relativePath)
    {
      return new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().GetName().Name + ";component/" + relativePath, UriKind.Absolute);
    }

    /// <summary>
    /// Gets bitmap image source of specific string within this assembly
    /// </summary>
    /// <param name="relativePath">relative path to assembly.</param>
    internal static ImageSource Get(string relativePath)
    {
      // No image is cached; each item gets its own BitmapImage, which AddItemSorted then freezes.
      return new BitmapImage(GetResourceUri(relativePath));
    }

    /// <summary>
    /// Returns the first scope in the list holding a non-tail pointer to the given symbol, or null
    /// when none does; GetInsertIdentifierList uses it to climb from an enum to its enclosing type.
    /// Null entries in the list are passed over.
    /// </summary>
    private Scope GetEnumScopeParent(object expectedSymbol, List<Scope> scopes)
    {
      foreach (var currentScope in scopes)
      {
        var enumPointer = currentScope?.FindSymbolPointer(expectedSymbol);
        if (enumPointer != null && !enumPointer.IsTail())
        {
          return currentScope;
        }
      }

      return null;
    }

  }
}
