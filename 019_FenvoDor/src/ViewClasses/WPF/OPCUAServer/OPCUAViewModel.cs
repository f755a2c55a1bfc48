/*
 * Backs the OPC UA server settings page. It exposes the server settings held in an OPCUAServerData
 * object for binding, builds the lists of variables and functions offered for publishing, and
 * reads the server and program state from the controller. Each list row pairs a current compiler
 * symbol with a saved entry found by case-insensitive name. When no saved entry exists, a new one
 * is created and added to the saved configuration, so rows and configuration share the same entry
 * objects. Setters write through to the data object, raise change notifications and run the
 * project-modified command. RefreshStatus stores integer codes that the image and text getters
 * translate for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Solnolia.Common;
using Solnolia.Common.Connectivity;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Controls;
using Solnolia.Controls.WPF;
using Solnolia.Jet64DotNet;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.Utilities;

// ReSharper disable StringLiteralTypo

namespace FenvoDor.ViewClasses.WPF.OPCUAServer
{
    /// <summary>
    /// Implements IDataErrorInfo only for the credential checks in the indexer. Error always
    /// returns null.
    /// </summary>
    public class OPCUAViewModel : INotifyPropertyChanged, IDisposable, IDataErrorInfo
    {
        /// <summary>
        /// Saved server configuration. The view model keeps no copy of the settings and reads and
        /// writes every setting through this object. The symbol and function builders append new
        /// entries to its Symbols and Functions lists.
        /// </summary>
        readonly OPCUAServerData _opcuaServerData;
        /// <summary>
        /// Run after every user change to the saved configuration. It is also handed to each row so
        /// rows can do the same.
        /// </summary>
        readonly ActionCommand _setProjectModifiedCommand;
        /// <summary>
        /// Only handed to each row; the view model itself never executes it.
        /// </summary>
        readonly ActionCommand _forceCompileCommand;
        readonly ImageSource _showPasswordImage;
        ICommand _showPasswordCommand;
        ICommand _resetToDefaultsCommand;
        ICommand _refreshStatusCommand;
        ICommand _showErrorDetailsCommand;
        /// <summary>
        /// Toggled by ShowPassword. PasswordHidden and PasswordShown are its two opposite views.
        /// </summary>
        bool _bShowPassword;
        /// <summary>
        /// Header check box states. The builders start them at true and clear them when any row is
        /// new or unpublished, or, for _bAllReadOnly, writable.
        /// </summary>
        bool _bAllPublished;
        bool _bAllFunctionsPublished;
        bool _bAllReadOnly;
        /// <summary>
        /// The '|'-separated file index list, kept so RefreshSymbols can rebuild the set when it is
        /// called with an empty list.
        /// </summary>
        string _strLibraryFileIndexList;
        /// <summary>
        /// File indices whose symbols and functions are left out of both lists. It must be built
        /// before CreateSymbols or CreateFunctions runs, because both read it.
        /// </summary>
        HashSet<int> _libraryFileIndexSet;
        /// <summary>
        /// Fixed at construction. When false, the matching list is never created and its property
        /// returns null.
        /// </summary>
        readonly Boolean _bUseSymbols;
        readonly Boolean _bUseFunctions;
        readonly IControllerData _controllerData;
        /// <summary>
        /// Register numbers that RefreshStatus reads for the server state and the licence state.
        /// </summary>
        uint _regOPCUAServerState = 541004;
        uint _regLicenceState = 550800;
        /// <summary>
        /// -11 marks a value not read yet, or a read that failed. The getters show it as unknown
        /// with the white icon.
        /// </summary>
        int _valueOPCUAServerState = -11;
        int _valueProgramIsRunning = -11;
        /// <summary>
        /// Converted once in the constructor and reused by every state getter.
        /// </summary>
        readonly ImageSource _whiteOffIcon;
        readonly ImageSource _greenOnIcon;
        readonly ImageSource _amberOnIcon;
        readonly ImageSource _redOnIcon;

        /// <summary>
        /// Rows bound to the views. Each row wraps an entry that also lives in _opcuaServerData.
        /// </summary>
        readonly ObservableImmutableList<ObservableOPCUASymbol> _symbols;
        readonly ObservableImmutableList<ObservableOPCUAFunction> _functions;

        /// <summary>
        /// CreateLibraryFileIndexSet must run before each builder, because the builders filter with
        /// _libraryFileIndexSet. When both flags are set, the set is built twice from the same
        /// string with the same result.
        /// </summary>
        public OPCUAViewModel(OPCUAServerData opcuaServerData, ActionCommand setProjectModifiedCommand, ActionCommand forceCompileCommand, 
                              IControllerData cData, Boolean bUseSymbols, Boolean bUseFunctions, String strLibraryFileIndexList)
        {
            _opcuaServerData = opcuaServerData;
            _setProjectModifiedCommand = setProjectModifiedCommand;
            _forceCompileCommand = forceCompileCommand;
            _strLibraryFileIndexList = strLibraryFileIndexList;
            _bUseSymbols = bUseSymbols;
            _bUseFunctions = bUseFunctions;
            _controllerData = cData;
            _showPasswordImage = GetImageSourceFromIcon(Resources.MagnifierEyeIcon);
            _whiteOffIcon = GetImageSourceFromIcon(Solnolia.Controls.Properties.Resources.white_off);
            _greenOnIcon = GetImageSourceFromIcon(Solnolia.Controls.Properties.Resources.green_on);
            _amberOnIcon = GetImageSourceFromIcon(Solnolia.Controls.Properties.Resources.amber_on);
            _redOnIcon = GetImageSourceFromIcon(Solnolia.Controls.Properties.Resources.red_on);

            if (_bUseSymbols)
            {
                _symbols = new ObservableImmutableList<ObservableOPCUASymbol>();
                CreateLibraryFileIndexSet();
                CreateSymbols();
            }
             

            if (_bUseFunctions)
            {
                _functions = new ObservableImmutableList<ObservableOPCUAFunction>();
                CreateLibraryFileIndexSet();
                CreateFunctions();
            }

            // Attached last, so changes made while the lists are built cannot reach the handler.
            // Dispose detaches it.
            _opcuaServerData.PropertyChanged += OpcuaServerDataOnPropertyChanged;
        }

        /// <summary>
        /// Converts a GDI icon to a WPF image by way of a GDI bitmap handle, using the full bitmap
        /// and default size options.
        /// </summary>
        ImageSource GetImageSourceFromIcon(Icon icon)
        {
            return Imaging.CreateBitmapSourceFromHBitmap(icon.ToBitmap().GetHbitmap(), IntPtr.Zero,
                Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// Only detaches from the data object's PropertyChanged, so the data object stops calling
        /// into this view model. Icons and lists stay as they are.
        /// </summary>
        public void Dispose()
        {
            _opcuaServerData.PropertyChanged -= OpcuaServerDataOnPropertyChanged;
        }

        /// <summary>
        /// Re-raises each change from the data object under the same name. A binding here updates
        /// only when that name matches a property of this class.
        /// </summary>
        void OpcuaServerDataOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged(args.PropertyName);
        }

        //
        // Creates the symbols used in combobox for the OPCUAServer.xml
        //
        public void CreateSymbols()
        {
            // Every row is rebuilt. The header flags start true and any new or unpublished row
            // turns them off. For example, three saved rows that are all published and read-only
            // leave both flags true.
            _symbols.Clear();
            _bAllPublished = true;
            _bAllReadOnly = true;

            // Collected once per call for the segment address conversion. A symbol qualifies when
            // its name contains that text anywhere.
            List<Symbol> SegmentTypeSymbols = ServiceProvider.Get<ISymbolService>().CurrentSymbols.Where(s => s.GetName().Contains("__memory_segment")).ToList();

            foreach (Symbol stxSymbol in ServiceProvider.Get<ISymbolService>().CurrentSymbols)
            {

                // Ignore everything with __cpp or __fb_cpp in _file_
                // Ignore everything with __Jac64 or __Cam64 in _file_
                // Ignore everything that is not a variable
                // Ignore everything that is not a global symbol
                // Ignore everything with type enumbit or bit
                // Ignore everything with type pointer
                // Ignore everything with accessmod NoAccess 

                Boolean Ignore = stxSymbol.IsPlatforms() ||
                                 !stxSymbol.IsVar() ||
                                 !stxSymbol.IsGlobal() ||
                                 !stxSymbol.IsIntellisense() ||
                                 _libraryFileIndexSet.Contains(stxSymbol.File) ||
                                 stxSymbol.Type.IsEnumBits() ||
                                 stxSymbol.Type.IsBit() ||
                                 stxSymbol.Type.IsPointer() ||
                                 stxSymbol.GetAccessMode() == AccessMode.NoAccess;

                // Beyond the listed rules, symbols not marked for intellisense and symbols whose
                // File index is in _libraryFileIndexSet are also skipped.
                if (Ignore) continue;

                ObservableOPCUASymbol symb = new ObservableOPCUASymbol();
                // The name match ignores case, so a saved 'Counter' pairs with a current
                // 'COUNTER'. If the saved list holds duplicates, the first one wins.
                OPCUASymbol itemToAdd = _opcuaServerData.Symbols.FirstOrDefault(item => String.Compare(item.SymbolName, stxSymbol.GetName(), StringComparison.OrdinalIgnoreCase) == 0);

                // With no saved entry, one is built from the compiler symbol and appended to the
                // saved list. Saved entries whose variable no longer exists stay in the
                // configuration but get no row.
                if (itemToAdd == null)
                {
                    // Access stores the numeric value of the AccessMode enum.
                    itemToAdd = new OPCUASymbol
                                {
                                    SymbolName = stxSymbol.GetName(),
                                    DataType = stxSymbol.Type.GetName(),
                                    Address = stxSymbol.Addr,
                                    Access = (int)stxSymbol.GetAccessMode(),
                                };

                    // Search, for symbols which are placed in a memory segment
                    switch (stxSymbol.GetAccessMode())
                    {
                        // Only SegmentOptRW symbols have their address converted. Every other mode
                        // keeps the compiler address.
                        case AccessMode.SegmentOptRW:
                            {
                                int SymbAdr = itemToAdd.Address;
                                foreach (Symbol SegmentTypSymb in SegmentTypeSymbols)
                                {
                                    // The value of all __memory_segment symbols is assigned in the startup function in page server4k.cpp  
                                    // The symbol consists of 3 numbers separated by commas
                                    // e.g. "ScanBuffer2___memory_segment": 14592,16384,12000",
                                    // [0] is the optimized start address in bytes, [1] is the end address in bytes. [2] is the optimized start address in 4 byte size.
                                    // Which sample symbol has the relevant address, can be found with the address of the variable ScanBuffer2.
                                    // The corresponding read address has then to be calculated.
                                    string[] Addr = SegmentTypSymb.Value.StringValue.Split(',');

                                    // Each segment value needs at least three comma-separated
                                    // parts. A part that does not parse leaves its number at 0.
                                    Int64.TryParse(Addr[0], out Int64 OptAddress);
                                    Int64.TryParse(Addr[1], out Int64 EndAddress);
                                    Int64.TryParse(Addr[2], out Int64 OptAddress4);

                                    // Converts a segment-placed address by locating the segment
                                    // whose 4-byte-unit range holds it. The offset is SymbAdr / 4
                                    // - OptAddress4, and it must be zero or more and below
                                    // EndAddress - OptAddress. For example, with segment values
                                    // 14592,16384,12000 and SymbAdr 48400, the offset is 12100 -
                                    // 12000 = 100, which lies inside 0..1792, so the result is
                                    // 100 + 14592 = 14692. An offset of exactly zero also
                                    // matches.
                                    if ((SymbAdr / 4 - OptAddress4) >= 0 && ((SymbAdr / 4 - OptAddress4) < (EndAddress - OptAddress)))
                                    {
                                        // SymbAdr / 4 is integer division, so 48402 yields the
                                        // same 12100 as 48400 and the same result 14692. The first
                                        // matching segment wins and the loop stops.
                                        itemToAdd.Address = (Int32)((SymbAdr / 4 - OptAddress4) + OptAddress);
                                        break;
                                    }
                                }
                                // Leaves the switch. Without a matching segment, the address stays
                                // the compiler address.
                                break;
                            }
                        default:
                            break;
                    }

                    // Instead of displaying "Array" in the OPCUAServer config, display the base type if it can be found
                    // E.g. Array of U32
                    if (String.Compare(itemToAdd.DataType, "Array", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Without a base type, or with a void one, the text stays plain 'Array'.
                        if (stxSymbol.Type.BaseType != null)
                        {
                            if (!stxSymbol.Type.BaseType.IsVoid())
                            {
                                itemToAdd.DataType += " Of " + stxSymbol.Type.BaseType.GetName();
                            }
                        }
                    }

                    // The row and the saved list hold this same object, so later edits through the
                    // row change the saved configuration.
                    symb.OPCUASymbol = itemToAdd;

                    _opcuaServerData.Symbols.Add(itemToAdd);

                    // Rows run the project-modified command themselves when the user edits them.
                    symb.SetProjectModifiedCommand = _setProjectModifiedCommand;

                    (String, String) strErrorMessage = CheckSymbolForPublishing(stxSymbol);
                    // Item1 is null when every check passes. Item2 is only set when two or more
                    // checks fail.
                    symb.ErrorMessageIfSymbolNotValid = strErrorMessage.Item1;
                    symb.ErrorTooltipIfSymbolNotValid = strErrorMessage.Item2;
                    symb.ForceCompileCommand = _forceCompileCommand;

                    // A new entry always clears both header flags, whatever Publish and ReadOnly
                    // hold on the new object.
                    _bAllPublished = false;
                    _bAllReadOnly = false;
                }
                else
                {
                    // A saved entry keeps its Publish and ReadOnly choices, while the
                    // compiler-derived fields below are overwritten.
                    symb.OPCUASymbol = itemToAdd;

                    // Saved entries are refreshed from the current symbol table, because type,
                    // address and access may change between compiles. The address gets the same
                    // segment conversion used for new entries.
                    symb.OPCUASymbol.DataType = stxSymbol.Type.GetName();
                    // Gives the same address as the new-entry path computes inline, through the
                    // shared segment search in ConvertSegmentAddress.
                    symb.OPCUASymbol.Address = ConvertSegmentAddress(stxSymbol, SegmentTypeSymbols);
                    symb.OPCUASymbol.Access = (int)stxSymbol.GetAccessMode();

                    // Instead of displaying "Array" in the OPCUAServer config, display the base type if it can be found
                    // E.g. Array of U32
                    if (String.Compare(symb.DataType, "Array", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (stxSymbol.Type.BaseType!=null)
                        {
                            if (!stxSymbol.Type.BaseType.IsVoid())
                            {
                                symb.DataType += " Of " + stxSymbol.Type.BaseType.GetName();
                            }
                        }
                    }

                    symb.SetProjectModifiedCommand = _setProjectModifiedCommand;

                    (String, String) strErrorMessage = CheckSymbolForPublishing(stxSymbol);
                    symb.ErrorMessageIfSymbolNotValid = strErrorMessage.Item1;
                    symb.ErrorTooltipIfSymbolNotValid = strErrorMessage.Item2;
                    symb.ForceCompileCommand = _forceCompileCommand;

                    // Saved choices drive the header flags. One unpublished row clears
                    // AllPublished, and one writable row clears AllReadOnly.
                    if (!itemToAdd.Publish)
                    {
                        _bAllPublished = false;
                    }

                    if (!itemToAdd.ReadOnly)
                    {
                        _bAllReadOnly = false;
                    }
                }

                // Every symbol that passed the filter gets exactly one row, whether its entry was
                // new or saved.
                _symbols.Add(symb);
            }

            //
            // Special case: no symbol file present (enabled by persistent flag)
            //
            if (!ServiceProvider.Get<ISymbolService>().CurrentSymbols.Any())
            {
                foreach (OPCUASymbol symbol in _opcuaServerData.Symbols)
                {
                    ObservableOPCUASymbol newObs = new ObservableOPCUASymbol
                                                   {
                                                       OPCUASymbol = symbol,
                                                       SetProjectModifiedCommand = _setProjectModifiedCommand,
                                                       ForceCompileCommand = _forceCompileCommand,
                                                   };
                    if (!symbol.Publish)
                    {
                        _bAllPublished = false;
                    }

                    if (!symbol.ReadOnly)
                    {
                        _bAllReadOnly = false;
                    }

                    _symbols.Add(newObs);
                }
            }
        }

        /// <summary>
        /// Runs the segment search for a saved entry. Symbols not in SegmentOptRW mode, and
        /// addresses no segment covers, come back unchanged. With segment 14592,16384,12000,
        /// address 60000 gives 15000 - 12000 = 3000, which is not below 1792, so that segment does
        /// not match.
        /// </summary>
        Int32 ConvertSegmentAddress(Symbol stxSymbol, List<Symbol> segmentTypeSymbols)
        {
            int SymbAdr = stxSymbol.Addr;
            if (stxSymbol.GetAccessMode() != AccessMode.SegmentOptRW) return SymbAdr;
            foreach (Symbol SegmentTypSymb in segmentTypeSymbols)
            {
                string[] Addr = SegmentTypSymb.Value.StringValue.Split(',');
                Int64.TryParse(Addr[0], out Int64 OptAddress);
                Int64.TryParse(Addr[1], out Int64 EndAddress);
                Int64.TryParse(Addr[2], out Int64 OptAddress4);
                if ((SymbAdr / 4 - OptAddress4) >= 0 && ((SymbAdr / 4 - OptAddress4) < (EndAddress - OptAddress)))
                {
                    return (Int32)((SymbAdr / 4 - OptAddress4) + OptAddress);
                }
            }
            return SymbAdr;
        }

        /// <summary>
        /// Walks the scope chain from the given entry to the tail marker and formats only the
        /// parameters. Each becomes 'name:type', or just 'name' for a void type, prefixed by 'const
        /// ref ' or 'ref ' for references. A value a of U32 and a const reference b of string give
        /// 'a:U32, const ref b:string'. With no parameters the result is empty.
        /// </summary>
        String FormatParams(Symbol param)
        {
            StringBuilder stringBuilder = new StringBuilder();

            for (; !param.IsTail(); param = param.Next)
            {
                if (param.IsParam())
                {
                    if (param.IsConstReference())
                    {
                        stringBuilder.Append("const ref ");
                    }
                    else if (param.IsVarReference())
                    {
                        stringBuilder.Append("ref ");
                    }

                    if (param.Type.IsVoid())
                    {
                        stringBuilder.AppendFormat("{0}", param.Name.GetIdent());
                    }
                    else
                    {
                        stringBuilder.AppendFormat("{0}:{1}", param.Name.GetIdent(), param.Type.Name.GetIdent());
                    }

                    stringBuilder.Append(", ");
                }
            }

            // Removes the final ', ' separator. TrimEnd strips any run of trailing commas and
            // spaces.
            return stringBuilder.ToString().TrimEnd(new[] { ',', ' ' });
        }

        //
        // Checks if a symbol is valid for publishing
        // String one: Compiler Comment "visible" in Declaration Explorer, as little additional enlightenment as possible
        // String two: Tooltip displayed in Declaration Explorer in addition to comment
        // If the strings are null, no comment is displayed and no tolltip
        // Real comment is inside tooltip, because text may become large
        //
        (String, String) CheckFunctionForPublishing(Symbol function)
        {
            // The reasons collected here feed the same three-way return as
            // CheckSymbolForPublishing.
            List<String> InvalidReasons = new List<String>();

            // Functions with signed(!) types like __i32 as parameter cannot be used by the PDOStudio
            if (function.Scope._pFirst != null)
            {
                // Starts after _pFirst, which CreateFunctions treats as the return value, so only
                // the entries after it are inspected.
                Symbol ReturnParam = function.Scope._pFirst.Next;

                while (!ReturnParam.IsTail())
                {
                    if (ReturnParam.IsParam())
                    {
                        // A parameter whose type is not an enum adds the invalid-function reason.
                        // The loop stops after the first such parameter, so at most one parameter
                        // reason is added however many fail.
                        if (ReturnParam.Type.SymbolType != SymbolType.Enum)
                        {
                            InvalidReasons.Add(Resources.CommentForInvalidFunction);
                        }
                    }
                    ReturnParam = ReturnParam.Next;
                    if (InvalidReasons.Count > 0) break;
                }
            }

            Boolean bError = false;

            // The comparison is a whole-name match ignoring case. A function named 'run' or
            // 'AddNode' is flagged, but 'RunMotor' is not.
            foreach (String StringInList in new[] { "OPCUAServer", "LoadConfiguration", "AddProvider", "AddNode", "AddData", "AddACNode", "AddACProperties", "AddMethod", "AddMethodArg", "Run" })
            {
                // Heuristics on the identifier name: Warn if it contains typical STX initialization strings
                if (String.Compare(StringInList, function.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    bError = true;
                    break;
                }
            }
            if (bError)
            {
                InvalidReasons.Add(Resources.CommentAmbiguousName);
            }

            if (InvalidReasons.Count == 0)
            {
                return (null, null);
            }

            if (InvalidReasons.Count == 1)
            {
                return (InvalidReasons[0], null);
            }

            // With two or more reasons, the short text becomes Resources.MultipleErrors and the
            // tooltip lists each reason on its own line, with the last line break trimmed. For
            // example, a non-enum parameter plus the name 'Run' gives both texts in the tooltip.
            StringBuilder stringBuilder = new StringBuilder();

            foreach (String textForBuilding in InvalidReasons)
            {
                stringBuilder.AppendLine(textForBuilding);
            }

            return (Resources.MultipleErrors, stringBuilder.ToString().TrimEnd(new[] { '\r', '\n' }));
        }

        //
        // Checks if a symbol is valid for publishing
        // String one: Compiler Comment "visible" in Declaration Explorer, as little additional enlightenment as possible
        // String two: Tooltip displayed in Declaration Explorer in addition to comment
        // If the strings are null, no comment is displayed and no tolltip
        // Real comment is inside tooltip, because text may become large
        //
        (String, String) CheckSymbolForPublishing(Symbol symbol)
        {
            // Each failed check appends one reason, in the order string, open array, pointer,
            // enum, name.
            List<String> InvalidReasons = new List<String>();

            // Only types named exactly 'string' (ignoring case) with Length below 255 are flagged.
            // A string[128] is reported; a length of 255 or more is not.
            if (symbol.Type.IsString())
            {
                // User defined string e.g. 'string[128]' are not allowed. Warn for it
                if ((symbol.Type.Length < 255) && String.Compare(symbol.Type.Name.GetIdent(), "string", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    InvalidReasons.Add(Resources.CommentStringType);
                }
            }
            if (symbol.Type.IsOpenArray())
            {
                InvalidReasons.Add(Resources.CommentOpenArray);
            }
            if (symbol.Type.IsPointer())
            {
                InvalidReasons.Add(Resources.CommentPointerType);
            }
            if (symbol.Type.IsEnum())
            {
                // User defined enums (declared only once) are searched for, type name is "enum"
                if (String.Compare(symbol.Type.Name.GetIdent(), "enum", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    InvalidReasons.Add(Resources.CommentEnumType);
                }
            }

            Boolean bError = false;
            // Same whole-name, case-insensitive list as for functions, so a variable called 'Run'
            // is flagged but 'RunCount' is not.
            foreach (String StringInList in new[] { "OPCUAServer", "LoadConfiguration", "AddProvider", "AddNode", "AddData", "AddACNode", "AddACProperties", "AddMethod", "AddMethodArg", "Run" })
            {
                // Heuristics on the identifier name: Warn if it contains typical STX initialization strings
                if (String.Compare(StringInList, symbol.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    bError = true;
                    break;
                }
            }
            if (bError)
            {
                InvalidReasons.Add(Resources.CommentAmbiguousName);
            }

            if (InvalidReasons.Count == 0)
            {
                return (null, null);
            }

            if (InvalidReasons.Count == 1)
            {
                return (InvalidReasons[0], null);
            }

            StringBuilder stringBuilder = new StringBuilder();

            foreach (String textForBuilding in InvalidReasons)
            {
                stringBuilder.AppendLine(textForBuilding);
            }

            return (Resources.MultipleErrors, stringBuilder.ToString().TrimEnd(new[] { '\r', '\n' }));
        }

        //
        // Creates the functions used in the treeview for the OPCUAServer.xml
        //
        void CreateFunctions()
        {
            // Every function row is rebuilt. _bAllFunctionsPublished starts true and is cleared by
            // any new or unpublished function.
            _functions.Clear();
            _bAllFunctionsPublished = true;

            foreach (Symbol stxFunction in ServiceProvider.Get<ISymbolService>().CurrentSymbols)
            {
                // The checks below keep only functions and subs whose parent scope exists and is
                // global, that are intellisense-visible, outside platform code and outside the
                // library files.
                if (stxFunction.IsPlatforms())
                {
                    continue;
                }

                // Reject global declarations
                if (!stxFunction.IsFunction() && !stxFunction.IsSub())
                    continue;

                if (stxFunction.Scope._pParent == null)
                    continue;

                if (!(stxFunction.Scope._pParent.IsGlobal()))
                    continue;

                if (!stxFunction.IsIntellisense())
                {
                    continue;
                }

                if (_libraryFileIndexSet.Contains(stxFunction.File))
                {
                    continue;
                }

                ObservableOPCUAFunction observableFunction = new ObservableOPCUAFunction();
                // Matched against saved entries by name ignoring case, as for symbols.
                OPCUAFunction itemToAdd = _opcuaServerData.Functions.FirstOrDefault(symb => String.Compare(symb.Name, stxFunction.GetName(), StringComparison.OrdinalIgnoreCase) == 0);

                if (itemToAdd == null)
                {
                    itemToAdd = new OPCUAFunction();

                    itemToAdd.Name = stxFunction.GetName();

                    // The first entry of the function's scope is taken as the return value, and
                    // the parameter list starts right after it.
                    Symbol returnValue = stxFunction.Scope._pFirst;
                    Symbol firstParam = returnValue.Next;
                    itemToAdd.Parameters = FormatParams(firstParam);

                    itemToAdd.ReturnValue = returnValue.Type.Name.GetIdent();

                    observableFunction.OPCUAFunction = itemToAdd;

                    (String, String) checkResult = CheckFunctionForPublishing(stxFunction);

                    observableFunction.ErrorMessageIfFunctionNotValid = checkResult.Item1;
                    observableFunction.ErrorTooltipIfFunctionNotValid = checkResult.Item2;

                    // New entries are appended to the saved function list and count as unpublished
                    // for the header flag.
                    _opcuaServerData.Functions.Add(itemToAdd);

                    observableFunction.SetProjectModifiedCommand = _setProjectModifiedCommand;
                    observableFunction.ForceCompileCommand = _forceCompileCommand;

                    _bAllFunctionsPublished = false;
                }
                else
                {
                    // A saved entry keeps its Publish choice. Parameter text, return type and
                    // check results are recomputed, so they follow signature changes between
                    // compiles.
                    observableFunction.OPCUAFunction = itemToAdd;

                    Symbol returnValue = stxFunction.Scope._pFirst;
                    Symbol firstParam = returnValue.Next;
                    observableFunction.OPCUAFunction.Parameters = FormatParams(firstParam);

                    observableFunction.OPCUAFunction.ReturnValue = returnValue.Type.Name.GetIdent();

                    (String, String) checkResult = CheckFunctionForPublishing(stxFunction);

                    observableFunction.ErrorMessageIfFunctionNotValid = checkResult.Item1;
                    observableFunction.ErrorTooltipIfFunctionNotValid = checkResult.Item2;

                    observableFunction.SetProjectModifiedCommand = _setProjectModifiedCommand;
                    observableFunction.ForceCompileCommand = _forceCompileCommand;

                    if (!itemToAdd.Publish)
                    {
                        _bAllFunctionsPublished = false;
                    }
                }

                // One row per function that passed the filters, whether its entry was new or
                // saved.
                _functions.Add(observableFunction);
            }

            //
            // Special case: no symbol file present (enabled by persistent flag)
            //
            if (!ServiceProvider.Get<ISymbolService>().CurrentSymbols.Any())
            {
                // With an empty symbol table the loop above added nothing. The saved functions are
                // shown as stored, without recomputed signatures or check messages.
                foreach (OPCUAFunction function in _opcuaServerData.Functions)
                {
                    ObservableOPCUAFunction newObs = new ObservableOPCUAFunction
                    {
                        OPCUAFunction = function,
                        SetProjectModifiedCommand = _setProjectModifiedCommand,
                        ForceCompileCommand = _forceCompileCommand,
                    };
                    if (!function.Publish)
                    {
                        _bAllFunctionsPublished = false;
                    }

                    _functions.Add(newObs);
                }
            }
        }

        public ImageSource ShowPasswordImage
        {
            get
            {
                return _showPasswordImage;
            }
        }

        public ICommand ShowPasswordCommand
        {
            get
            {
                // Created on first read and reused afterwards; the command parameter is ignored.
                return _showPasswordCommand ?? (_showPasswordCommand = new RelayCommand(param =>
                {
                    ShowPassword();
                }));
            }
        }

        public void ShowPassword()
        {
            // Flips the flag and raises both derived properties, which are always opposite.
            _bShowPassword = !_bShowPassword;
            OnPropertyChanged(nameof(PasswordHidden));
            OnPropertyChanged(nameof(PasswordShown));
        }

        public Boolean PasswordHidden
        {
            get
            {
                return !_bShowPassword;
            }
        }

        public Boolean PasswordShown
        {
            get
            {
                return _bShowPassword;
            }
        }

        public String ApplicationName
        {
            get
            {
                return _opcuaServerData.ApplicationName;
            }
            set
            {
                // The data changes only when the value differs, so writing back the same text does
                // not mark the project modified.
                if (!Equals(_opcuaServerData.ApplicationName, value))
                {
                    _opcuaServerData.ApplicationName = value;
                    OnPropertyChanged(nameof(ApplicationName));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public String ServerName
        {
            get
            {
                return _opcuaServerData.ServerName;
            }
            set
            {
                if (!Equals(_opcuaServerData.ServerName, value))
                {
                    _opcuaServerData.ServerName = value;
                    OnPropertyChanged(nameof(ServerName));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public Int32 PortNumber
        {
            get
            {
                return _opcuaServerData.PortNumber;
            }
            set
            {
                if (!Equals(_opcuaServerData.PortNumber, value))
                {
                    _opcuaServerData.PortNumber = value;
                    OnPropertyChanged(nameof(PortNumber));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public Int32 MinRefreshRate
        {
            get
            {
                return _opcuaServerData.MinRefreshRate;
            }
            set
            {
                // Unlike the other setters there is no equality check, so any in-range value, even
                // the current one, is stored and marks the project modified. An out-of-range value
                // throws ArgumentException naming the range and leaves the stored value unchanged.
                if (OPCUAServerData.MinRefreshRateRange.IsInRange(value))
                {
                    _opcuaServerData.MinRefreshRate = value;
                    OnPropertyChanged(nameof(MinRefreshRate));
                    _setProjectModifiedCommand.Execute(null);
                }
                else
                {
                    throw new ArgumentException(string.Format(Resources.ErrorValueOutOfRange, OPCUAServerData.MinRefreshRateRange.Min, OPCUAServerData.MinRefreshRateRange.Max));
                }
            }
        }

        public Int32 MinTransmissionRate
        {
            get
            {
                return _opcuaServerData.MinTransmissionRate;
            }
            set
            {
                // Same range rule as MinRefreshRate, using MinTransmissionRateRange.
                if (OPCUAServerData.MinTransmissionRateRange.IsInRange(value))
                {
                    _opcuaServerData.MinTransmissionRate = value;
                    OnPropertyChanged(nameof(MinTransmissionRate));
                    _setProjectModifiedCommand.Execute(null);
                }
                else
                {
                    throw new ArgumentException(string.Format(Resources.ErrorValueOutOfRange, OPCUAServerData.MinTransmissionRateRange.Min, OPCUAServerData.MinTransmissionRateRange.Max));
                }
            }
        }

        public Boolean AnonymousLogin
        {
            get
            { 
                return _opcuaServerData.AnonymousLogin;
            }
            set
            {
                if (!Equals(_opcuaServerData.AnonymousLogin, value))
                {
                    _opcuaServerData.AnonymousLogin = value;
                    // Turning anonymous login on clears both credentials through their own
                    // setters, which mark the project modified themselves. Turning it off keeps
                    // whatever credentials are stored.
                    if (_opcuaServerData.AnonymousLogin)
                    {
                        UserName = string.Empty;
                        UserPassword = string.Empty;
                    }
                    OnPropertyChanged(nameof(AnonymousLogin));
                    // Re-raising UserName and UserPassword makes bindings read them again, so the
                    // indexer checks, which depend on AnonymousLogin, are evaluated again.
                    OnPropertyChanged(nameof(UseUserNameAndPassword));
                    OnPropertyChanged(nameof(UserName));
                    OnPropertyChanged(nameof(UserPassword));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Negated mirror of AnonymousLogin with no setter. It changes only through AnonymousLogin
        /// or ResetToDefaults.
        /// </summary>
        public Boolean UseUserNameAndPassword
        {
            get
            {
                return !_opcuaServerData.AnonymousLogin;
            }
        }

        public String UserName
        {
            get
            {
                return _opcuaServerData.UserName;
            }
            set
            {
                if (!Equals(_opcuaServerData.UserName, value))
                {
                    _opcuaServerData.UserName = value;
                    OnPropertyChanged(nameof(UserName));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public String UserPassword
        {
            get
            {
                return _opcuaServerData.UserPassword;
            }
            set
            {
                if (!Equals(_opcuaServerData.UserPassword, value))
                {
                    _opcuaServerData.UserPassword = value;
                    OnPropertyChanged(nameof(UserPassword));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public ICommand ResetToDefaultsCommand
        {
            get
            {
                return _resetToDefaultsCommand ?? (_resetToDefaultsCommand = new RelayCommand(param =>
                {
                    ResetToDefaults();
                }));
            }
        }

        void ResetToDefaults()
        {
            // The data object restores its own defaults. Each setting is then re-raised so bound
            // controls read the new values.
            _opcuaServerData.ResetToDefaults();
            OnPropertyChanged(nameof(ApplicationName));
            OnPropertyChanged(nameof(ServerName));
            OnPropertyChanged(nameof(PortNumber));
            OnPropertyChanged(nameof(MinRefreshRate));
            OnPropertyChanged(nameof(MinTransmissionRate));
            OnPropertyChanged(nameof(AnonymousLogin));
            OnPropertyChanged(nameof(UseUserNameAndPassword));
            OnPropertyChanged(nameof(UserName));
            OnPropertyChanged(nameof(UserPassword));
        }

        /// <summary>
        /// Null when the view model was built without symbols.
        /// </summary>
        public ObservableImmutableList<ObservableOPCUASymbol> Symbols 
        { 
            get 
            { 
                return _symbols; 
            } 
        }

        /// <summary>
        /// Null when the view model was built without functions.
        /// </summary>
        public ObservableImmutableList<ObservableOPCUAFunction> Functions
        {
            get
            {
                return _functions;
            }
        }

        /// <summary>
        /// Column header texts taken from resources; all are read-only.
        /// </summary>
        public string HeaderSymbolName
        {
            get
            {
                return Resources.HeaderSymbolName;
            }
        }

        public string HeaderDataType
        {
            get
            {
                return Resources.HeaderDataType;
            }
        }

        public string HeaderFunctionName
        {
            get
            {
                return Resources.HeaderFunctionName;
            }
        }

        public string HeaderFunctionParameters
        {
            get
            {
                return Resources.HeaderFunctionParameters;
            }
        }

        public string HeaderFunctionReturnValue
        {
            get
            {
                return Resources.HeaderFunctionReturnValue;
            }
        }

        public string HeaderComment
        {
            get
            {
                return Resources.HeaderComment;
            }
        }

        public Boolean AllPublished
        {
            get { return _bAllPublished; }
            // Sets Publish on every row, including rows that carry a check message. The flag is
            // only recomputed by the next CreateSymbols.
            set
            {
                _bAllPublished = value;
                OnPropertyChanged(nameof(AllPublished));

                foreach (ObservableOPCUASymbol item in _symbols)
                {
                    item.Publish = value;
                }
            }
        }

        public Boolean AllReadOnly
        {
            get { return _bAllReadOnly; }
            set
            {
                _bAllReadOnly = value;
                OnPropertyChanged(nameof(AllReadOnly));

                foreach (ObservableOPCUASymbol item in _symbols)
                {
                    item.ReadOnly = value;
                }
            }
        }

        public Boolean AllFunctionsPublished
        {
            get { return _bAllFunctionsPublished; }
            set
            {
                _bAllFunctionsPublished = value;
                OnPropertyChanged(nameof(AllFunctionsPublished));

                // Rows with a check message are skipped, so selecting all never publishes a
                // function that failed CheckFunctionForPublishing. The header flag still takes the
                // new value.
                foreach (ObservableOPCUAFunction item in _functions)
                {
                    if (String.IsNullOrEmpty(item.ErrorMessageIfFunctionNotValid))
                    {
                        item.Publish = value;
                    }
                }
            }
        }

        public void RefreshSymbols(String strLibraryFileIndexList)
        {
            // A null or empty list keeps the one from the last call or the constructor, so callers
            // can refresh without passing it again.
            if (!String.IsNullOrEmpty(strLibraryFileIndexList))
            {
                _strLibraryFileIndexList = strLibraryFileIndexList;
            }

            if (_bUseSymbols)
            {
                CreateLibraryFileIndexSet();
                CreateSymbols();
            }

            if (_bUseFunctions)
            {
                CreateLibraryFileIndexSet();
                CreateFunctions();
            }
        }

        public void CreateLibraryFileIndexSet()
        {
            _libraryFileIndexSet = new HashSet<Int32>();

            // Each piece must be a decimal integer. '3|7' gives {3, 7}, while an empty piece, as
            // in '3||7', makes Convert.ToInt32 throw FormatException. Repeated indices collapse in
            // the set.
            if (!String.IsNullOrEmpty(_strLibraryFileIndexList))
            {
                foreach (String strFileIndex in _strLibraryFileIndexList.Split('|'))
                {
                    _libraryFileIndexSet.Add(Convert.ToInt32(strFileIndex));
                }
            }
        }

        public ICommand RefreshStatusCommand
        {
            get
            {
                return _refreshStatusCommand ?? (_refreshStatusCommand = new RelayCommand(param =>
                {
                    RefreshStatus();
                }));
            }
        }

        /// <summary>
        /// Connects, reads the state, and disconnects on every call. The display only changes
        /// through the notifications raised at the end.
        /// </summary>
        public void RefreshStatus()
        {
            // First reset everything
            _valueOPCUAServerState = -11;
            _valueProgramIsRunning = -11;

            // The previous override cursor is saved and restored at the end, so a caller's own
            // override is kept.
            Cursor StoreCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;

            Jet32.INTERFACEPARAMWDotNet interfaceParamWDotNet;
            Jet32.CONNECTINFODotNet connectInfoUdpBroadcast;
            // The interface parameters come from _controllerData cast to ControllerData. The
            // broadcast connect info is not used here.
            ConnectionHelper.FillInterfaceParam(_controllerData as ControllerData, true, out interfaceParamWDotNet, out connectInfoUdpBroadcast);

            IConnectionService connectionService = ServiceProvider.Get<IConnectionService>();

            ConnectionJet32 jet32Connection = new ConnectionJet32(interfaceParamWDotNet);
            int StatusConnect = connectionService.Connect(jet32Connection);

            // A non-zero Connect result is treated as connected. On 0 no register is read and both
            // states stay -11, shown as unknown.
            if (StatusConnect != 0)
            {
                // A result of 0 from Jet32GetRegister is treated as a failed read, and the state
                // is forced back to -11.
                int iRetVal = Jet32.Jet32GetRegister(jet32Connection.Jet32Handle, _regOPCUAServerState, ref _valueOPCUAServerState);

                if (iRetVal == 0)
                {
                    // Error during reading 
                    _valueOPCUAServerState = -11;
                }

                // The controller description is found by _controllerData.CtrlType. A null result
                // skips the licence read.
                XmlControllerData controllerData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(_controllerData.CtrlType, false);
                if ((controllerData != null) && (controllerData.LicenseManager))
                {
                    int iLicenceState = 0;
                    iRetVal = Jet32.Jet32GetRegister(jet32Connection.Jet32Handle, _regLicenceState, ref iLicenceState);

                    if (iRetVal == 0)
                    {
                        // Error during reading 
                        _valueOPCUAServerState = -11;
                    }
                    else
                    {
                        // A licence state of 0 overrides the server state with 1, which shows as
                        // an error and makes ShowErrorDetails show Resources.OPCUAErrorNoLicence.
                        // A failed licence read resets the state to -11 even if the server state
                        // was read.
                        if (iLicenceState == 0)
                        {
                            _valueOPCUAServerState = 1;
                        }
                    }
                }

                ushort controllerStatus = 0;
                iRetVal = Jet32.Jet32ProgramStatus(jet32Connection.Jet32Handle, ref controllerStatus);
                // Bit 0x0001 of the status word means running. A failed status call counts as
                // stopped, so with a live connection the program state is always 0 or 1.
                if (iRetVal != 0 && (controllerStatus & 0x0001) != 0)
                {
                    _valueProgramIsRunning = 1;
                }
                else
                {
                    _valueProgramIsRunning = 0;
                }

                // Disconnect is reached only after a successful connect, inside this branch.
                connectionService.Disconnect(jet32Connection);
            }

            // Raised even when the connection failed, so a refresh after a lost connection returns
            // the indicators to unknown.
            OnPropertyChanged(nameof(OPCUAServerStateImage));
            OnPropertyChanged(nameof(OPCUAServerStateText));
            OnPropertyChanged(nameof(ProgramIsRunningImage));
            OnPropertyChanged(nameof(ProgramIsRunningText));
            OnPropertyChanged(nameof(ErrorDetailsVisible));

            Mouse.OverrideCursor = StoreCursor;
        }

        public ImageSource OPCUAServerStateImage
        {
            get
            {
                // Server state codes: -1 and 1 are errors (red), 0 and 2 initializing (amber), 3
                // running (green). -11 and any other value are unknown (white).
                switch (_valueOPCUAServerState)
                {
                    case -11: return _whiteOffIcon;
                    case -1:
                    case 1:
                        return _redOnIcon;
                    case 0:
                    case 2:
                        return _amberOnIcon;
                    case 3:
                        return _greenOnIcon;
                    default: return _whiteOffIcon;
                }
            }
        }

        public string OPCUAServerStateText
        {
            get
            {
                // Uses the same grouping as OPCUAServerStateImage, so icon and text always agree.
                switch (_valueOPCUAServerState)
                {
                    case -11: return Resources.OPCUAUnknown;
                    case -1:
                    case 1:
                        return Resources.OPCUAError;
                    case 0:
                    case 2:
                        return Resources.OPCUAInitializing;
                    case 3:
                        return Resources.OPCUARunning;
                    default: return Resources.OPCUAUnknown;
                }
            }
        }

        public ImageSource ProgramIsRunningImage
        {
            get
            {
                // The program state is -11 before or without a read, 0 when stopped and 1 when
                // running.
                switch (_valueProgramIsRunning)
                {
                    case -11: return _whiteOffIcon;
                    case 0: return _amberOnIcon;
                    case 1: return _greenOnIcon;
                    default: return _whiteOffIcon;
                }
            }
        }

        public string ProgramIsRunningText
        {
            get
            {
                switch (_valueProgramIsRunning)
                {
                    case -11: return Resources.OPCUAUnknown;
                    case 0: return Resources.OPCUAProgramStopped;
                    case 1: return Resources.OPCUARunning;
                    default: return Resources.OPCUAUnknown;
                }
            }
        }

        public Boolean ErrorDetailsVisible
        {
            get
            {
                // True exactly for the two error codes, the same ones ShowErrorDetails has texts
                // for.
                return ((_valueOPCUAServerState == -1) || (_valueOPCUAServerState == 1));
            }
        }

        public ICommand ShowErrorDetailsCommand
        {
            get
            {
                return _showErrorDetailsCommand ?? (_showErrorDetailsCommand = new RelayCommand(param =>
                {
                    ShowErrorDetails();
                }));
            }
        }

        public void ShowErrorDetails()
        {
            String strTextBody = String.Empty;

            // Code 1 gets the licence text and -1 the init-failed text. For any other state no
            // message box is shown.
            if (_valueOPCUAServerState == 1)
            {
                strTextBody = Resources.OPCUAErrorNoLicence; 
            }
            else if (_valueOPCUAServerState == -1)
            {
                strTextBody = Resources.OPCUAErrorInitFailed;
            }

            if (!String.IsNullOrEmpty(strTextBody))
            {
                MessageBox.Show(strTextBody, Resources.OPCUAErrorDetails);
            }
        }
        #region Implement INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Raised for the names forwarded from the data object as well as for this class's own.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Implement IDataErrorInfo

        /// <summary>
        /// Only UserName and UserPassword are checked, and only while anonymous login is off. A
        /// password of 'abc1234' (7 characters) gets the length warning, while 'abc12345' does not.
        /// Every other column returns an empty string, meaning no error.
        /// </summary>
        public String this[String columnName]
        {
            get
            {
                String result = string.Empty;
                if (!AnonymousLogin)
                {
                    // Compared to "", so only an empty name gets the warning, not a null one.
                    if ((columnName == nameof(UserName)) && (UserName == ""))
                    {
                        result = Resources.WarningNoUserName;
                    }
                    else if ((columnName == nameof(UserPassword)) && UserPassword.Length < 8)
                    {
                        result = Resources.WarningPasswordLength;
                    }
                }
                return result;
            }
        }

        public string Error
        {
            // No object-level error is reported; only the per-property messages from the indexer.
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Applies a rename to the first matching row and then stops. In symbol mode a row matches
        /// when its name, or else its data type, equals the old or the new identifier ignoring
        /// case. In function mode only the name is compared. Because the new identifier also
        /// matches, repeating the rename finds the already renamed row again, and rows further down
        /// stay unchanged.
        /// </summary>
        public void RefreshOPCUASymbols(string strIdent, string strNewIdent, Boolean isFunc)
        {
            if (!isFunc)
            {
                foreach (ObservableOPCUASymbol m_symbol in _symbols)
                {
                    if ((String.Compare(m_symbol.SymbolName, strIdent, StringComparison.OrdinalIgnoreCase) == 0)||
                        (String.Compare(m_symbol.SymbolName, strNewIdent, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        m_symbol.SymbolName = strNewIdent;
                        return;
                    }

                    // Checked only when this row's name did not match. A match replaces the whole
                    // DataType text with the new identifier.
                    if ((String.Compare(m_symbol.DataType, strIdent, StringComparison.OrdinalIgnoreCase) == 0)||
                        (String.Compare(m_symbol.DataType, strNewIdent, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        m_symbol.DataType = strNewIdent;
                        return;
                    }
                }
            }
            else
            {
                foreach (ObservableOPCUAFunction m_function in _functions)
                {
                    if ((String.Compare(m_function.Name, strIdent, StringComparison.OrdinalIgnoreCase) == 0)||
                        (String.Compare(m_function.Name, strNewIdent, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        m_function.Name = strNewIdent;
                        return;
                    }
                }
            }
        }
    }
}
