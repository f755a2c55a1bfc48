/*
 * Builds the state of the editor's right-click context menu by resolving the word under the caret
 * against the project's symbol tables and its hardware configuration. ContextMenuOnOpened calls
 * ResolveToken, which finds the enclosing scope through GetScopeFunctionName or
 * GetStructuredTypeName, resolves the word with the symbol resolver and calls GetResolvedToken to
 * build a qualified name. As a side effect, GetResolvedToken writes the shared go-to definition
 * and declaration file and line fields. The menu handler saves and restores those fields around an
 * optional second resolve, then sets the headers, enabled flags and stored tokens of the menu
 * commands. The other handlers move the caret on right-click so caret-based lookups follow the
 * mouse, forward focus, modified and selection changes to the host callback, and restore a
 * backed-up selection highlight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;

using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;

using Scope = Solnolia.Common.VelneNex.Scope;
using Type = Solnolia.Common.VelneNex.Type;
using Variable = Solnolia.Common.VelneNex.Variable;
using Variables = Solnolia.Common.VelneNex.Variables;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
public partial class AvalonEditViewModel : INotifyPropertyChanged 
{
#region ViewModel

// Event is called when program calls TextEditor.ContextMenu.IsOpen = true
private void ContextMenuOnOpened(object sender, RoutedEventArgs e)
{
    // Search token under mouse cursor
    int nPosition = 0;
    // The word is taken at the caret, which TextAreaOnMouseRightButtonDown has already moved to
    // the click point, so the lookup follows the mouse rather than the last keyboard position.
    string strTokenOp = GetWordAtCursorPosition(ref nPosition, _avalonEditControl.AvalonTextEditor);

    // Resolve symbol under cursor
    AvalonEditViewModel.TokenProperties tokenProperties;
    // ResolveToken also overwrites the _nGoTo* fields through GetResolvedToken whenever the symbol
    // resolves; the branch below depends on the values it leaves there.
    bool bResolved = ResolveToken(strTokenOp, out tokenProperties, _avalonEditControl.AvalonTextEditor);

    // Prepare the context menu (call it's viewmodel)
    if (!string.IsNullOrEmpty(strTokenOp) && bResolved)
    {
        // Save goto definition line to prefetch declaration line
        // GoToDefinitionLine holds now the line of the variable without any task scoping.
        // So GoToDeclarationLine has most probably a different line number => both Go To commands are enabled.
        // This is a HACK as long the resolver doesn't return any task scoping for tasks
        // or doesn't filter unreachable symbols !! 
        int nLastDefinitionFile = _nGoToDefinitionFileIndex;
        // Snapshot of the go-to locations from the first resolve, because a second ResolveToken
        // call below would overwrite them with the location of the fully qualified name.
        int nLastDefinitionLine = _nGoToDefinitionLine;
        int nLastDeclarationFile = _nGoToDeclarationFileIndex;
        int lastDeclarationLine = _nGoToDeclarationLine;
        bool bResolvedOnce = false;

        // FIX: UFR42503 3.
        // This fix is a HACK! The original problem is that the resolver returns the full qualifier
        // while the token from the context menu is only the last qualifier.
        // If the resolved token is different then try again with full qualifier.
        // Hopefully, such a bug doesn't exist for any other token in any scope!
        bool bResolveAgain = String.Compare(strTokenOp, tokenProperties.ResolvedToken, StringComparison.OrdinalIgnoreCase) != 0;
        // Scope is only set when ResolveToken found an enclosing scope and the token did not
        // itself start with that scope's name; without a scope, the plain text-mismatch test above
        // alone decides whether to resolve again.
        if (tokenProperties.Scope != null)
        {
            // Remove .x for resolve again
            string strScopeName = tokenProperties.Scope._strName.GetIdent();
            // Only the part before the first dot is kept, so a scope such as "Prog.Func" becomes
            // "Prog".
            int nScopeFunctionPos = strScopeName.IndexOf(".", StringComparison.Ordinal);
            if (nScopeFunctionPos > -1)
                strScopeName = strScopeName.Substring(0, nScopeFunctionPos);

            // ResolveToken
            string strFullName = strScopeName + "." + strTokenOp;
            // If the resolver returned exactly scope plus typed text, e.g. "Prog" + "." + "x" =
            // "Prog.x", the result is already the qualified form of the typed word and needs no
            // second pass.
            bool bScopedToken = (String.Compare(tokenProperties.ResolvedToken, strFullName, StringComparison.OrdinalIgnoreCase) == 0);

            if (bScopedToken)
                bResolveAgain = false;

            // A dot at position 0 does not count. strFullName has a dot after position 0 whenever
            // the scope name is non-empty, so in practice any dotted resolved token suppresses the
            // second pass here.
            if (tokenProperties.ResolvedToken.IndexOf('.') > 0 && strFullName.IndexOf('.') > 0)
                bResolveAgain = false;
            
            // The last segments are compared including their leading dot, so "a.b" and "X.b" both
            // yield ".b".
            int nPrevDot = strTokenOp.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
            int nCurrDot = tokenProperties.ResolvedToken.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
            // This test runs after the two suppressing checks and can switch the second pass back
            // on. The segments are compared with ==, which is case-sensitive, unlike the other
            // comparisons in this method.
            if (!bScopedToken && nPrevDot > -1 && nCurrDot > -1)
            {
                string strPrevName = strTokenOp.Substring(nPrevDot);
                string strCurrName = tokenProperties.ResolvedToken.Substring(nCurrDot);
                // Example: typed "inst.speed" resolving to "Drive.speed" gives ".speed" on both
                // sides, so the method resolves again with "Drive.speed".
                if (strPrevName == strCurrName)
                    bResolveAgain = true;
            }
        }

        // The second pass feeds the resolved name back into the resolver. If that returns yet
        // another name, bResolvedOnce keeps the typed text as the menu token instead of either
        // resolved form.
        if (bResolveAgain)
        {
            string strFullToken = tokenProperties.ResolvedToken;
            // This call replaces tokenProperties completely, so the flags used below (IsTask,
            // IsAxis, PrimitiveName and so on) come from the second resolve when it ran.
            bResolved = ResolveToken(strFullToken, out tokenProperties, _avalonEditControl.AvalonTextEditor);
            if (strFullToken != tokenProperties.ResolvedToken)
                bResolvedOnce = true;
        }

        // The definition location always comes from the first resolve, even if the second resolve
        // produced a different one.
        _nGoToDefinitionFileIndex = nLastDefinitionFile;
        _nGoToDefinitionLine = nLastDefinitionLine;

        // The declaration is reset to the first resolve's value only when that value equalled the
        // definition. Otherwise it keeps the second resolve's location, so the definition and
        // declaration commands can end up pointing to different lines.
        if (nLastDeclarationFile == nLastDefinitionFile && lastDeclarationLine == nLastDefinitionLine)
        {
            _nGoToDeclarationFileIndex = nLastDefinitionFile;
            _nGoToDeclarationLine = lastDeclarationLine;
        }
        // HACK: Until here

        _strLastPrimitiveVarName = tokenProperties.PrimitiveName;

        // Token: If resolved token name is empty use typed text name
        if (!string.IsNullOrEmpty(tokenProperties.ResolvedToken) && bResolvedOnce == false)
            strTokenOp = tokenProperties.ResolvedToken;

        // Example: a 70-character token is shown as its first 57 characters plus "...", which
        // keeps every header token at 60 characters or fewer.
        string strDisplayToken = strTokenOp;
        if (strDisplayToken.Length > 60)
            strDisplayToken = strDisplayToken.Substring(0, 57) + "...";

        // Find menu commands with token
        FindReferencesEnabled = true;
        // The header shows the shortened text, while _strFindToken and the other stored tokens
        // keep the full string for the command that runs later.
        FindReferencesHeader = Solnolia.Controls.Properties.Resources.AvalonEditFindReferencesOfHeader + " " + strDisplayToken;
        _strFindToken = strTokenOp;
        _bIsTask = tokenProperties.IsTask;

        // Axes and axis groups come from the hardware configuration rather than from source
        // symbols, so renaming is switched off for them.
        RenameIdentifierEnabled = !tokenProperties.IsAxis && !tokenProperties.IsAxisGroup;

        GoToDefinitionEnabled = true;
        GoToDefinitionHeader = Solnolia.Controls.Properties.Resources.AvalonEditGoToDefinitionOfHeader + " " + strDisplayToken;
        _strGoToDefinitionToken = strTokenOp;

        GoToDeclarationEnabled = true;
        GoToDeclarationHeader = Solnolia.Controls.Properties.Resources.AvalonEditGoToDeclarationOfHeader + " " + strDisplayToken;
        _strGoToDeclarationToken = strTokenOp;

        // The motion setup command is enabled only for an axis, not an axis group, but its header
        // is still formatted with the token in every resolved case.
        OpenMotionSetupEnabled = tokenProperties.IsAxis;
        // This resource is used as a format string with the token in placeholder {0}, unlike the
        // other headers, which are joined with a space.
        OpenMotionSetupHeader = string.Format(Solnolia.Controls.Properties.Resources.AvalonEditOpenMotionSetupOfHeader, strDisplayToken);
        _strOpenMotionSetupToken = strTokenOp;
    }
    else
    {
        // When nothing was typed or nothing resolved, every token-based command is disabled and
        // its header falls back to the resource text without a token.
        FindReferencesEnabled = false;
        FindReferencesHeader = Solnolia.Controls.Properties.Resources.AvalonEditFindReferencesHeader;
        _strFindToken = string.Empty;
        RenameIdentifierEnabled = false;
        _bIsTask = false;

        GoToDefinitionEnabled = false;
        GoToDefinitionHeader = Solnolia.Controls.Properties.Resources.AvalonEditGoToDefinitionHeader;
        _strGoToDefinitionToken = string.Empty;

        GoToDeclarationEnabled = false;
        GoToDeclarationHeader = Solnolia.Controls.Properties.Resources.AvalonEditGoToDeclarationHeader;
        _strGoToDeclarationToken = string.Empty;

        OpenMotionSetupEnabled = false;
        OpenMotionSetupHeader = Solnolia.Controls.Properties.Resources.AvalonEditOpenMotionSetupHeader;
        _strOpenMotionSetupToken = string.Empty;
    }

    // Get debugger state
    _nDebuggerState = _avalonEditCallback.GetDebuggerState();
        
    // Calculate in which mode the debugger is (stop / run)
    OnPropertyChanged("IsStepIntoEnabled");
    // These notifications make the bindings re-read the step and run-to-cursor flags, which depend
    // on the _nDebuggerState value just fetched.
    OnPropertyChanged("IsStepOverEnabled");
    OnPropertyChanged("IsStepOutEnabled");
    OnPropertyChanged("IsRunToCursorEnabled");

    // Calculate breakpoint state
    int nLineNumber = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
    // The breakpoint lookup also uses the caret line, which the right-click handler has moved
    // under the mouse. An ID of 0 means there is no breakpoint on that line.
    int nBreakpointID = GetBreakpointID(nLineNumber);

    IsToggleBreakpointEnabled= true;
    // A tracepoint can only be inserted on a line without a breakpoint, while enabling and opening
    // settings need an existing one; toggling is allowed on any line.
    IsInsertTracepointEnabled = (nBreakpointID == 0);
    IsEnableBreakpointEnabled = (nBreakpointID != 0);
    IsBreakpointSettingsEnabled = (nBreakpointID != 0);

    // Close MFC Popup Menue for extern messages in C++ main window, BUG518595
    System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(() =>
    {
        // The host popup menu is closed through the current thread's dispatcher each time the WPF
        // context menu opens.
        _avalonEditCallback.CloseMFCPopupMenu();
    });
}

/// <summary>
/// Called with TextEditor.ContextMenuOpened event
/// </summary>
/// <param name="strToken"></param>
/// <param name="tokenProperties"></param>
private bool ResolveToken(string strToken, out TokenProperties tokenProperties, TextEditor avalonTextEditor, int contextLine = -1)
{
    // A fresh TokenProperties is created before any early return, so callers always get a non-null
    // object even when false is returned.
    tokenProperties = new TokenProperties();

    // Without both a project and a configuration, no symbol table can be selected, so the method
    // returns false and the hardware check below is skipped too.
    if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
        return false;

    ISymbolService service = ServiceProvider.Get<ISymbolService>();
    ISymbols symbols = service.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
    if (symbols == null)
        return false;

    bool bOut = false;

    SymbolsContainer symbolsContainer = symbols as SymbolsContainer;
    if (symbolsContainer != null)
    {
        // contextLine -1 means "use the caret line"; any other value lets a caller resolve the
        // word as if it stood on that line.
        int nLineNumber = contextLine == -1 ? avalonTextEditor.TextArea.Caret.Line : contextLine;

        // Scope
        string strSTXScopeName;
        int nFirstLine;
        int nLastLine;
        // The function or task scope is tried first; the structured-type lookup is only a fallback
        // when the line lies in no function scope.
        bool bScope = GetScopeFunctionName(nLineNumber, out strSTXScopeName, out nFirstLine, out nLastLine);
        if (bScope == false)
        {
            bool bObject;
            string strImplicitStruct;
            // The object flag and implicit struct name returned here are not used by this method;
            // only the name and the line range matter.
            bScope = GetStructuredTypeName(nLineNumber, out strSTXScopeName, out nFirstLine, out nLastLine, out bObject, out strImplicitStruct);
        }

        // STX - Symbols
        Variables stxSymbols = new Variables(symbolsContainer.Symbols, null);
        Variable stxVariable = new Variable();

        // The parser-call definitions are loaded from the installation directory on every resolve,
        // before the resolver runs.
        string strFileSTXFunctionsName = System.IO.Path.Combine(ApplicationInfo.InstallationDir.FullName, @"Language\Smb\FunctionsSTX.xml");
        Variables.ParserCalls.LoadFromXML(strFileSTXFunctionsName);

        if (bScope)
        {
            bool bFunctionInScope = nLineNumber > nLastLine;

            int nDot = strSTXScopeName.IndexOf(".", StringComparison.Ordinal);
            if (nDot > -1)
            {
                string strSTXShortSearchScopeName = strSTXScopeName.Substring(0, nDot);
                // Only the token's leading characters, as many as the short scope name has, are
                // compared. For scope "Prog.Func" and token "Prog.x", "Prog" matches, so no scope
                // is set and the token is resolved as already qualified.
                if (string.Compare(strToken, 0, strSTXShortSearchScopeName, 0, strSTXShortSearchScopeName.Length, StringComparison.OrdinalIgnoreCase) != 0
                    || bFunctionInScope)
                {
                    stxSymbols.SetScope(strSTXScopeName);
                    tokenProperties.Scope = stxSymbols._pScope;
                }
            }
            else
            {
                // Without a dot, the whole token is compared. A token equal to the scope name (the
                // function's own name) is resolved without that scope.
                if (string.Compare(strToken, strSTXScopeName, StringComparison.OrdinalIgnoreCase) != 0
                    || bFunctionInScope)
                {
                    stxSymbols.SetScope(strSTXScopeName);
                    tokenProperties.Scope = stxSymbols._pScope;
                }
            }
        }

        // Resolver
        if (!string.IsNullOrEmpty(strToken))
        {
            // stxVariable is passed by ref and filled by the resolver. The fields read afterwards
            // (IsTask, _pField, _pParent, _pType and so on) describe the resolved symbol.
            bOut = stxSymbols.Resolve(ref stxVariable, strToken);

            // IsTask is copied even when resolving failed, so a false return can still carry the
            // task flag the resolver left.
            tokenProperties.IsTask = stxVariable.IsTask;
            if (bOut)
            {
                tokenProperties.ResolvedToken = GetResolvedToken(stxVariable, strToken, strSTXScopeName, tokenProperties.Fields);
                // For an array named without an index, the element list from GetResolvedToken is
                // cleared; only an indexed access such as "buf[2]" keeps the field breakdown.
                if (stxVariable.IsArray && strToken.EndsWith("]") == false)
                    tokenProperties.Fields.Clear(); // array without index - variable and fields points at the first element

                tokenProperties.Type = GetResolvedType(stxVariable);
                tokenProperties.TextualVarType = stxVariable._textualVarType;
                // Indexing an array variable shows the element type, derived from the declared
                // type text and the array depth; functions and subs keep their own type text.
                if (strToken.EndsWith("]") && stxVariable.IsFunction == false && stxVariable.IsSub == false)
                    tokenProperties.TextualVarType = GetElementTypeText(stxVariable._textualVarType, GetAnonymousArrayDepth(stxVariable.Type));

                if (stxVariable.IsFunction)
                {
                    tokenProperties.IsFunction = true;

                    string strFunctionParameterEnumName = null;
                    // The resolver's parameter index is converted to a zero-based position with -1
                    // before the enum description of that parameter is looked up.
                    tokenProperties.FunctionParameterEnumDesc = stxVariable.GetFunctionParameterEnumDescAt(stxSymbols.GetFunctionParameterIndex() - 1, out strFunctionParameterEnumName);
                    tokenProperties.FunctionParameterEnumName = strFunctionParameterEnumName;

                    tokenProperties.FunctionParameters = stxVariable.GetFunctionParameters();
                }
                else if (stxVariable.IsSub)
                    tokenProperties.IsSub = true;
                else if (stxVariable.IsProperty) 
                    tokenProperties.IsProperty = true;
                else if (stxVariable.IsTask)
                    tokenProperties.Type = "task"; // Don't use t_tTask here, it's only for intern use in IEC tool
                else if (stxVariable.IsParserCall)
                    tokenProperties.IsFunction = true;

                // The primitive name is the typed token, not the resolved name;
                // ContextMenuOnOpened stores it in _strLastPrimitiveVarName.
                if (stxVariable.IsPrimitive)
                    tokenProperties.PrimitiveName = strToken;

                tokenProperties.STXVariable = stxVariable; // for MixedIIxx_RoleCheck in destructive mode
                // A member's comment is preferred over its parent symbol's comment.
                if (stxVariable._pField != null)
                    tokenProperties.Comment = stxVariable._pField.Comment;
                else if (stxVariable._pParent != null)
                    tokenProperties.Comment = stxVariable._pParent.Comment;
            }
        }
    }       

    // Hardware
    IProjectContext context = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(_strPrj, _strConfig));
    // The hardware check runs even when the symbol table was not a SymbolsContainer. A missing
    // project context forces false and disables renaming, even if the symbol resolved.
    if (context == null)
    {
        bOut = false;
        RenameIdentifierEnabled = false;
    }
    else
    {
        // An axis or axis group with this exact name makes the result true even if no source
        // symbol was found; an axis is checked before an axis group.
        if (context.HardwareConfig.GetAxisByName(strToken) != null)
        {
            bOut = true;
            tokenProperties.IsAxis = true;
        }
        else if(context.HardwareConfig.GetAxisGroupByName(strToken) != null)
        {
            bOut = true;
            tokenProperties.IsAxisGroup = true;
        }
    }
       
    // True means the source resolver found the symbol or the name is an axis or axis group, and a
    // project context exists.
    return bOut;
}


/// <summary>
/// Builds the name shown in the menu and used by the go-to and find commands, starting from the
/// typed token and qualifying it step by step from the resolved variable. It fills listElements
/// with struct elements and, as a side effect, sets the four _nGoTo* fields, resetting them to -1
/// when no location applies.
/// </summary>
private string GetResolvedToken(Variable stxVariable, string strToken, string strScope, List<Solnolia.Common.VelneNex.Symbol> listElements)
{
    if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
        return string.Empty;

    Solnolia.Common.VelneNex.Symbols symbols = null;
    ISymbolService service = ServiceProvider.Get<ISymbolService>();
    ISymbols localSymbols = service.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
    if (localSymbols != null)
    {
        SymbolsContainer localContainer = localSymbols as SymbolsContainer;
        if (localContainer != null)
            symbols = (Solnolia.Common.VelneNex.Symbols)localContainer.Symbols;
    }
            
    if (symbols == null)
        return strToken;

    string strResolvedToken = strToken;

    int nValue;
    // Numeric literals have no symbol name, so an empty string is returned. ContextMenuOnOpened
    // then keeps the typed text as the token.
    if (int.TryParse(strToken, out nValue))
        return string.Empty;

    double dValue;
    if (double.TryParse(strToken, NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
        return string.Empty;

    // Global variable - append scope, but not for enum where scope is related to enum definition
    if (!string.IsNullOrEmpty(strScope))
    {
            // Only constants, globals and statics get the scope prefix; locals and parameters keep
            // the bare name at this point.
            if (stxVariable._enAccess == Solnolia.Common.VelneNex.AccessMode.eAccConst ||
                stxVariable._enAccess == Solnolia.Common.VelneNex.AccessMode.eAccGlobal ||
                stxVariable._enAccess == Solnolia.Common.VelneNex.AccessMode.eAccStatic)
            {
                // Example: scope "Prog.Func" and token "cnt" give "Prog.Func.cnt"; the two checks
                // below may shorten this again.
                strResolvedToken = strScope + "." + strResolvedToken;
                if (!string.IsNullOrEmpty(strScope) && stxVariable._enAccess == Solnolia.Common.VelneNex.AccessMode.eAccStatic && stxVariable._pParent != null &&
                    stxVariable._pParent.Scope._enScope == Solnolia.Common.VelneNex.SymbolScope.eScopeGlobal)
                {
                    // A static belonging to a global parent is qualified by the first scope
                    // segment (or its class name) instead of the full function scope.
                    int nScopeFunctionPos = strScope.IndexOf(".", StringComparison.Ordinal);
                    if (nScopeFunctionPos > -1)
                    {
                        // The short scope includes its trailing dot, so "Prog.Func" gives "Prog."
                        // and a parent "cnt" makes "Prog.cnt".
                        string strShortScopeName = strScope.Substring(0, nScopeFunctionPos + 1);
                        if (stxVariable._pClass != null)
                        {
                            string strClassShortScopeName = stxVariable._pClass.Name.GetIdent() + ".";
                            if (string.Compare(strShortScopeName, strClassShortScopeName, StringComparison.OrdinalIgnoreCase) != 0)
                                strShortScopeName = strClassShortScopeName;
                        }

                        // When the parent is the implicit "this", the member's own field name is
                        // used, because "this" itself is not a usable qualifier.
                        if (string.Compare(stxVariable._pParent.Name.GetIdent(), "this", StringComparison.OrdinalIgnoreCase) == 0 && stxVariable._pField != null)
                            strResolvedToken = strShortScopeName + stxVariable._pField.Name.GetIdent();
                        else
                            strResolvedToken = strShortScopeName + stxVariable._pParent.Name.GetIdent();
                    }   
                }

                // For a global whose parent name equals the function part of the scope, the token
                // names the scope's own function, so the result is the scope itself.
                if (!string.IsNullOrEmpty(strScope) && stxVariable._enAccess == Solnolia.Common.VelneNex.AccessMode.eAccGlobal && stxVariable._pParent != null &&
                    stxVariable._pParent.Scope._enScope == Solnolia.Common.VelneNex.SymbolScope.eScopeGlobal)
                {
                    int nScopeFunctionPos = strScope.IndexOf(".", StringComparison.Ordinal);
                    // Example: scope "Prog.Func" and parent "Func" give "Prog.Func".
                    if (nScopeFunctionPos > -1 && String.Compare(strScope.Substring(nScopeFunctionPos+1), stxVariable._pParent.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
                        strResolvedToken = strScope;
                }
            }
    }

    // Structured type (See also VisualAssist::GetBestMember)
    if (stxVariable._pParent != null)
    {
        // For a member of a struct or object, the first segment of the dotted name is replaced by
        // the owning class name, except when that class is the generic "Struct".
        if (stxVariable._pParent.Type.IsStruct() || stxVariable._pParent.Type.IsObject())
        {
            if (stxVariable._pClass != null)
            {
                if (stxVariable._pClass.IsStruct() || stxVariable._pClass.IsObject())
                {
                    // FIX: BUG565470
                    int nFirstDot = strResolvedToken.IndexOf('.');
                    // Example: "inst.a.b" with class "TData" becomes "TData.a.b"; a name without a
                    // dot is left unchanged.
                    if (nFirstDot > -1 && String.Compare(stxVariable._pClass.Name.GetIdent(), "Struct", StringComparison.OrdinalIgnoreCase) != 0)
                        strResolvedToken = stxVariable._pClass.Name.GetIdent() + "." + strResolvedToken.Substring(nFirstDot + 1);
                }
            }
        }
    }

    // SubType for STX function calls with function result
    List<string> arrInterfaceNames = new List<string>();
    // Only callables, properties and statics with a known scope go through the type lookup below,
    // which decides which type name should prefix the member.
    if ((stxVariable.IsFunction || stxVariable.IsSub || stxVariable.IsProperty ||
        (stxVariable.IsVar && stxVariable._enAccess == Solnolia.Common.VelneNex.AccessMode.eAccStatic)) && string.IsNullOrEmpty(strScope) == false)
    {
        // strResolvedTypeName starts as the scope and is changed to the type that declares the
        // member before the symbol search.
        string strResolvedTypeName = strScope;
        // A member of the generic "struct" class drops all qualification added above and goes back
        // to the typed token.
        if (stxVariable._pClass != null && string.Compare(stxVariable._pClass.Name.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) == 0)
        {
            strResolvedToken = strToken;
        }
        else if (stxVariable._pClass != null) // History function or variable 
        {
            strResolvedToken = stxVariable._pField.Name.GetIdent();
            strResolvedTypeName = stxVariable._pClass.Name.GetIdent();
        }
        else
        {
            // Inside a function scope, a dotted token such as "fub.Execute" is split: the part
            // before the first dot is the declaring instance and the rest is the member.
            int nScopeFunctionPos = strResolvedTypeName.IndexOf(".", StringComparison.Ordinal);
            if (nScopeFunctionPos > -1)
            {
                // Without a dot, the member keeps the typed token and the type becomes the scope's
                // first segment, e.g. "Prog" from "Prog.Func".
                int nParamDeclDotPos = strToken.IndexOf(".", StringComparison.Ordinal);
                if (nParamDeclDotPos > -1)
                {
                    strResolvedToken = strToken.Substring(nParamDeclDotPos + 1);
                    strResolvedTypeName = strToken.Substring(0, nParamDeclDotPos);  // declaring FUB instance
                }
                else
                {
                    strResolvedToken = strToken;
                    strResolvedTypeName = strResolvedTypeName.Substring(0, nScopeFunctionPos);
                }
            }
            else
            {
                // A scope without a dot is only split when it names a task; for other scopes the
                // earlier qualified name is kept.
                Solnolia.Common.VelneNex.Symbol symbolFunctionFub = symbols.FindSymbol(strResolvedTypeName);
                if (symbolFunctionFub != null && symbolFunctionFub.IsTask())
                {
                    int nParamDeclDotPos = strToken.IndexOf(".", StringComparison.Ordinal);
                    if (nParamDeclDotPos > -1)
                    {
                        strResolvedToken = strToken.Substring(nParamDeclDotPos + 1);
                        strResolvedTypeName = strToken.Substring(0, nParamDeclDotPos);  // declaring FUB instance
                    }
                    else
                        strResolvedToken = strToken;
                }
            }
        }

        string strMethodName = strResolvedToken;

        // Find symbols
        List<Solnolia.Common.VelneNex.Symbol> listSymbols = new List<Solnolia.Common.VelneNex.Symbol>();
        // Every symbol with the chosen type name is collected. The loop takes the first object,
        // interface or struct symbol and stops, and skips any other kind.
        symbols.FindSymbols(strResolvedTypeName, listSymbols);
        foreach (Solnolia.Common.VelneNex.Symbol symbol in listSymbols)
        {
            // Every path through this object or interface branch ends in break, so at most one
            // such symbol is examined.
            if (symbol != null && !symbol.IsTail() && symbol.Type != null && (symbol.Type.IsObject() || symbol.Type.IsInterface()))
            {
                // Collects the names of every interface or base type that declares a member with
                // this name. The last collected name is the deepest match in the search order.
                FindMethodInInterfaceAndBaseTypes(symbol.Type.Interfaces, symbol.Type.BaseType, strMethodName, arrInterfaceNames);
                if (arrInterfaceNames.Count > 0)
                {
                    // Example: member "Start" found in interface "IDrive" gives "IDrive.Start".
                    strResolvedToken = arrInterfaceNames[arrInterfaceNames.Count - 1] + "." + strResolvedToken;
                    break;
                }

                // A field whose type is an interface is qualified by that interface's name.
                if (symbol.IsField() && symbol.Type.IsInterface())
                {
                    strResolvedToken = symbol.Type.Name.GetIdent() + "." + strResolvedToken;
                    break;
                }

                // Check if FUB is of class type (Rule: class base == object) (Jet 4.91)
                if (stxVariable._pParent != null && stxVariable._pParent.Parent != null && stxVariable._pParent.Parent.IsObject())
                {
                    strResolvedToken = strResolvedTypeName + "." + strResolvedToken;
                    break;
                }

                // Mapp 7.41 Task
                if (!symbol.IsType())
                    break;

                // For a type symbol, the member is only qualified when the type really has a
                // non-tail field of that name; otherwise the earlier name is kept.
                Solnolia.Common.VelneNex.Symbol pProcessObjectField = symbol.Type.FindField(strResolvedToken);
                if (pProcessObjectField == null || pProcessObjectField.IsTail())
                    break;

                strResolvedToken = strResolvedTypeName + "." + strResolvedToken;
                break;
            }
            // A struct symbol always prefixes the member with the type name.
            if (symbol != null && !symbol.IsTail() && symbol.Type != null && symbol.Type.IsStruct())
            {
                strResolvedToken = strResolvedTypeName + "." + strResolvedToken;
                break;
            }
        }
    }

    // Object access c.p. ST class 
    if (stxVariable.IsVar && stxVariable._enAccess == Solnolia.Common.VelneNex.AccessMode.eAccStatic &&
        stxVariable._pParent != null && stxVariable._pParent.Parent != null && stxVariable._pParent.Parent.IsObject())
    {
        // A static inside a class member is named class.member from the parent chain, which
        // replaces any name built above.
        string strFuncToken = stxVariable._pParent.Name.GetIdent();
        strResolvedToken = stxVariable._pParent.Parent.Name.GetIdent() + "." + strFuncToken;

        // Index or member access after the member name is copied over, so "buf[3].x" with parent
        // "buf" in class "Cls" becomes "Cls.buf[3].x". The length test keeps the character index
        // inside the string.
        if (strToken.Length > strFuncToken.Length && strToken.StartsWith(strFuncToken, StringComparison.OrdinalIgnoreCase))
        {
            if (strToken[strFuncToken.Length] == '.' || strToken[strFuncToken.Length] == '[')
                strResolvedToken += strToken.Substring(strFuncToken.Length);
        }
    }

    // Particular struct member function ==> Go To Definition => class.field (Byref not for History function; typedef STX functions like cn_fbCnDevice.Process.fbGetDeviceState.SetCmdDataByRef)
    if (stxVariable._pType.IsPointer()) // see also ByRef case in STXVariables.CompleteActiveTypeInfo
    {
        // Through a pointer or by-reference type, only properties with both class and field are
        // renamed to class.field.
        if (stxVariable._pClass != null && stxVariable._pField != null && stxVariable.IsProperty)
            strResolvedToken = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
    }
    else
    {
        // A property takes class.field when possible, else the last found interface or the scope,
        // followed by the parent name.
        if (stxVariable.IsProperty)
        {
            if (stxVariable._pClass != null && stxVariable._pField != null)
                strResolvedToken = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
            else if (arrInterfaceNames.Count > 0)
                strResolvedToken = arrInterfaceNames[arrInterfaceNames.Count - 1] + "." + stxVariable._pParent.Name.GetIdent();
          else
                strResolvedToken = strScope + "." + stxVariable._pParent.Name.GetIdent();
        }
        else if (stxVariable.IsConst)
        {
            // An enum constant without any qualifier is prefixed with the scope; already dotted
            // names are left unchanged.
            if (stxVariable._pType.IsEnum())
            {
                if (strResolvedToken.IndexOf(".", StringComparison.Ordinal) == -1)
                    strResolvedToken = strScope + "." + strResolvedToken;
            }
        }
        // FIX: BUG518126
        else if (stxVariable._pType.IsEnum() && !stxVariable.IsEnum)
        {
            // A variable of enum type, not the enum itself, gets its value list appended, e.g.
            // "mode : Enum " followed by the list text. The token then holds a description rather
            // than a pure identifier.
            string strEnumList = stxVariable.GetEnumList();
            strResolvedToken += stxVariable._pType.IsEnumBits() ? " : Bits " : " : Enum ";
            strResolvedToken += strEnumList;
        }
    }

    // Full array access: maBuffer => maBuffer[0] .. maBuffer[2047]
    stxVariable.GetStructElements(listElements);

    // The four locations are reset before the branches below, so a kind of symbol that matches no
    // branch leaves -1 for both go-to commands.
    _nGoToDefinitionFileIndex = -1;
    _nGoToDefinitionLine = -1;

    _nGoToDeclarationFileIndex = -1;
    _nGoToDeclarationLine = -1;

    // The branches are tested in order and only the first match sets locations. In most branches a
    // member field wins over its parent symbol.
    if (stxVariable.IsVar) // array, struct, object members, simple var, enum constant (this is not STX variable, type is emum), parser call (struct type)
    {
        if (stxVariable._pField != null) // member
        {
            _nGoToDefinitionFileIndex = stxVariable._pField.File;
            _nGoToDefinitionLine = stxVariable._pField.Line;
            _nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
            _nGoToDeclarationLine = stxVariable._pField.LineDecl;
        }
        else if (stxVariable._pParent != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pParent.File;
            _nGoToDefinitionLine = stxVariable._pParent.Line;
            _nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
            _nGoToDeclarationLine = stxVariable._pParent.LineDecl;
        }
    }
    else if (stxVariable.IsFunction || stxVariable.IsSub || stxVariable.IsTask)
    {
        if (stxVariable._pField != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pField.File;
            _nGoToDefinitionLine = stxVariable._pField.Line;
            _nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
            _nGoToDeclarationLine = stxVariable._pField.LineDecl;
        }
        else if (stxVariable._pParent != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pParent.File;
            _nGoToDefinitionLine = stxVariable._pParent.Line;
            _nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
            _nGoToDeclarationLine = stxVariable._pParent.LineDecl;
        }
    }
    else if (stxVariable.IsProperty)
    {
        if (stxVariable._pField != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pField.File;
            _nGoToDefinitionLine = stxVariable._pField.Line;
            _nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
            _nGoToDeclarationLine = stxVariable._pField.LineDecl;
        }
    }
    else if (stxVariable.IsType)
    {
        // Types prefer a field, then the parent, and finally the type's own position, which is
        // then used for both definition and declaration.
        if (stxVariable._pField != null) // class, struct, enum pp.
        {
            _nGoToDefinitionFileIndex = stxVariable._pField.File;
            _nGoToDefinitionLine = stxVariable._pField.Line;
            _nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
            _nGoToDeclarationLine = stxVariable._pField.LineDecl;
        }
        else if (stxVariable._pParent != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pParent.File;
            _nGoToDefinitionLine = stxVariable._pParent.Line;
            _nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
            _nGoToDeclarationLine = stxVariable._pParent.LineDecl;
        }
        else
        {
            // A type has only one position here, so both commands jump to the same line.
            _nGoToDefinitionFileIndex = stxVariable._pType.File;
            _nGoToDefinitionLine = stxVariable._pType.Line;
            _nGoToDeclarationFileIndex = stxVariable._pType.File;
            _nGoToDeclarationLine = stxVariable._pType.Line;
        }
    }
    else if (stxVariable.IsEnum)
    {
        if (stxVariable._pField != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pField.File;
            _nGoToDefinitionLine = stxVariable._pField.Line;
            _nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
            _nGoToDeclarationLine = stxVariable._pField.LineDecl;
        }
    }
    else if (stxVariable.IsConst) // enums
    {
        if (stxVariable._pParent != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pParent.File;
            _nGoToDefinitionLine = stxVariable._pParent.Line;
            _nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
            _nGoToDeclarationLine = stxVariable._pParent.LineDecl;
        }
    }
    else
    {
        // Any other symbol gets a location only when it is a parser call with a parent symbol.
        if (stxVariable._enClass == Solnolia.Common.VelneNex.SymbolClass.eClassParserCall && stxVariable._pParent != null)
        {
            _nGoToDefinitionFileIndex = stxVariable._pParent.File;
            _nGoToDefinitionLine = stxVariable._pParent.Line;
            _nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
            _nGoToDeclarationLine = stxVariable._pParent.LineDecl;
        }
    }

    return strResolvedToken;
}

/// <summary>
/// The shown type is the display name of the resolved variable's type, not the declared text kept
/// in _textualVarType.
/// </summary>
private string GetResolvedType(Variable stxVariable)
{
    return stxVariable._pType.GetDisplayName();
}

/// <summary>
/// Recursively collects into arrTypeNames the name of every interface or base type that has a
/// member named strIdentifier, compared without case. Interfaces are searched first, each followed
/// by its own base interfaces, and then the base-type chain, so the list can hold several names and
/// repeats.
/// </summary>
private void FindMethodInInterfaceAndBaseTypes(Solnolia.Common.VelneNex.Types pInterfaceTypes, Solnolia.Common.VelneNex.Type pBaseType, string strIdentifier, List<string> arrTypeNames)
{
    if (pInterfaceTypes != null && pInterfaceTypes.Count > 0)
    {
        foreach (var pInterfaceType in pInterfaceTypes)
        {
            if (pInterfaceType?.Fields != null)
            {
                // Members form a linked list that ends at null or at a tail marker; both stop the
                // walk.
                for (Solnolia.Common.VelneNex.Symbol pFn = pInterfaceType.Fields._pFirst; pFn != null && !pFn.IsTail(); pFn = pFn.Next)
                {
                    if (pFn.IsFunction() || pFn.IsSub() || pFn.IsProperty())
                    {
                        if (String.Compare(pFn.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
                            arrTypeNames.Add(pInterfaceType.Name.GetIdent());
                    }
                }

                // Recursive in base interfaces
                FindMethodInInterfaceAndBaseTypes(pInterfaceType.Interfaces, pInterfaceType.BaseType, strIdentifier, arrTypeNames);
            }
        }
    }

    // Void marks the end of the base-type chain.
    if (pBaseType != null && !pBaseType.IsVoid())
    {
        // From base type
        if (pBaseType.Fields != null)
        {
            for (Solnolia.Common.VelneNex.Symbol pFn = pBaseType.Fields._pFirst; pFn != null && !pFn.IsTail(); pFn = pFn.Next)
            {
                // Base types also match plain fields, while interfaces match only functions, subs
                // and properties.
                if (pFn.IsFunction() || pFn.IsSub() || pFn.IsProperty() || pFn.IsField())
                {
                    if (String.Compare(pFn.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
                        arrTypeNames.Add(pBaseType.Name.GetIdent());
                }
            }
        }

        // Recursive in base interfaces
        FindMethodInInterfaceAndBaseTypes(pBaseType.Interfaces, pBaseType.BaseType, strIdentifier, arrTypeNames);
    }
}


/// <summary>
/// Finds the function-like scope that covers the line in the editor's current file and returns its
/// name and line range. It returns false when no project, symbol table, scope or matching symbol
/// exists, and true only for a non-empty name.
/// </summary>
private bool GetScopeFunctionName(int nLineNumber, out string strScopeFunctionName, out int nFirstLine, out int nLastLine)
{
    strScopeFunctionName = string.Empty;
    nFirstLine = 0;
    nLastLine = 0;

    if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
        return false;

    ISymbolService service = ServiceProvider.Get<ISymbolService>();
    ISymbols symbols = service.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
    if (symbols == null)
        return false;

    SymbolsContainer symbolsContainer = symbols as SymbolsContainer;
    if (symbolsContainer != null)
    {
        if (symbolsContainer.Symbols == null)
            return false;
        // The lookup is by the document's file name and line, so it depends on the editor showing
        // a saved file whose name the symbol table knows.
        Scope pScope = ((Solnolia.Common.VelneNex.Symbols)symbolsContainer.Symbols).FindScope(_avalonEditControl.AvalonTextEditor?.Document.FileName, nLineNumber);
        if (pScope != null)
        {
            // The scope's own name is used to look up the symbol, which then supplies the display
            // name.
            Solnolia.Common.VelneNex.Symbol pSymbolFn = ((Solnolia.Common.VelneNex.Symbols)symbolsContainer.Symbols).FindSymbol(pScope._strName.GetIdent()); // !! increment referenze count !
            if (pSymbolFn == null)
                return false;
            // Defect UFR05142- File-Links are not build for actions
            if (String.IsNullOrEmpty(pSymbolFn.GetName()))
                strScopeFunctionName = pScope._strName.GetIdent(); // On parser calls inside actions STX ends with STX
            else
                strScopeFunctionName = pSymbolFn.GetName();
            nFirstLine = pScope._nFirstLine;
            nLastLine = pScope._nLastLine;
        }

        // If no scope covers the line, the name stays empty and the outputs keep 0, 0.
        return !string.IsNullOrEmpty(strScopeFunctionName);
    }

    return false;
}
/// <summary>
/// Finds the structured type declared around the line and returns its name, line range and object
/// flag. A type named "struct" with a linked symbol is reported only through strImplicitStruct, and
/// the result is false.
/// </summary>
private bool GetStructuredTypeName(int nLineNumber, out string strStructuredTypeName, out int nFirstLine, out int nLastLine, out bool bObject, out string strImplicitStruct)
{
    strStructuredTypeName = string.Empty;
    strImplicitStruct = string.Empty;
    nFirstLine = 0;
    nLastLine = 0;
    bObject = false;

    if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig)) return false;

    ISymbolService service = ServiceProvider.Get<ISymbolService>();
    ISymbols symbols = service.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
    if (symbols == null)
        return false;

    SymbolsContainer symbolsContainer = symbols as SymbolsContainer;
    if (symbolsContainer != null)
    {
        if (symbolsContainer.Symbols == null)
            return false;

        bool bIsOpenInEditor = _avalonEditControl.AvalonTextEditor != null &&
            _avalonEditControl.AvalonTextEditor.Document != null &&
            System.IO.File.Exists(_avalonEditControl.AvalonTextEditor.Document.FileName);

        // The type is looked up by the document's file name and line in the same way as in
        // GetScopeFunctionName.
        Solnolia.Common.VelneNex.Type pType = ((Solnolia.Common.VelneNex.Symbols)symbolsContainer.Symbols).FindType(_avalonEditControl.AvalonTextEditor?.Document?.FileName, nLineNumber);
        if (pType != null)
        {
            // For a type named "struct" with a tail link, this name stays set while the line range
            // stays 0, 0, and the method returns true.
            strStructuredTypeName = pType.Name.GetIdent();

            // Enum case-branch parent need not structured type
            if (String.Compare(pType.Name.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) != 0)
            {
                // Only real named types report their line range and whether they are objects.
                nFirstLine = pType.FirstLine;
                nLastLine = pType.LastLine;
                bObject = (pType.SymbolType == Solnolia.Common.VelneNex.SymbolType.eSymTypeObject);
            }
            // Struct prefix type declaration
            else if (pType.Link.IsTail() == false)
            {
                // The linked symbol's name is returned as the implicit struct, and the main name
                // is cleared so the caller sees no structured scope.
                strImplicitStruct = pType.Link.Name.GetIdent();
                strStructuredTypeName = string.Empty;
            }
        }

        // True only when a usable type name is left.
        return !string.IsNullOrEmpty(strStructuredTypeName);
    }
    return false;
}
#endregion



/// <summary>
/// Puts the caret under the mouse on right-click so the word, scope and breakpoint lookups in
/// ContextMenuOnOpened use the clicked position. A click outside text gives no position and leaves
/// the caret where it was.
/// </summary>
private void TextAreaOnMouseRightButtonDown(object sender, MouseButtonEventArgs e)
{
    // Caret is placed automatically by Win32 but not in AvalonEdit 		
    TextViewPosition? positon = _avalonEditControl.AvalonTextEditor.GetPositionFromPoint(e.GetPosition(_avalonEditControl.AvalonTextEditor));
    // Don't place caret on white space
    if (positon.HasValue)
        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Position = positon.Value;
}

/// <summary>
/// The first editor only closes the host popup menu on focus; unlike the second editor, it keeps no
/// focus flag.
/// </summary>
private void AvalonTextEditorOnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
{
     // Close MFC Popup Menue for extern messages in C++ main window, BUG518595
    _avalonEditCallback.CloseMFCPopupMenu();
}

/// <summary>
/// Along with closing the popup, this sets the focus flag that the second editor's marker
/// invalidation reads.
/// </summary>
private void AvalonTextEditorOnGotKeyboardFocus2(object sender, KeyboardFocusChangedEventArgs e)
{
     // Close MFC Popup Menue for extern messages in C++ main window, BUG518595
    _avalonEditCallback.CloseMFCPopupMenu();

    // Set focus flag for TextMarker invalidation
    _avalonTextEditor2HasFocus = true;
}

/// <summary>
/// Clearing the flag on focus loss keeps it true only while the second editor has keyboard focus.
/// </summary>
private void AvalonTextEditor2OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
{
    // Set focus flag for TextMarker invalidation
    _avalonTextEditor2HasFocus = false;
}

/// <summary>
/// Relative to last save:, unsave documents are dirty. Sets document
/// </summary>
private void OnIsModifiedChanged(object sender, EventArgs e)
{
    // Set document as not saved   
    _avalonEditCallback.SetModified(_avalonEditControl.AvalonTextEditor.IsModified);
}

/// <summary>
/// Copy and cut in the host menu are enabled exactly when some text is selected.
/// </summary>
private void TextAreaOnSelectionChanged(object sender, EventArgs e)
{
    bool bIsSelectionEmpty = _avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty;
    _avalonEditCallback.EnableCopyInMenu(!bIsSelectionEmpty);
    _avalonEditCallback.EnableCutInMenu(!bIsSelectionEmpty);

    // Nothing further happens while a selection exists; the highlight work only runs when the
    // selection becomes empty.
    if (_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty == true)
    {
        // With no backup, the mark highlight is cleared when the selection becomes empty.
        if (string.IsNullOrEmpty(_markSelectionTokenBackup))
        {
            _markSelectionColorizer.MarkSelectionToken = string.Empty;
            return;
        }

        // Re-highlight all
        _markSelectionColorizer.MarkSelectionToken = _markSelectionTokenBackup;
        _markSelectionTokenBackup = string.Empty;

        // The backed-up highlight token and selection are restored once and then both backups are
        // cleared, so a later empty selection clears the highlight instead.
        _avalonEditControl.AvalonTextEditor.TextArea.Selection = _markSelectionBackup;
        _markSelectionBackup = null;
    }
}
}
}
