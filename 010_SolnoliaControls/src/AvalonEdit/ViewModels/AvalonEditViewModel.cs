/*
 * Acts as the data context of an AvalonEditControl that hosts two STX text editors, a primary one
 * and a second split-view pane, plus scroll views that follow them. The constructor wires
 * keyboard, mouse, drag-and-drop, hover, text-entry and caret events. It also attaches the context
 * menu and line colorizers, freezes the shared icons and subscribes to symbol updates so the scope
 * type and function names can be refreshed. Online variable values for hover tooltips come from a
 * JET32 service, and SetInterfaceParam must run first to register EventProc. EventProc receives
 * value and status events, updates shared item and memory-base state under _jet32EventsSyncObject,
 * and hands the text to ChangeTooltipValue on the tooltip's dispatcher. A generation counter lets
 * ChangeTooltipValue drop values that belong to an earlier hover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit;
using Solnolia.Common;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.AvalonEdit.Clients;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.WPF;
using static Solnolia.Jet64DotNet.Jet32Services;
using STXLanguage = Solnolia.Controls.AvalonEdit.Models.STXLanguage;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        private readonly IAvalonEditCallback _avalonEditCallback;
        private readonly AvalonEditControl _avalonEditControl;
        private nint _avalonEditControlHwnd;
        private ElementHost _elementHost;
        private bool _bResetStartPos;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name; nothing happens when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private ICommand _findReferencesCommand;
        private ICommand _gotoDefinitionCommand;
        private ICommand _gotoDeclarationCommand;
        private ICommand _openMotionSetupCommand;
        private ICommand _renameIdentifierCommand;
        private ICommand _cutCommand;
        private ICommand _copyCommand;
        private ICommand _pasteCommand;
        private ICommand _openDocumentCommand;
        private ICommand _refreshIntellisenseCommand;
        private ICommand _toggleBreakpointCommand;
        private ICommand _insertTracepointCommand;
        private ICommand _enableBreakpointCommand;
        private ICommand _breakpointSettingsCommand;
        private ICommand _stepIntoCommand;
        private ICommand _stepOverCommand;
        private ICommand _stepOutCommand;
        private ICommand _runToCursorCommand;
        private ICommand _propertiesCommand;
        private ICommand _insertIdentifierCommand;
        private ICommand _parameterInfoCommand;
        private ICommand _completeWordCommand;
        private ICommand _collapseToDefinitionsCommand;
        private ICommand _stopOutliningCommand;
        private string _strFindReferencesHeader;
        private string _strGoToDefinitionHeader;
        private string _strGoToDeclarationHeader;
        private string _strOpenMotionSetupHeader;
        private bool _bFindReferencesEnabled;
        private bool _bRenameIdentifierEnabled;
        private bool _bGoToDefinitionEnabled;
        private bool _bGoToDeclarationEnabled;
        private bool _bOpenMotionSetupEnabled;
        private bool _bIsToggleBreakpointEnabled;
        private bool _bIsInsertTracepointEnabled;
        private bool _bIsEnableBreakpointsEnabled;
        private bool _bIsBreakpointSettingsEnabled;
        private string _strPrj;
        private string _strConfig;
        private string _strFindToken;
        private string _strGoToDefinitionToken;
        private int _nGoToDefinitionFileIndex;
        private int _nGoToDefinitionLine;
        private string _strGoToDeclarationToken;
        private int _nGoToDeclarationFileIndex;
        private int _nGoToDeclarationLine;
        private string _strOpenMotionSetupToken;
        private bool _bIsTask;
        private readonly UndefinedCodeMapClient _undefinedCodeMapClient;
        private UndefinedCodeColorizer _undefinedCodeColorizer;
        private string _strIncludeDocument;
        private string _openDocumentMenuText;
        private BreakpointColorizer _breakpointColorizer;
        private BreakpointColorizer _breakpointColorizer2;
        private string _strLastPrimitiveVarName;

        /// <summary>
        /// One tooltip is shared by hover handling and the JET32 callback; its Dispatcher is how
        /// other threads reach it.
        /// </summary>
        private readonly ToolTip _toolTip = new ToolTip();
        private IconBarMargin _iconBarMargin;
        private IconBarMargin _iconBarMargin2;
        private readonly List<Breakpoint> _listBreakpoints = new List<Breakpoint>();
        private readonly List<Bookmark> _listBookmarks = new List<Bookmark>();
        private ObservableImmutableList<InfoType> _listTypeNameItems = new ObservableImmutableList<InfoType>();
        private ObservableImmutableList<InfoFunction> _listFunctionNameItems = new ObservableImmutableList<InfoFunction>();
        private int _nDebuggerState;
        private int _nCaretLine;
        private int _selectedTypeNameIndex;
        private bool _selectedTypeNameInternalChange;
        private int _selectedFunctionNameIndex;
        private bool _selectedFunctionNameInternalChange;
        private bool _bIntellisenseSuggestions;
        private long _nLastMilliseconds;
        private bool _bShowTooltips;
        private bool _bShowOnlineValues;
        private bool _bShowNavigationBoxes;
        private bool _bShowCodeNavigation;
        private bool _bShowSplitView;
        /// <summary>
        /// -1 marks that no JET32 service, group or item is registered; EventProc compares incoming
        /// service and item ids against these.
        /// </summary>
        private int _nServiceID;
        private int _nGroupID;
        private int _nItemID;

        /// <summary>
        /// Used to discard outdated tooltip values delivered by JET32 event callbacks.
        /// </summary>
        private volatile int _nValueGeneration;

        /// <summary>Marker tag on the TextBlock inside the tooltip that receives online JET32 values.</summary>
        private const string OnlineValueTag = "OnlineValue";
        private Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet _InterfaceParam;
        private int _dwUpdateRate;
        private bool _bGroupActive;
        private uint _dwReconnectInterval = 4000;
        private JET32CTRLDESTDotNet _ctrlDest;
        private bool _bisBool;
        private bool _bItemActive;
        /// <summary>
        /// Filled in by Jet32SetEvent when SetInterfaceParam registers EventProc.
        /// </summary>
        private uint _dwCookie;
        /// <summary>
        /// Address of the last hovered variable, relative to the memory area chosen by
        /// _enLastVarAccess; EventProc skips re-basing while it is -1.
        /// </summary>
        private int _nLastVarAddress;
        private AccessMode _enLastVarAccess;
        private int _nLastVarBit;
        private MemoryHelper _memoryHelper;
        private int _lastTipLine = -1;
        /// <summary>
        /// Set on value, info, offline and interface changes; EventProc clears it after moving the
        /// item to a re-based address.
        /// </summary>
        private bool _bRefreshMemoryMapping = false;
        private SymbolType _enType;
        private bool _bItemValueUnsigned;
        private string _strItem;
        private string _strItemValue;
        /// <summary>
        /// Guards the item value and memory state touched by EventProc; EventProc only tries to
        /// take it, so an event that arrives while the lock is held is dropped.
        /// </summary>
        private object _jet32EventsSyncObject = new object();
        private BoolWrapper _preventClosingInsightWindow = new BoolWrapper(false);
        private int _offsetFirstFuncParam = -1;
        private int _offsetLastFuncParam = -1;
        private int _offsetStartFuncName = -1;
        private string _strResolvedToken = string.Empty;
        private string _strType = string.Empty;
        private List<string> _functionParameters = new List<string>();
        /// <summary>
        /// Kept in a field so the delegate handed to Jet32SetEvent stays reachable for as long as
        /// this view model.
        /// </summary>
        private Jet32EventCallbackProc _eventCallbackProc;
        private readonly Stack<FuncCallContext> _funcCallStack = new Stack<FuncCallContext>();
        private int _startLine;
        private int _endLine;
        private int _blockSize;
        private int _topLine;
        private int _startLine2;
        private int _endLine2;
        private int _blockSize2;
        private int _topLine2;
        private Variable _stxVariable;
        private string _strMakeFile;
        private Brush _selectionForeground;
        private Brush _selectionBrush;
        private Pen _selectionBorder;
        private Brush _selectionForeground2;
        private Brush _selectionBrush2;
        private Pen _selectionBorder2;
        private ImageSource _imageTask;
        private ImageSource _imageFunction;
        private ImageSource _imageProperty;
        private ImageSource _imageObject;
        private ImageSource _imageInterface;
        private ImageSource _imageStructure;
        private ImageSource _imageEnum;
        private MarkSelectionColorizer _markSelectionColorizer;
        private bool _bLoadDocumentFinished;
        private string _markSelectionTokenBackup;
        private ICSharpCode.AvalonEdit.Editing.Selection _markSelectionBackup;
        private bool _bAdditionalCodeMarkerForBreakpoints;
        private int _nVariableValuesActive;
        private bool _bColorizeIfdef;
        private IfDefMakroColorizer _ifDefMakroColorizer;
        private string _appName;
        private bool _avalonTextEditor2HasFocus;
        private double _windowHeight;
        private JSInsightWindow _insightWindow;
        private bool _bMultiLineParameterInfo;
        public static SaveSTXPToMAKDelegate saveSTXPToMAK;

        public AvalonEditViewModel(AvalonEditControl avalonEditControl, IAvalonEditCallback avalonEditCallback, IUndefinedCodeMapClient undefinedCodeMapClientInterface)
        {
            _avalonEditControl = avalonEditControl;
            // Setting DataContext here lets the control's bindings resolve against this view
            // model.
            _avalonEditControl.DataContext = this;

            _avalonEditCallback = avalonEditCallback;

            _avalonEditControl.KeyDown += AvalonEditControlOnKeyDown;
            _avalonEditControl.KeyUp += AvalonEditControlOnKeyUp;
            _avalonEditControl.PreviewKeyDown += AvalonEditControlOnPreviewKeyDown;
            _avalonEditControl.MouseDoubleClick += AvalonEditControlOnMouseDoubleClick;

            _avalonEditControl.AvalonTextEditor.TextArea.SelectionChanged += TextAreaOnSelectionChanged;
            _avalonEditControl.AvalonTextEditor.TextArea.MouseRightButtonDown += TextAreaOnMouseRightButtonDown;
            _avalonEditControl.AvalonTextEditor.GotKeyboardFocus += AvalonTextEditorOnGotKeyboardFocus;
            _avalonEditControl.AvalonTextEditor2.GotKeyboardFocus += AvalonTextEditorOnGotKeyboardFocus2;
            _avalonEditControl.AvalonTextEditor2.LostKeyboardFocus += AvalonTextEditor2OnLostKeyboardFocus;
            _avalonEditControl.AvalonTextEditor.MouseHover += AvalonTextEditorOnMouseHover;
            _avalonEditControl.AvalonTextEditor2.MouseHover += AvalonTextEditorOnMouseHover2;
            _avalonEditControl.AvalonTextEditor.MouseHoverStopped += AvalonTextEditorOnMouseHoverStopped;
            _avalonEditControl.AvalonTextEditor2.MouseHoverStopped += AvalonTextEditorOnMouseHoverStopped2;
            _avalonEditControl.AvalonTextEditor.TextArea.TextEntered += TextAreaOnTextEntered;
            _avalonEditControl.AvalonTextEditor2.TextArea.TextEntered += TextAreaOnTextEntered2;
            // Ctrl+Space completion is bound on each editor's own input handler, so each pane runs
            // its own completion handler.
            _avalonEditControl.AvalonTextEditor.TextArea.DefaultInputHandler.CommandBindings.Add(new CommandBinding(CustomCommands.CtrlSpaceCompletion, OnCodeCompletion));
            _avalonEditControl.AvalonTextEditor2.TextArea.DefaultInputHandler.CommandBindings.Add(new CommandBinding(CustomCommands.CtrlSpaceCompletion, OnCodeCompletion2));
            _avalonEditControl.AvalonTextEditor.Drop += AvalonTextEditorDrop;
            // IsModified is a dependency property with no CLR change event, so its changes are
            // observed through a DependencyPropertyDescriptor value-changed callback.
            DependencyPropertyDescriptor.FromProperty(ICSharpCode.AvalonEdit.TextEditor.IsModifiedProperty, typeof(ICSharpCode.AvalonEdit.TextEditor)).AddValueChanged(_avalonEditControl.AvalonTextEditor, OnIsModifiedChanged);
            _openDocumentMenuText = Solnolia.Controls.Properties.Resources.OpenDocumentMenuText;
            
            
             // The menu is only attached, and its Opened handler hooked, when the resource is a
             // ContextMenu.
             object contextMenuResource = _avalonEditControl.FindResource("STXEditorContextMenu");
            
            if (contextMenuResource != null)
            {
                _avalonEditControl.ContextMenu = contextMenuResource as ContextMenu;
                if (_avalonEditControl.ContextMenu != null)
                {
                    _avalonEditControl.ContextMenu.Opened += ContextMenuOnOpened;
                }
            }
            // The as-cast leaves this field null when the injected client is some other
            // IUndefinedCodeMapClient implementation.
            _undefinedCodeMapClient = undefinedCodeMapClientInterface as UndefinedCodeMapClient;
            {
                // Each icon is frozen after loading, which makes it read-only and usable from
                // threads other than the one that created it.
                _imageTask = Get("Resources/task.ico");
                _imageTask.Freeze();
                _imageFunction = Get("Resources/function.ico");
                _imageFunction.Freeze();
                _imageProperty = Get("Resources/property.ico");
                _imageProperty.Freeze();
                _imageObject = Get("Resources/object.ico");
                _imageObject.Freeze();
                _imageInterface = Get("Resources/interface.ico");
                _imageInterface.Freeze();
                _imageStructure = Get("Resources/structure.ico");
                _imageStructure.Freeze();
                _imageEnum = Get("Resources/enum.ico");
                _imageEnum.Freeze();
            }
            // -1 marks that there is no caret line and no selected type or function entry yet.
            _nCaretLine = -1;
            _selectedTypeNameIndex = -1;
            _selectedFunctionNameIndex = -1;
            _nServiceID = -1;
            _nGroupID = -1;
            _nItemID = -1;
            _dwUpdateRate = 100;
            // One insight window is created for the primary editor's text area and reused; its
            // background is frozen like the icons.
            _insightWindow = new JSInsightWindow(_avalonEditControl.AvalonTextEditor.TextArea);
            _insightWindow.Closing += OnClosingInsightWindow;
            _insightWindow.Background = SystemColors.WindowBrush;
            _insightWindow.Background.Freeze();

            _avalonEditControl.SetViewModel(this);
            _markSelectionColorizer = new MarkSelectionColorizer
            {
                AvalonTextArea = _avalonEditControl.AvalonTextEditor.TextArea
            };
            // The mark-selection colorizer is added only to the primary editor's text view, so
            // marked tokens are drawn there.
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_markSelectionColorizer);
            AdjustMarkSelectionColor();
            // The #ifdef colorizer is only added when _bColorizeIfdef is already true at this
            // point; AdjustIfDefMakroColor runs either way.
            if (_bColorizeIfdef)
            {
                _ifDefMakroColorizer = new IfDefMakroColorizer(_avalonEditControl);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_ifDefMakroColorizer);
            }
            AdjustIfDefMakroColor();
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.PositionChanged += CaretOnPositionChanged;
            // Whitespace display comes from the Editor registry settings, defaulting to hidden,
            // and is applied to the primary editor only.
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowSpaces = RegistryHelper.GetTypedValue<bool>("Editor", "ShowSpaces", false);
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowTabs = RegistryHelper.GetTypedValue<bool>("Editor", "ShowTabs", false);

            ServiceProvider.Get<ISymbolService>().SymbolsUpdated += OnSymbolsUpdated;

            // The splitter row starts at zero height, so the split view opens collapsed.
            _avalonEditControl.RowDefSplitter.Height = new GridLength(0.0f);
        }
        /// <summary>
        /// When SpecialOptions.Eval.HardwareToEditorDrop is on, a dropped WinForms TreeNode moves
        /// the caret to the drop point and inserts each matching eScript snippet there. A node
        /// whose text contains '(' picks 'tobedefined_A' and any other picks 'tobedefined_B', so
        /// 'Axis(1)' would use the A snippet. Drops without a TreeNode or outside the text are
        /// ignored.
        /// </summary>
        private void AvalonTextEditorDrop(object sender, DragEventArgs e)
        {
            if (SpecialOptions.Eval.HardwareToEditorDrop)
            {
                System.Windows.Forms.TreeNode treeNode = e.Data.GetData("System.Windows.Forms.TreeNode", true) as System.Windows.Forms.TreeNode;
                if (treeNode != null)
                {
                    bool useLength = treeNode.Text.Contains("(");
                    Point mousePosition = e.GetPosition(_avalonEditControl.AvalonTextEditor.TextArea.TextView);
                    TextViewPosition? optPosition = _avalonEditControl.AvalonTextEditor.GetPositionFromPoint(mousePosition);
                    if (optPosition.HasValue)
                    {                        
                         _avalonEditControl.AvalonTextEditor.TextArea.Caret.Position = optPosition.Value;
                        var snippets = Solnolia.Common.Languages.LanguageManager.LanguageInfo(Solnolia.Common.Languages.Language.eScript).Snippets;
                        foreach (string element in snippets)
                        {
                            // Snippets are 'name|text' strings; entries with fewer than two parts
                            // have nothing to insert and are skipped, and parts after the second
                            // are ignored.
                            string[] data = element.Split('|');
                            if (data.Length >= 2)
                            {
                                if ((useLength && data[0] == "tobedefined_A") || (!useLength && data[0] == "tobedefined_B"))
                                {
                                    _avalonEditControl.AvalonTextEditor.TextArea.Document.Insert(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset, data[1]);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Recomputes the scope function and type names for the caret line through the text view's
        /// dispatcher with a blocking Invoke, so the editor objects are read on their own thread
        /// whichever thread raised the event. A null anywhere in the chain skips the refresh, and
        /// any exception from the lookup is swallowed, leaving the previous names shown.
        /// </summary>
        private void OnSymbolsUpdated(object sender, EventArgs e)
        {
           
            _avalonEditControl?.AvalonTextEditor?.TextArea?.TextView?.Dispatcher?.Invoke(() =>
            {
                try
                {
                    GetScopeFunctionName(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, out string functionName, out int startOffset, out int endOffset);
                    SetScopeFunctionName(functionName);
                    GetStructuredTypeName(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, out string structureName, out int startOffsetStructure, out int endOffsetStructure, out bool isInterface, out string baseClasses);
                    SetScopeTypeName(structureName);
                }
                catch (Exception)
                {
                }
            });
        }
        /// <summary>
        /// Non-empty selected text of the focused editor becomes the token the mark-selection
        /// colorizer highlights; an empty selection keeps the previous token.
        /// </summary>
        private void AvalonEditControlOnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ICSharpCode.AvalonEdit.TextEditor textEditor = GetFocusedTextEditor();
            if (!textEditor.TextArea.Selection.IsEmpty)
            {
                _markSelectionColorizer.MarkSelectionToken = textEditor.TextArea.Selection.GetText();
            }
        }
        /// <summary>
        /// BeginEndKeywords is a property used to expose the dictionary of begin-end
        /// keywords of the STX language.
        /// </summary>
        public Dictionary<string, string> BeginEndKeywords
        {
            get
            {
                return STXLanguage.BeginEndBlocks.BeginEndKeywords;
            }
        }
        /// <summary>
        /// Runs before the editor's own key handling, so it can intercept Escape and Insert.
        /// </summary>
        private void AvalonEditControlOnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            bool bControl = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool bShift = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;

            // Escape issues a caret move left and then right by name and returns; e.Handled stays
            // false, so other handlers still see the key.
            if (e.Key == Key.Escape)
            {
                ExecuteTextAreaCommand("MoveLeftByCharacter");
                ExecuteTextAreaCommand("MoveRightByCharacter");
                return;
            }

            // Plain Insert toggles overstrike and is marked handled so the editor's default
            // handling does not also see it; Ctrl+Insert and Shift+Insert pass through untouched.
            if (e.Key == Key.Insert && !bControl && !bShift)
            {
                ExecuteTextAreaCommand("ToggleOverstrike");
                e.Handled = true;
            }
        }
        /// <summary>
        /// Stores the JET32 interface parameters and builds a MemoryHelper from them, whose
        /// MemoryMappingFinished re-requests a tooltip value. It then flags the memory mapping for
        /// refresh and registers EventProc for service events. Calling it again creates a new
        /// helper and a new registration.
        /// </summary>
        public void SetInterfaceParam(Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet InterfaceParam)
        {
            _InterfaceParam = InterfaceParam;
            _memoryHelper = new MemoryHelper(_InterfaceParam);
            _memoryHelper.MemoryMappingFinished += MemoryMappingFinished;
            _bRefreshMemoryMapping = true;
            _eventCallbackProc = new Jet32EventCallbackProc(EventProc);
            Jet32SetEvent(_eventCallbackProc, IntPtr.Zero, ref _dwCookie);
        }
        /// <summary>
        /// The variable is read once into a local, so a concurrent change of _stxVariable after the
        /// null check has no effect. The request is only made while the tooltip is open, which is
        /// checked synchronously on the tooltip's dispatcher.
        /// </summary>
        private void MemoryMappingFinished(object sender, PropertyChangedEventArgs e)
        {
             var stxVariable = _stxVariable;
            if (stxVariable == null)
                return;

            if (!_toolTip.Dispatcher.Invoke<bool>(TooltipIsOpen))
                return;

            RequestVariableValue(stxVariable);

        }
        /// <summary>
        /// Handles only events for the registered service; an inactive item is traced, not ignored.
        /// Shared state changes under _jet32EventsSyncObject, but the tooltip is updated after the
        /// lock is released, using a snapshot of the value and of _nValueGeneration taken while it
        /// was held.
        /// </summary>
        public void EventProc(int nServiceId, ref JET32SERVICEEVENTDotNet lpServiceEvent, IntPtr lpParam)
        {
            if (nServiceId != _nServiceID)
                return;

            if (!_bItemActive)
                Trace.TraceInformation("Event when item inactive {0} - {1}", _strItem, lpServiceEvent.typeEvent);

            bool bRefreshTooltip = false;
            string itemValueSnapshot = null;
            int generationSnapshot = 0;

            // TryEnter does not wait: when another event holds the lock, this event is dropped and
            // no tooltip refresh follows.
            if (Monitor.TryEnter(_jet32EventsSyncObject))
            {
                try
                {
                    switch (lpServiceEvent.typeEvent)
                    {
                        case JET32EVENTTYPEDotNet.JET32DOT_EVENT_VALUE_CHANGED:
                            // Value changes for any item other than the current one are ignored.
                            if (lpServiceEvent.nItemId != _nItemID)
                                break;

                            // The variant is converted to at most 255 characters of text by the
                            // JET32 service.
                            StringBuilder sb = new StringBuilder(255);
                            Jet32GetStringFromVariantEx2(nServiceId, lpServiceEvent.lpvValue, sb, 255);
                            _strItemValue = sb.ToString();
                            // Booleans show as 'true' or 'false', with any text other than '0'
                            // counting as true. For unsigned items the text is replaced by
                            // GetUnsignedValueText unless that returns null.
                            if (_bisBool)
                            {
                                _strItemValue = _strItemValue != "0" ? "true" : "false";
                            }
                            else if (_bItemValueUnsigned)
                            {
                                string unsignedValue = GetUnsignedValueText(lpServiceEvent.lpvValue);
                                if (unsignedValue != null)
                                    _strItemValue = unsignedValue;
                            }

                            // Snapshot while holding lock for cross-thread delivery.
                            itemValueSnapshot = _strItemValue;
                            // The generation read here ties this value to the hover that was
                            // current when it arrived.
                            generationSnapshot = _nValueGeneration;
                            bRefreshTooltip = true;
                            _bRefreshMemoryMapping = true;
                            break;

                        case JET32EVENTTYPEDotNet.JET32DOT_EVENT_SERVICE_INFO_CHANGED:
                            _bRefreshMemoryMapping = true;
                            break;

                        case JET32EVENTTYPEDotNet.JET32DOT_EVENT_SERVICE_STATUS_CHANGED:
                            {
                                if (lpServiceEvent.dwValue == 1) // Online
                                {
                                    // An online status carries three base addresses in the order
                                    // static, global and const RAM; a zero return from the
                                    // conversion means they could not be read and nothing changes.
                                    int[] mem = new int[3];
                                    if (Jet32GetLongArrayFromVariant(lpServiceEvent.lpvValue, ref mem[0], 3) == 0)
                                        break;

                                    bool bMemoryChanged = false;
                                    if (_memoryHelper.StaticRam != mem[0])
                                    {
                                        _memoryHelper.StaticRam = mem[0];
                                        bMemoryChanged = true;
                                    }
                                    if (_memoryHelper.GlobalRam != mem[1])
                                    {
                                        _memoryHelper.GlobalRam = mem[1];
                                        bMemoryChanged = true;
                                    }
                                    if (_memoryHelper.ConstRam != mem[2])
                                    {
                                        _memoryHelper.ConstRam = mem[2];
                                        bMemoryChanged = true;
                                    }

                                    // The last hovered variable is moved only when at least one
                                    // base actually changed.
                                    if (!bMemoryChanged)
                                        break;

                                    // Re-basing needs a known address and access mode from an
                                    // earlier hover.
                                    if (_nLastVarAddress == -1 || _enLastVarAccess == AccessMode.AM_UNKNOWN)
                                        break;

                                    // Global and static variables are stored relative to their
                                    // base, which is added here; a zero base leaves the item as
                                    // is. Other access modes keep the address unchanged. Example:
                                    // address 16 with GlobalRam 4096 gives 4112.
                                    bool bMemoryResult = true;
                                    uint nAddress = (uint)_nLastVarAddress;
                                    if (_enLastVarAccess == AccessMode.AM_GLOB)
                                    {
                                        if (_memoryHelper.GlobalRam == 0)
                                            bMemoryResult = false;
                                        nAddress += (uint)_memoryHelper.GlobalRam;
                                    }
                                    else if (_enLastVarAccess == AccessMode.AM_STAT)
                                    {
                                        if (_memoryHelper.StaticRam == 0)
                                            bMemoryResult = false;
                                        nAddress += (uint)_memoryHelper.StaticRam;
                                    }

                                    if (!bMemoryResult)
                                        break;

                                    // Moves the existing item to the new absolute address and
                                    // marks the mapping as current.
                                    Jet32ItemChangeSTXVariableAddressStr(_nServiceID, _strItem, nAddress);
                                    _bRefreshMemoryMapping = false;
                                    break;
                                }
                                else if (lpServiceEvent.dwValue == 2) // Offline
                                {
                                    // Going offline clears the stored value and sets the refresh
                                    // flag, so the mapping is redone later.
                                    _strItemValue = string.Empty;
                                    _bRefreshMemoryMapping = true;

                                    // Also push the empty value to the live tooltip if it is still open.
                                    if (_bItemActive)
                                    {
                                        itemValueSnapshot = string.Empty;
                                        generationSnapshot = _nValueGeneration;
                                        bRefreshTooltip = true;
                                    }

                                    Trace.TraceInformation("Service offline, tooltip value cleared {0}", _strItem);
                                }
                            }
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(_jet32EventsSyncObject);
                }
            }

            // Runs outside the lock; from another thread the update is queued with BeginInvoke, so
            // the callback thread does not wait on the UI.
            if (bRefreshTooltip)
            {
                if (!_toolTip.Dispatcher.CheckAccess())
                {
                    _toolTip.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ChangeTooltipValue(itemValueSnapshot, generationSnapshot);
                    }));
                }
                else
                {
                    ChangeTooltipValue(itemValueSnapshot, generationSnapshot);
                }
            }
        }

        private bool TooltipIsOpen()
        {
            return _toolTip.IsOpen;
        }

        /// <summary>
        /// Writes the online value into the open tooltip as ' (value)', so '42' becomes ' (42)'. It
        /// returns without change when the tooltip is closed, the generation no longer matches, or
        /// the content is not a StackPanel whose first child is a DockPanel. The tagged TextBlock
        /// is created on first use only for a non-empty value; an empty value blanks an existing
        /// one, as after an offline event.
        /// </summary>
        private void ChangeTooltipValue(string strItemValue, int nValueGeneration)
        {
            if (!_toolTip.Dispatcher.CheckAccess())
            {
                if (!_toolTip.Dispatcher.Invoke<bool>(TooltipIsOpen))
                    return;
            }
            else
            {
                if (!_toolTip.IsOpen)
                    return;
            }

            // Discard stale JET32 event: a newer hover already started.
            if (nValueGeneration != _nValueGeneration)
            {
                Trace.TraceInformation("Outdated tooltip value discarded {0} - generation {1} instead of {2}",
                    strItemValue, nValueGeneration, _nValueGeneration);
                return;
            }

            var stackPanel = _toolTip.Content as StackPanel;
            if (stackPanel is null || stackPanel.Children.Count <= 0)
                return;

            var dockPanel = stackPanel.Children[0] as DockPanel;
            if (dockPanel is null)
                return;

            var onlineText = FindOnlineValueTextBlock(dockPanel);
            if (onlineText is null)
            {
                if (string.IsNullOrEmpty(strItemValue))
                    return;

                onlineText = new TextBlock
                {
                    Foreground = Brushes.Black,
                    Tag = OnlineValueTag
                };
                dockPanel.Children.Add(onlineText);
            }

            onlineText.Text = !string.IsNullOrEmpty(strItemValue)
                ? " (" + strItemValue + ")"
                : string.Empty;
        }

        /// <summary>
        /// Returns the first child TextBlock whose Tag equals OnlineValueTag, or null; repeated
        /// updates reuse that one TextBlock instead of appending new ones.
        /// </summary>
        private static TextBlock FindOnlineValueTextBlock(DockPanel dockPanel)
        {
            foreach (var child in dockPanel.Children)
            {
                if (child is TextBlock tb && OnlineValueTag.Equals(tb.Tag))
                    return tb;
            }
            return null;
        }
        /// <summary>
        /// Keeps AvalonTextEditorCN scrolled in step with the primary editor: it scrolls to the
        /// editor's offset minus a share of its own viewport that grows the further down the editor
        /// is. Example: offset 1100, extent 2000 and viewport 400 give 1100/2000/1.1 = 0.5, times
        /// 400 is 200, so AvalonTextEditorCN scrolls to 900.
        /// </summary>
        private void TextViewOnScrollOffsetChanged(object sender, EventArgs e)
        {
            double scrollOffsetY = (_avalonEditControl.AvalonTextEditor.TextArea.TextView.ScrollOffset.Y / _avalonEditControl.AvalonTextEditor.ExtentHeight / 1.1) * _avalonEditControl.AvalonTextEditorCN.ViewportHeight;
            _avalonEditControl.AvalonTextEditorCN.ScrollToVerticalOffset(_avalonEditControl.AvalonTextEditor.TextArea.TextView.ScrollOffset.Y - scrollOffsetY);
        }

        /// <summary>
        /// Same mapping for the second editor and AvalonTextEditorCN2.
        /// </summary>
        private void TextViewOnScrollOffsetChanged2(object sender, EventArgs e)
        {
            double scrollOffsetY = (_avalonEditControl.AvalonTextEditor2.TextArea.TextView.ScrollOffset.Y / _avalonEditControl.AvalonTextEditor2.ExtentHeight / 1.1) * _avalonEditControl.AvalonTextEditorCN2.ViewportHeight;
            _avalonEditControl.AvalonTextEditorCN2.ScrollToVerticalOffset(_avalonEditControl.AvalonTextEditor2.TextArea.TextView.ScrollOffset.Y - scrollOffsetY);
        }
    }
}
