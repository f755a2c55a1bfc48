/*
 * Wraps one persisted Watch as a grid row. It resolves the watch name into a VelneNex Variable
 * through the model's resolver, then derives from that variable the register text, the type
 * strings, the hierarchy state and a live ValueUpdateItem. The update item's read and address
 * callbacks arrive on another thread and are marshalled through the UI thread's Dispatcher;
 * ApplyValueRead then formats each reading into Value according to the symbol type and
 * ValueFormat. Edits to Name, ForcedType, Comment, Favorite and the format flags are written back
 * to the Watch and mark the model modified, and several of them also record undo commands.
 * Expanding and collapsing complex rows is handed to the view model's watch collection. Resolve is
 * the central path: GetRegNumberString re-resolves the name as a side effect, and everything else
 * is rebuilt from the resulting _resolvedVar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using System.Text.RegularExpressions;
using Solnolia.Controls.WPF;
using Solnolia.Common.Jet32;
using Solnolia.Common.VelneNex;
using Solnolia.Common.UndoRedo;
using Solnolia.JetLiveView.Properties;
using Solnolia.Common;
using Solnolia.JetLiveView.Model;
using Solnolia.JetLiveView.View;
using System.Linq;
using System.Net;
using Type = System.Type;
using Variable = Solnolia.Common.VelneNex.Variable;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;

namespace Solnolia.JetLiveView.ViewModel
{
    /// <summary> A watch item in the watches view model </summary>
    [DebuggerDisplay("Name: {Name}, Favorite: {Favorite}, FavEnabled: {FavEnabled}")]
    public class ObservableWatch : ViewModelBase, IObservableWatch, IWatch
    {
        #region [--- private variables ---]

        //id of Parent watch row
        private readonly static int _id = 0;
        /// <summary>
        /// Backing field for ExpandState. Resolve reads it, together with _expansionInProgress, to
        /// decide whether an already expanded hierarchy can be kept after the name is resolved
        /// again.
        /// </summary>
        private bool _expandState;
        /// <summary>
        /// Set to true only while ExpandState runs ExpandComplexWatch, and reset in a finally
        /// block. This lets a Resolve that runs during a nested expansion still see the row as
        /// expanded.
        /// </summary>
        private bool _expansionInProgress;                                      //flag to signal expansion in progress to Resolve()
        private bool _isFavorite;
        /// <summary>
        /// The live read subscription. Indirect, Timer, ForcedTypeNoModFlag and RefreshUpdateItem
        /// replace it through ExchangeUpdateItem. When it is null, ApplyValueRead discards incoming
        /// readings.
        /// </summary>
        private ValueUpdateItem _valueUpdateItem;
        /// <summary>
        /// Injected through the write-only ValueWriteHandler property. While it is null, WriteValue
        /// reports failure and writes nothing.
        /// </summary>
        private ValueWriteHandler _valueWriteHandler;
        private readonly ILiveViewModel _model;
        /// <summary>
        /// Dispatcher.FromThread looks up the dispatcher for this thread. If the thread has no
        /// dispatcher, every post to the UI is dropped.
        /// </summary>
        private readonly Thread _thread;                                        //UI context
        private readonly Watch _watch;
        /// <summary>
        /// An empty string means no forced type. ForcedTypeNoModFlag stores the UI choice "auto" as
        /// empty.
        /// </summary>
        private string _forcedType = string.Empty;
        public int ID { set; get; }

        public int BinEditBitNo { set; get;  } = 0;

        /// <summary>
        /// Hierarchy child rows take this from HierarchyData.ParentId. Top-level rows use their own
        /// index, so they are their own parent.
        /// </summary>
        public int ParentID { set; get; }
        /// <summary>
        /// Shared by all instances. CreateNewGridRowId counts it down and wraps it back here before
        /// it drops below 65537.
        /// </summary>
        private static int _newParentId = 262143;           //Start with 0x0003ffff

        private string _type;
        private string _displayType;
        private ValueFormatType _valueFormat;
        /// <summary>
        /// Mirrors the Indirect bit of ValueFlags. When the row is not Derefed it is passed to
        /// every new ValueUpdateItem.
        /// </summary>
        private bool _indirect;
        /// <summary>
        /// Mirrors the Timer bit of ValueFlags. It makes DisplayType show "Timer".
        /// </summary>
        private bool _timer;
        private readonly LiveViewViewModel _viewModel;
        private bool _readonly;
        private bool _visible;
        /// <summary>
        /// Raw activation flag. The Activated getter combines it with _disabled.
        /// </summary>
        private bool _activated;
        private bool _disabled;
        private bool _notSupported;
        private bool _pointerOrTaskLocal;
        private bool _propertyDisabled;
        private bool _broken;
        private bool _isBool;
        private bool _isBoolTrue;
        private bool _enumNotContained;
        private int _index;
        private Model.Variable _variable;
        private string _taskFile = string.Empty;
        /// <summary>
        /// A value of -1 means no task line has been reported. It is set from the model when a
        /// TaskValue reading arrives.
        /// </summary>
        private int _taskLine = -1;
        /// <summary>
        /// Reset to -1 on each GetRegNumberString call. It is parsed from the register text only
        /// when the row is a task.
        /// </summary>
        private int _taskId = -1;

        /// <summary>
        /// Sentinel id passed to GetTypeEntries as the first entry id of the type drop-down.
        /// </summary>
        private readonly int _illegalEnumId = int.MinValue;
        /// <summary>
        /// Id of the blank entry that GetEnumEntries appends after the real enum values.
        /// </summary>
        private readonly int _emptyEnumId = int.MinValue + 1;
        /// <summary>
        /// One list reused by every GetEnumEntries call. It is cleared and refilled each time, so a
        /// list returned earlier changes under the caller.
        /// </summary>
        private readonly List<DropDownEntry> _enumEntries = new List<DropDownEntry>();

        /// <summary>
        /// Carries readings from ValueReadHandler to the UI thread. It is built with PostToUiThread
        /// as its posting function and ApplyValueRead as the handler for each pending reading.
        /// </summary>
        private readonly CoalescingDispatcher<PendingValueRead> _valueReadDispatcher;
        /// <summary>
        /// Null means unresolved. Resolved, UnResolved, ResolvedVar and most type logic are derived
        /// from this field, and only ResolveVariableName assigns it.
        /// </summary>
        private Variable _resolvedVar = null;
        /// <summary>
        /// Set by a failed resolve request or by a checksum mismatch. It is cleared whenever Value
        /// or RawChar is assigned.
        /// </summary>
        private bool _errorState;
        private string _value;
        /// <summary>
        /// True only while SetValueFromPLC assigns Value. The try/finally there always resets it.
        /// </summary>
        private bool _isSettingValueFromPLC;
        private string _rawChar;
        private string _regNumber;
        /// <summary>
        /// Copy of watch.Flags taken at construction. ValueFormat, Indirect and Timer write their
        /// bits directly into _watch.Flags, not into this field.
        /// </summary>
        private string _flags;
        #endregion [--- private variables ---]

        #region [--- life-cycle ---]

        /// <summary>
        /// Constructor for watches item
        /// </summary>
        /// <param name="index">The watch enty index in the collection</param>
        /// <param name="watch">The watch to represent</param>
        /// <param name="model">The Debugger model</param>
        /// <param name="viewModel">The Debugger viewmodel</param>
        /// <param name="thread">The UI thread</param>
        public ObservableWatch(int index, Watch watch, ILiveViewModel model, LiveViewViewModel viewModel, Thread thread)
        {
            // Rows built as children of an expanded hierarchy carry their parent's id. Rows
            // without hierarchy data are treated as top level.
            if (watch.Variable.HierarchyData != null)
            {
                ID = index;
                ParentID = watch.Variable.HierarchyData.ParentId;
            }
            else
            {
                ID = index;
                ParentID = index;
            }        
            _index = index;
            _variable = new Model.Variable(watch.Variable);
            _watch = watch;
            _value = _watch?.Value;
            _isFavorite = watch.Favorite;
            _model = model;
            _viewModel = viewModel;
            _thread = thread;
            // Readings posted to this dispatcher are applied by ApplyValueRead on the UI thread,
            // which PostToUiThread reaches through _thread's Dispatcher.
            _valueReadDispatcher = new CoalescingDispatcher<PendingValueRead>(PostToUiThread, ApplyValueRead);
            _flags = watch.Flags;
            // The persisted flags are the decimal text of a ValueFlags value. Non-numeric text
            // makes Convert.ToUInt32 throw out of the constructor.
            if (!string.IsNullOrEmpty(watch.Flags))
            {
                ValueFlags jetStdFlags = (ValueFlags)Convert.ToUInt32(watch.Flags);
                // Only the FormatMask bits choose the format, and unknown combinations fall back
                // to Decimal. Because _watch is already assigned, the ValueFormat setter writes
                // the flags back and calls SetModified(true) during construction.
                switch (jetStdFlags & ValueFlags.FormatMask)
                {
                    case ValueFlags.Decimal:
                        ValueFormat = ValueFormatType.Decimal;
                        break;
                    case ValueFlags.Hexadecimal:
                        ValueFormat = ValueFormatType.Hexadecimal;
                        break;
                    case ValueFlags.Binary:
                        ValueFormat = ValueFormatType.Binary;
                        break;
                    case ValueFlags.IPAddress:
                        ValueFormat = ValueFormatType.IpAddress;
                        break;                    
                    case ValueFlags.DateTime:  
                        ValueFormat = ValueFormatType.DateTime;
                        break;
                    default:
                        ValueFormat = ValueFormatType.Decimal;
                        break;
                }
                  
               // The Indirect and Timer setters each build a ValueUpdateItem at this point, while
               // _resolvedVar is still null, and hand it to the view model. Resolve replaces it
               // afterwards.
               if ((jetStdFlags & ValueFlags.Indirect) != 0)
                    Indirect = true;
                if ((jetStdFlags & ValueFlags.Timer) != 0)
                    Timer = true;
            }
            Type = watch.Type;
            // Goes through ForcedTypeNoModFlag, so it records an undo command and marks the model
            // modified.
            if (!string.IsNullOrEmpty(watch.ForcedType))
                ForcedType = watch.ForcedType;

            //to start update item
            Name = string.Copy(String.IsNullOrEmpty(watch.Variable.Name) ? "" : watch.Variable.Name);
            
     
            // Resolves the name and fills in the register text, types, hierarchy state and update
            // item. Everything below relies on that result.
            Resolve();

            // Marker rows for hierarchies that are not fully expanded show no register text,
            // whatever Resolve produced.
            if (IsNotAllExpandedMarker)
                RegNumber = string.Empty;

            // The row starts activated only when a connection exists and its state is Connected.
            Activated = model.Connection != null && model.Connection.ConnectionState == JetConnectionState.Connected;
        }
        
        #endregion [--- life-cycle ---]
        #region [--- properties ---]
        /// <summary>
        /// Rows without hierarchy data report depth 0.
        /// </summary>
        public int HierarchyLevel => _watch.Variable.HierarchyData?.HierarchyDepth ?? 0;

        /// <summary>Get the represented watch</summary>
        public Watch Watch => _watch;

        /// <summary>Get/set whether the watch is read-only</summary>
        public bool Readonly
        {
            get { return _readonly; }
            set { Set(ref _readonly, value); }
        }

        /// <summary>Get if the watch could be resolved</summary>
        public bool Resolved => (_resolvedVar != null);

        /// <summary>Get if the watch could not be resolved</summary>
        public bool UnResolved => (_resolvedVar == null);

        /// <summary>Get if the watch is a deferenced value</summary>
        public bool Derefed => (!string.IsNullOrEmpty(Name) && Name.StartsWith("@"));

        /// <summary> Get/set whether the variables row is visible </summary>
        public bool Visible
        {
            get { return _visible; }
            set { Set(ref _visible, value); }
        }

        /// <summary> Get/set whether the variable is activated for visio </summary>
        public bool Activated
        {
            // Disabled overrides activation. With _activated true and _disabled true the getter
            // returns false.
            get { return _activated && !_disabled; }
            set { Set(ref _activated, value); }
        }

        /// <summary> Get/set whether the variable is disabled for visio </summary>
        public bool Disabled
        {
            get { return _disabled; }
            set
            {
                Set(ref _disabled, value);
                // Activated is derived from _disabled, so bindings to it are refreshed here as
                // well.
                NotifyPropertyChanged("Activated");
            }
        }

        /// <summary> Get/set whether the variable requires features not supported by this module</summary>
        public bool NotSupported
        {
            get { return _notSupported; }
            set { Set(ref _notSupported, value); }
        }

        /// <summary> Get/set whether the variable uses a pointer, a property or a task local variable</summary>
        public bool PointerOrTaskLocal
        {
            get { return _pointerOrTaskLocal; }
            set
            {
                Set(ref _pointerOrTaskLocal, value);
            }
        }

        /// <summary> Get/set whether property read/write is deactivated for visio </summary>
        public bool PropertyDisabled
        {
            get { return _propertyDisabled; }
            set
            {
                // By operator precedence, the stored value is true either when true is requested
                // for a resolved property variable, or whenever Settings.UpdateProperties is
                // false, whatever the argument. For example, UpdateProperties false with value
                // false still stores true. No PropertyChanged is raised for this property.
                _propertyDisabled = value && Resolved && ResolvedVar.IsProperty
                    || _model.Settings.UpdateProperties == false;
                
                if  (_propertyDisabled)
                {
                    // The DisabledProperty text replaces the register text only while property
                    // updates are globally enabled.
                    if (_model.Settings.UpdateProperties)
                        RegNumber = Resources.DisabledProperty;
                    // Disabled is set only for resolved property variables.
                    if (Resolved && ResolvedVar.IsProperty)
                        Disabled = _propertyDisabled;
               
                }
                else
                       RegNumber = IsNotAllExpandedMarker ? string.Empty : GetRegNumberString();
            }
        }

        /// <summary> Get/set whether the watch is broken</summary>
        public bool Broken
        {
            get { return _broken; }
            set
            {
                // Clearing the broken state also blanks the displayed value.
                Set(ref _broken, value);
                if (!value)
                    Value = string.Empty;
            }
        }

        /// <summary> Check if the current value type is a bool</summary>
        public bool IsBool
        {
            get { return _isBool; }
            set { Set(ref _isBool, value); }
        }

        /// <summary> Check if the current value type is a bool and true</summary>
        public bool IsBoolTrue
        {
            get { return _isBoolTrue; }
            set { Set(ref _isBoolTrue, value); }
        }

        /// <summary> Check if the current value type is an enum and not constant in enum types</summary>
        public bool EnumNotContained
        {
            get { return _enumNotContained; }
            set { Set(ref _enumNotContained, value); }
        }

        public bool IsValueErrorState()
        {
            return _errorState;
        }

        /// <summary>
        /// Resolved properties that are not enums and have no struct-array property show the
        /// model's ChecksumMessage instead of a value when checksums differ. Otherwise the value is
        /// cleared, except for constants, whose text comes from the symbol data in Resolve.
        /// </summary>
        public void NotifyChecksumsDifferent()
        {
            if (Resolved && _resolvedVar.IsProperty && _model.AreChecksumsDifferent
                && _resolvedVar.Type.SymbolType != SymbolType.Enum
                && _resolvedVar._bHasStructArrayProperty == false)
            {
                Value = _model?.ChecksumMessage;
                // Must come after the Value assignment, because assigning Value resets
                // _errorState.
                _errorState = true;
            }
            else
            {
                if (!Resolved || !_resolvedVar.IsConstant)
                    ClearValue();
                _errorState = false;
            }
        }

        /// <summary> Check if variable is a comment to be displayed in GridView </summary>
        public bool IsComment
        {
            // Rows whose name starts with "//" are comment rows. The setter ignores its argument
            // and only raises the notification.
            get { return Name != null && Name.StartsWith("//"); }
            set { NotifyPropertyChanged("IsComment"); }
        }

        /// <summary> Get/set whether the entry marks a hierarchy that is not completely expanded </summary>
        public bool IsNotAllExpandedMarker
        {
            get { return Variable.IsNotAllExpandedMarker; }
            set { Variable.IsNotAllExpandedMarker = value; }
        }

        /// <summary>
        /// Calling Equals on the literal keeps a null Variable or name from throwing; the check is
        /// then simply false.
        /// </summary>
        public bool IsPlaceholder => "*** PLACEHOLDER ***".Equals(Variable?.Name);

        /// <summary> Get/set the index of the watch </summary>
        public int Index
        {
            get { return _index; }
            set { Set(ref _index, value); }
        }

        /// <summary> Get/set the watched variable </summary>
        public Model.Variable Variable
        {
            get { return _variable; }
            set { Set(ref _variable, value); }
        }

        /// <summary> Get the file, the variable is bound in </summary>
        public string TaskFile => _taskFile;

        /// <summary> Get the line in the file, where the variable is bound </summary>
        public int TaskLine => _taskLine;

        #region address Value Notifications

        /// <summary>
        /// Called by the ValueUpdateItem with the resolved SPDO address. It builds the register
        /// text for the protocol and applies it on the UI thread. Protocols not listed leave
        /// RegNumber unchanged.
        /// </summary>
        private void AddressReadHandler(object sender, SPDOAddress spdoAddress)
        {
            //Pass value to UI Context
            Action action = () =>
                {
                    //Do the action on UI Context
                    switch (spdoAddress.Protocol)
                    {
                        case (int)SPDOProtocolType.Memory:
                            // For example, DeviceID 12 gives "%qx 12".
                            RegNumber = $"%qx {spdoAddress.DeviceID}";
                            break;
                        case (int)SPDOProtocolType.InputDevice:
                            RegNumber = $"%ix {spdoAddress.DeviceID}";
                            break;
                        case (int)SPDOProtocolType.OutputDevice:
                            RegNumber = $"%vl {spdoAddress.DeviceID}";
                            break;
                        case (int)SPDOProtocolType.XiC:
                            // The object index follows the device id after a dot, e.g. device 4,
                            // index 7 gives "%xl 4.7".
                            RegNumber = $"%xl {spdoAddress.DeviceID}.{spdoAddress.ObjIndex}";
                            break;
                        case (int)SPDOProtocolType.Marker:
                            RegNumber = $"%mx {spdoAddress.DeviceID}";
                            break;
                        case (int)SPDOProtocolType.Resident:
                            // The device id is offset by 1000000, so DeviceID 5 gives "%rl
                            // 1000005".
                            RegNumber = $"%rl {spdoAddress.DeviceID + 1000000u}";
                            break;
                        case (int)SPDOProtocolType.CanOpen:
                        case (int)SPDOProtocolType.DS402Group:
                        case (int)SPDOProtocolType.NetBuffer:
                            // Object and sub-index are printed as fixed-width hex, so DeviceID 3,
                            // ObjIndex 0x6040 and SubIndex 1 give "3:0x6040:0x01".
                            RegNumber = $"{spdoAddress.DeviceID}:0x{spdoAddress.ObjIndex:X4}:0x{spdoAddress.SubIndex:X2}";
                            break;
                        default:
                            break;
                    }
                };

            //Post to UI Context
            Dispatcher uiDispatcher = Dispatcher.FromThread(_thread);
            // BeginInvoke is asynchronous, so RegNumber changes after this method returns. With no
            // dispatcher the update is dropped silently.
            uiDispatcher?.BeginInvoke(action);
        }

        /// <summary>
        /// Returns false when _thread has no dispatcher, so the coalescing dispatcher knows the
        /// action was not queued.
        /// </summary>
        private bool PostToUiThread(Action action)
        {
            Dispatcher uiDispatcher = Dispatcher.FromThread(_thread);
            if (uiDispatcher == null)
                return false;
            
            uiDispatcher.BeginInvoke(action);
            return true;
        }

        /// <summary>
        /// Runs on the thread that the ValueUpdateItem calls back on. Readings are ignored while
        /// EditValue is set, so text the user is typing is not overwritten.
        /// </summary>
        private void ValueReadHandler(object sender, object value, string type)
        {
            if (EditValue) //skip if edited
                return;

            _valueReadDispatcher.Post(new PendingValueRead(value, type));
        }

        /// <summary>
        /// Runs on the UI thread. It formats one reading by its CLR type name first, then by symbol
        /// type and ValueFormat, and finally applies the indirect, property and timer adjustments.
        /// </summary>
        private void ApplyValueRead(PendingValueRead read)
        {
            if (read == null)
                return;

            dynamic value = read.Value;
            string type = read.Type;
            // The update item may have been removed, for example because the name became
            // unresolved, before this queued reading was applied.
            if (_valueUpdateItem == null)
                return;

            // Strips the namespace, so "System.Single" becomes "Single" and matches the cases
            // below.
            string valStr = type.Replace("System.", "");
            switch (valStr)
            {
                case "Single":
                    //Single has only 7 significant decimal digits
                    var singleText = NumberUtilities.FormatDouble(value, 7, 7, -4, false, 15);
                    // Unresolved rows show empty text even when a float reading arrives.
                    Value = Resolved ? singleText : string.Empty;
                    break;
                case "Double":
                    // In DateTime format the double is read as an OLE Automation date. Values
                    // outside the range FromOADate accepts throw and are shown as a fixed error
                    // text.
                    if (ValueFormat == ValueFormatType.DateTime)
                    {
                        try{
                            Value = DateTime.FromOADate(value).ToString();
                        }
                        catch
                        {
                            Value = "invalid dateTime value";
                        }

                    }
                    else
                    {
                        //Double has 15-16 significant decimal digits
                        var doubleText = NumberUtilities.FormatDouble(value, 14, 14, -11, false, 15);
                        Value = Resolved ? doubleText : string.Empty;
                    }
                    break;

                default:
                    if (Resolved)
                    {
                        IsBool = false;
                        // String readings come from bool-like, bit, input, output and marker
                        // accesses, or from forced types such as "bool". IsBoolTrue needs the
                        // exact text "true". String readings for enum types are cleared.
                        if (value is string)
                        {
                            if (_resolvedVar.Type.IsBool() || _resolvedVar.Type.IsBit() || _resolvedVar.Type.SymbolType == SymbolType.ForcedAny
                                || ForcedType == "bool" || ForcedType == "input" || ForcedType == "output" || _resolvedVar._enAccess == AccessMode.Input || _resolvedVar._enAccess == AccessMode.Output
                                || _resolvedVar._enAccess == AccessMode.Marker)
                            {
                                Value = value;
                                IsBoolTrue = value == "true";
                                IsBool = true;
                            }
                            else if (_resolvedVar.Type.SymbolType != SymbolType.Enum)
                                Value = value;
                            else
                                ClearValue();
                        }
                        else if (value.GetType() == typeof(TaskValue))
                        {
                            TaskValue taskValue = value as TaskValue;
                            if (taskValue != null)
                            {
                                Value = taskValue.Status;
                                _taskLine = _model.GetCurrentTaskLine(taskValue, ref _taskFile);
                                RegNumber = _taskId + ": " + Resources.Line + " " + _taskLine;
                            }
                        }
                        else
                        {
                            switch (ValueFormat)
                            {
                                case ValueFormatType.Decimal:
                                    // Enums show their constant name followed by the raw number,
                                    // e.g. "Run (2)". GetEnumName also reports whether the number
                                    // matches none of the enum's constants.
                                    if (_resolvedVar.Type.SymbolType == SymbolType.Enum)
                                    {
                                        bool enumNotContain = false;
                                        SetValueFromPLC(_resolvedVar.Type.GetEnumName(value, out enumNotContain) + $" ({value})");
                                        EnumNotContained = enumNotContain;
                                    }
                                    else if (_resolvedVar.Type.IsChar() || (_resolvedVar.IsLocated && _resolvedVar.Type.BaseType.IsChar()))
                                    {
                                        // Only the low 8 bits are shown, so 321 gives "65".
                                        Value = ((long)value & 0xff).ToString();

                                        byte b;
                                        try
                                        {
                                            // Values outside 0..255 make Convert.ToByte throw, and
                                            // the character then comes from byte 0. With 321 the
                                            // number shows 65 but the quoted character is the one
                                            // for byte 0.
                                            b = Convert.ToByte(value);
                                        }
                                        catch (Exception)
                                        {
                                            b = 0;
                                        }
                                        string chr = System.Text.Encoding.GetEncoding(850).GetString(new byte[] { b });
                                        RawChar = chr;
                                        Value += $" '{chr}'";
                                    }
                                    else
                                    {
                                        // Register bits and bit types test bit _nBit of the
                                        // reading. For example, value 10 with _nBit 1 gives (10 &
                                        // 2) != 0, so "true".
                                        if (_resolvedVar._enAccess == AccessMode.RegBit || _resolvedVar.Type.IsBit())
                                        {
                                            Value = ((value & (1 << _resolvedVar._nBit)) != 0) ? "true" : "false";
                                            IsBoolTrue = Value == "true";
                                            IsBool = true;
                                        }
                                        else
                                            Value = value.ToString();
                                    }
                                    break;
                                case ValueFormatType.Hexadecimal:
                                    // The hex digit count follows the symbol width, e.g. a Byte of
                                    // 10 gives "0x0A" and an Int of 10 gives "0x000A". Unlisted
                                    // types use 8 digits.
                                    switch (ResolvedVar.Type.SymbolType)
                                    {
                                        case SymbolType.Bool:
                                            Value = $"0x{value:X1}";
                                            break;
                                        case SymbolType.SInt:
                                        case SymbolType.USInt:
                                        case SymbolType.Byte:
                                            Value = $"0x{value:X2}";
                                            break;
                                        case SymbolType.Int:
                                        case SymbolType.UInt:
                                        case SymbolType.Word:
                                            Value = $"0x{value:X4}";
                                            break;
                                        case SymbolType.Enum:
                                        case SymbolType.UDInt:
                                        case SymbolType.DInt:
                                        case SymbolType.Real:
                                            Value = $"0x{value:X8}";
                                            break;
                                        case SymbolType.LReal:
                                        case SymbolType.LWord:
                                        case SymbolType.LInt:
                                            Value = $"0x{value:X16}";
                                            break;
                                        default:
                                            Value = $"0x{value:X8}";
                                            break;
                                    }
                                    break;
                                case ValueFormatType.Binary:
                                    // The binary text is padded on the left with zeros to BitWidth
                                    // characters. PadLeft never truncates, so longer text is kept
                                    // whole.
                                    Value = "0b" + NumberUtilities.DynamicToBinaryString(value).PadLeft(ResolvedVar.BitWidth, '0');
                                    break;
                                case ValueFormatType.IpAddress:
                                    IPAddress ipAddress = new IPAddress((uint)value);
                                    byte[] addressBytes = ipAddress.GetAddressBytes();
                                    IPAddress reversedAddress = new IPAddress(new byte[] { addressBytes[3], addressBytes[2], addressBytes[1], addressBytes[0] });
                                    Value = reversedAddress.ToString();
                                    break;
                                default:
                                    Value = value.ToString();
                                    break;
                            }
                        }
                    }
                    else
                        Value = string.Empty;
                    break;
            }

            // Indirect rows get the "(@) " prefix. Otherwise, resolved properties whose reading is
            // disabled are blanked, and timers force DisplayType to "Timer".
            if (Indirect)
            {
                Value = "(@) " + Value;
            }
            else if (Resolved && _resolvedVar.IsProperty && PropertyDisabled)
            {
                Value = "";
            }
            else if (Timer)
                DisplayType = "Timer";

            // Called after every applied reading so that an open cell editor is refreshed to match
            // the new value.
            _viewModel.ShowCurrentCellEditor();
        }

        public string Value
        {
            get => _value;
            set
            {
                // The error state is cleared only when the text actually changes; assigning the
                // same text leaves it set.
                if (!Set(ref _value, value)) return;
                {
                    _errorState = false;
                }
            }
        }

        /// <summary>
        /// Sets the value received from the PLC
        /// </summary> 
        internal void SetValueFromPLC(string value)
        {
            _isSettingValueFromPLC = true;
            try
            {
                // The try/finally resets the flag even if a PropertyChanged handler throws.
                Value = value;
            }
            finally
            {
                _isSettingValueFromPLC = false;
            }
        }

        public string RawChar
        {
            get { return _rawChar; }
            set
            {
                // Holds the decoded character of char-typed values. Any assignment also clears the
                // error state.
                Set(ref _rawChar, value);
                _errorState = false;
            }
        }

        public HorizontalAlignment HorizontalAlignment 
        {
            get => HorizontalAlignment.Right;
        }

        public int TaskId
        {
            // Stays -1 unless GetRegNumberString parsed a task id from the register text.
            get { return _taskId; }
        }

        /// <summary>
        /// Computes the register column text. It checks identifier syntax, then resolves the name,
        /// which replaces _resolvedVar, NotSupported, PointerOrTaskLocal and _errorState. It then
        /// returns the first matching label: invalid name, failure text, type, interface property,
        /// indexed property, struct-array property or disabled property. Otherwise it returns the
        /// address, shown only for register-like kinds.
        /// </summary>
        private string GetRegNumberString()
        {
            // check for valid identifier syntax
            if (!Solnolia.Common.IDHelper.IsIdentifier(Name, out int errorCode, true)
                && errorCode != 0 && !string.IsNullOrEmpty(Name))
                return Resources.InvalidName;

            string resolvedName = ResolveVariableName(Name);
            // Reset on every call so a task id from an earlier name does not survive a rename.
            _taskId = -1;

            if (!Resolved)
                return IsComment ? string.Empty : resolvedName;

            // For tasks the register text is the address, with bit 24 cleared by
            // DetermineRegNumberFromVariable, and it is parsed into _taskId. If parsing fails, for
            // example because of a suffix such as " (RL)", TryParse leaves _taskId at 0.
            if (_resolvedVar.IsTask || ForcedType == "task")
                int.TryParse(resolvedName, out _taskId);
            else
            {
                if (_resolvedVar.IsType)
                {
                    return Resources.Type;
                }

                if (_resolvedVar.IsInterface && _resolvedVar.IsProperty)
                {
                    return Resources.ValueCannotBeDisplayed;
                }

                if (_resolvedVar._bHasIndexedProperty 
                    && !_resolvedVar._bPropIndexConsumed)
                {
                    return Resources.IndexedProperty;
                }
                if (_resolvedVar._bHasStructArrayProperty)
                {
                    return Resources.ValueCannotBeDisplayed;
                }

                if (_resolvedVar.IsProperty && PropertyDisabled)
                {
                    return Resources.DisabledProperty;
                }
            }


            if (!string.IsNullOrEmpty(Name) || NotSupported)
            {
                // Registers, residents, register bits, flags, tasks, inputs and outputs show their
                // address. Other resolved kinds show nothing.
                bool showRegName = _resolvedVar.IsRegister || _resolvedVar.IsResident || _resolvedVar.IsRegBit
                    || _resolvedVar.IsFlag || _resolvedVar.IsTask
                    || _resolvedVar.IsInput || _resolvedVar.IsOutput;
                
                    return showRegName ? resolvedName : string.Empty;
            }    
            return string.Empty;
        }


        #endregion

        /// <summary>Set Value to string.Empty for Property items</summary>
        internal void ClearValue()
        {
            Value = string.Empty;
        }

        /// <summary>Get drop down entries for manually given types</summary>
        public List<DropDownEntry> EnumEntries => GetEnumEntries();

        /// <summary>Get drop down entries for complex enum types</summary>
        internal List<DropDownEntry> GetEnumEntries()
        {
            // Walks the enum's linked constant symbols from _pType.Link, taking at most
            // _pType.Length of them and stopping at a symbol whose Next points to itself. Each
            // entry's id is the constant's integer value and its label is "name (value)".
            _enumEntries.Clear();
            if (Resolved && ResolvedVar.Type != null && ResolvedVar._pType.Link != null)
            {
                int i = 0;
 
                Symbol next = ResolvedVar._pType.Link;
                //Iterate through the enum value symbols of the type
                while ((i < ResolvedVar._pType.Length) && (next.Next != next))
                {
                    _enumEntries.Add(new DropDownEntry((int) next.Value.IntValue,
                        $"{next}" + $" ({next.Value.IntValue})"));
                    next = next.Next;
                    i++;
                }
            }

            // The blank entry is always appended, so the list never comes back empty, even for
            // unresolved rows.
            _enumEntries.Add(new DropDownEntry(_emptyEnumId, string.Empty));
            return _enumEntries;
        }

        /// <summary>Get the real enum value of an entry</summary>
        internal int GetEnumValue(int enumEntryId)
        {
            //when readonly is set to false, enums are shown as text and not a combobox anymore, so enumEntryId is not a Value, but always an Id
            return enumEntryId;
        }

        /// <summary>Check if the current type is a manually created enum type</summary>        
        internal bool IsEnumBits => Resolved && ResolvedVar.Type!= null && ResolvedVar.Type.IsEnumBits();

        #endregion [--- properties ---]

        #region [--- INotifyPropertyChanged properties ---]

        /// <summary> Get/set the register number </summary>
        public string RegNumber
        {
            get { return _regNumber; }
            set
            {
                Set(ref _regNumber, value);
            }
        }

        /// <summary> programcheck for Bit-Var for get/set the current bit number </summary>
        public string CurrentBitNumber
        {
            // Write-only. Appends ".bit" to a freshly computed register text, so "1200" with "3"
            // gives "1200.3". A null or empty bit leaves only the base text, and the name is
            // resolved again on the way.
            set { RegNumber = GetRegNumberString() + (!string.IsNullOrEmpty(value) ? "." + value : string.Empty); }
        }

        /// <summary> Get/set the comment </summary>
        public string Comment
        {
            get { return _watch.Comment; }
            set
            {
                // The Set call on this local copy only detects the change and raises the
                // notification. The actual store into _watch happens below.
                string oldComment = _watch.Comment;
                // The undo command is recorded before the comparison, so it is added even when the
                // comment is unchanged.
                _viewModel.UndoRedo.AddCommand(new SetPropertyCommand(this, "Comment", value));
                if (Set(ref oldComment, value)) //_watch.Comment really changed and needs persistence?
                {
                    _watch.Comment = oldComment;
                    _model?.SetModified(true);

                    if (_viewModel._observableWatches != null && !string.IsNullOrEmpty(Name))
                    {
                        // The collection keeps comments keyed by Name. An empty comment removes
                        // the key instead of storing empty text.
                        if (!string.IsNullOrEmpty(oldComment))
                            _viewModel._observableWatches.SetComment(Name, oldComment);
                        else
                            _viewModel._observableWatches.RemoveComment(Name);
                    }
                }
            }
        }

        public string Flags
        {
            get { return _flags; }
            set { Set(ref _flags, value); }
        }

        /// <summary> Get the updateItem </summary>
        public ValueUpdateItem ValueUpdateItem => _valueUpdateItem;

        #endregion [--- INotifyPropertyChanged properties ---]

        /// <summary>Set a handler for writing the value</summary>
        public ValueWriteHandler ValueWriteHandler
        {
            set { _valueWriteHandler = value; }
        }

        private string ConvertValue(string value)
        {
            // Enum cells show "name (value)", and only the number is handed to the parser. For
            // example, "Run (2)" splits into "Run " and "2)", which gives "2".
            if (Resolved && _resolvedVar.Type.SymbolType == SymbolType.Enum && value.Contains("(") && value.Contains(")"))
            {
                return value.Split('(')[1].Replace(")", "");
            }

            return value;
        }

        /// <summary> Write the value in the PLC</summary>
        public bool WriteValue(string value, out bool isWrongFormat, out bool isOverflow, int addValue = 0, int binaryBit = -1)
        {
            isWrongFormat = true;
            isOverflow = true;
            if (_valueWriteHandler != null && value != null)
            {
                SymbolType symbolType = SymbolType.Void;
                // A forced type decides the symbol type used for parsing. Otherwise Void is passed
                // and the variable's own type applies.
                if (!string.IsNullOrEmpty(_forcedType))
                    symbolType = UiTypes.UiTypeToSymbolType(_forcedType);
                
                // Empty input is accepted only for string, wide-string and version types.
                if (string.IsNullOrEmpty(value) && symbolType != SymbolType.String
                    && symbolType != SymbolType.WString && symbolType != SymbolType.Version)
                    return isWrongFormat;
                if (Resolved)
                {
                    Variable resolvedVar = _resolvedVar;
                    // A non-property path through a single pointer is resolved again into a
                    // temporary variable. If the resolver dereferences it, the write goes to the
                    // pointed-to target and not to the pointer.
                    if (!resolvedVar._bIsDereferenced && resolvedVar._bHasPointerOrProperty && !resolvedVar.IsProperty
                        && Resolver != null)
                    {
                        // dereference in case there is a single pointer
                        var tempVar = new Variable();
                        if (Resolver.Resolve(ref tempVar, Name) && tempVar._bIsDereferenced)
                            resolvedVar = tempVar;
                    }

                    // Register-bit writes are always parsed as Bool, whatever the forced type.
                    if (resolvedVar._enAccess == AccessMode.RegBit)
                        //explicit handling for write access to register bit variable
                        symbolType = SymbolType.Bool;

                    Value val = resolvedVar.CreateValue(ConvertValue(value), out isWrongFormat, out isOverflow, symbolType, addValue, binaryBit);
                    if (!isWrongFormat && !isOverflow)
                        _valueWriteHandler(resolvedVar, val, UiTypes.ForceTypeToAccessMode(ForcedType, resolvedVar), symbolType);
                }
            }
            return isWrongFormat | isOverflow;
        }

        #region [--- Variable Type <>UI_Type (DropDown) ---]

        /// <summary>Get the Solnolia.Common.VelneNex.Variable class object related to the Variable type</summary>
        public Variable ResolvedVar => _resolvedVar;

       
        /// <summary>Get entries of Type drop-down to change variable access type </summary>
        public List<DropDownEntry> TypeEntries => GetTypeEntries(_illegalEnumId, string.Empty);

        /// <summary>Get available options of Type drop-down</summary>
        internal List<DropDownEntry> GetTypeEntries(int entry0Id, string entry0Name)
        {
            List<DropDownEntry> retVal = new List<DropDownEntry>();
            int i = 0;
            // Entry ids are positions in _model.ForceTypes, starting at 0.
            foreach (string s in _model.ForceTypes)
            {
              retVal.Add(new DropDownEntry(i, s));
              i++;

            }

            return retVal;
        }

        /// <summary> Get/set the type</summary>
        public string Type
        {
            get { return _type; }
            set { Set(ref _type, value); }
        }

        /// <summary> Get/set the displayed type of the variable </summary>
        public string DisplayType
        {
            get { return _displayType; }
            set
            {
                // Null is ignored, so bindings that push null keep the previous text.
                if (value == null)  
                    return;
                if (Set(ref _displayType, value))
                {
                    // change forcedType
                    if (Resolved && (int.TryParse(Name, out _) || Derefed))
                    {
                        ForcedType = _displayType;
                        _watch.ForcedType = _displayType;
                    }
                }
            }
        }

        public string ForcedTypeNoModFlag
        {
            set
            {
                // Records an undo command for every assignment, even an unchanged one. The
                // notification is raised under the name ForcedType so bindings to that property
                // update.
                _viewModel.UndoRedo.AddCommand(new SetPropertyCommand(this, "ForcedType", value));
                Set(ref _forcedType, value == "auto" ? string.Empty : value, nameof(ForcedType));

                _watch.ForcedType = _forcedType;
                // Also updates Type, so after this both follow the chosen forced type until
                // RefreshResolving or Resolve overwrites them.
                DisplayType = value;
                Type = DisplayType;
                // Clearing the forced type while an update item exists asks the view model to
                // rebind watch values and blanks the stale text.
                if (string.IsNullOrEmpty(value) && _valueUpdateItem != null)
                {
                    _viewModel.UpdateWatchesValuesBindings();
                    Value = string.Empty;
                }
                if (Resolved)
                {
                    // The access mode depends on the forced type, so the register text and the
                    // update item are rebuilt for the new mode.
                    RegNumber = DetermineRegNumberFromVariable();
                    RefreshUpdateItem();
                }
                // && binds tighter than ||, so "float" always resets the format to Decimal, while
                // "double" does so only when the format is not DateTime.
                if (value == "float" || value == "double" && ValueFormat != ValueFormatType.DateTime)
                    ValueFormat = ValueFormatType.Decimal;
            }
        }

        /// <summary> Get/set the ForcedType of the Watch </summary>    
        public string ForcedType
        {
            get { return _forcedType; }
            set
            {
                // Same as ForcedTypeNoModFlag, but also marks the model modified, after all of its
                // steps have run.
                ForcedTypeNoModFlag = value;
                _model?.SetModified(true);
            }
        }

        /// <summary>ReadOnly state of ForcedType cell</summary>    
        public bool ReadonlyForcedType 
        {
            get
            {
                // By precedence this reads !Resolved || (!numeric && !Derefed), so only resolved
                // numeric-address or dereferenced rows can edit their forced type.
                return !Resolved || !int.TryParse(this.Name, out _) && !Derefed;
            }            
        }

        #endregion

        #region [--- watch value format ---]

        /// <summary> Get/set value format</summary>
        public ValueFormatType ValueFormat
        {
            get { return _valueFormat; }
            set
            {
                // No PropertyChanged is raised for the format. Only the persisted flags change.
                _valueFormat = value;
                if (_watch != null)
                {
                    ValueFlags flags = ValueFlags.Decimal;
                    // Empty persisted flags are treated as Decimal. Clearing FormatMask keeps the
                    // Indirect and Timer bits while the format bits are replaced.
                    if (!string.IsNullOrEmpty(_watch.Flags))
                        flags = (ValueFlags)Convert.ToUInt32(_watch.Flags);
                    flags &= ~ValueFlags.FormatMask;
                    switch (value)
                    {
                        case ValueFormatType.Decimal:
                            flags |= ValueFlags.Decimal;
                            break;
                        case ValueFormatType.Hexadecimal:
                            flags |= ValueFlags.Hexadecimal;
                            break;
                        case ValueFormatType.Binary:
                            flags |= ValueFlags.Binary;
                            break;
                        case ValueFormatType.IpAddress:
                            flags |= ValueFlags.IPAddress;
                            break;                       
                        case ValueFormatType.DateTime:
                            flags |= ValueFlags.DateTime;
                            break;
                        default:
                            flags |= ValueFlags.Decimal;
                            break;
                    }
                    _watch.Flags = ((uint)flags).ToString();
                    _model?.SetModified(true);
                }
            }
        }

        #endregion

        #region [--- Indirect  ---]

        /// <summary> Get/set whether the variable is always indirect </summary>
        internal bool Indirect
        {
            get { return _indirect; }
            set
            {
                // The new update item requests indirect reading only when the row is not Derefed,
                // because "@" names are already dereferenced.
                _indirect = value;
                ValueUpdateItem oldVui = _valueUpdateItem;
                _valueUpdateItem = new ValueUpdateItem(_resolvedVar, Name, ForcedType,
                    ValueReadHandler, AddressReadHandler, _model, value && !Derefed, _timer,
                    UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar), ForcedType == "task");

                _viewModel.ExchangeUpdateItem(oldVui, _valueUpdateItem);

                // The Indirect bit is persisted only when the watch already has flags text. With
                // empty flags the state lives only in _indirect.
                if (_watch != null && !string.IsNullOrEmpty(_watch.Flags))
                {
                    ValueFlags flags = (ValueFlags)Convert.ToUInt32(_watch.Flags);
                    if (value)
                        flags |= ValueFlags.Indirect;
                    else
                        flags &= ~ValueFlags.Indirect;
                    _watch.Flags = ((uint)flags).ToString();
                    _model?.SetModified(true);
                }
            }
        }

        #endregion

        #region [--- Timer  ---]

        /// <summary> Get/set whether the variable is a timer </summary>
        internal bool Timer
        {
            get { return _timer; }
            set
            {
                _timer = value;
                // Timer rows show "Timer", and switching off restores the Type text.
                DisplayType = value ? "Timer" : Type;
                ValueUpdateItem oldVui = _valueUpdateItem;
                _valueUpdateItem = new ValueUpdateItem(_resolvedVar, Name, ForcedType,
                    ValueReadHandler, AddressReadHandler, _model, _indirect && !Derefed, value,
                    UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar), ForcedType == "task");

                _viewModel.ExchangeUpdateItem(oldVui, _valueUpdateItem);

                // As with Indirect, the bit is written only when flags text already exists.
                if (_watch != null && !string.IsNullOrEmpty(_watch.Flags))
                {
                    ValueFlags flags = (ValueFlags)Convert.ToUInt32(_watch.Flags);
                    if (value)
                        flags |= ValueFlags.Timer;
                    else
                        flags &= ~ValueFlags.Timer;
                    _watch.Flags = ((uint)flags).ToString();
                    _model?.SetModified(true);
                }
            }
        }

        #endregion

        #region [--- value editing ---]

        /// <summary>
        /// True while the user edits the value cell; readings are then dropped in ValueReadHandler.
        /// Resolve sets it to false for constants whose parent is const.
        /// </summary>
        internal bool EditValue { get; set; }

        #endregion

        #region [--- Expand/Collapse complex (struct, array) watches ---]

        /// <summary> Get/set whether recursive expansion of complex watches is suppressed </summary>
        public bool NoExpandComplexWatchRecursion { get; set; } = false;

        /// <summary> Get/set if the complex watch should be expanded in hierarchy </summary>
        public bool ExpandState
        {
            get { return _expandState; }
            set
            {
                // Expansion work runs only on a real change and when not suppressed. The model is
                // marked modified before the child rows change.
                if (value != _expandState && !NoExpandComplexWatchRecursion)
                {
                    _model?.SetModified(true);
                    if (value) //expand
                    {
                        // The previous lock state is saved and restored, so a nested expansion
                        // started by a child row does not unlock notifications for the outer one.
                        bool notifcationLockState = _viewModel._observableWatches.LockNotifications;
                        _viewModel._observableWatches.LockNotifications = true; //to avoid NotifyListItemChanged updates after each single InsertInCollection

                        _expansionInProgress = true;
                        try //extra try/finally because of nested expansion
                        {
                            if (Resolved && ResolvedVar.IsComplex)
                            {
                                var lastCursor = Cursor.Current;
                                Cursor.Current = Cursors.WaitCursor; //Rendering of cursor via SetCursor will fail anyway in the wxf host child window
                                // The arguments passed are a depth of 1, false, -1 and -1.
                                _viewModel._observableWatches.ExpandComplexWatch(this, 1, false, -1, -1);
                                Cursor.Current = lastCursor;
                            }
                        }
                        finally
                        {
                            _viewModel._observableWatches.LockNotifications = notifcationLockState;
                            _expansionInProgress = false;
                        }
                    }
                    else    //collapse watch
                    {
                        _viewModel._observableWatches?.CollapseComplexWatch(this, true);
                    }
                }
                // The field is stored even when the work above was skipped, so the suppressed path
                // in the Name setter still resets the state.
                _expandState = value;
                // While an outer expansion holds the lock, the notification is left out to avoid
                // one UI update per inserted row.
                if (_viewModel._observableWatches != null && !_viewModel._observableWatches.LockNotifications)
                    NotifyPropertyChanged("ExpandState");

                // Only rows that take part in a hierarchy mirror the expansion into HierarchyData,
                // and ConsiderHierarchy is reset to 0 each time.
                if (Variable.HierarchyData != null && Variable.HierarchyData.HierarchyState != HierarchyState.None)
                {
                    Variable.HierarchyData.HierarchyState = _expandState ? HierarchyState.Expanded : HierarchyState.Collapsed;
                    Variable.HierarchyData.ConsiderHierarchy = 0;
                }

            }
        }

        #endregion

        #region [--- favorites ---]

        /// <summary> Get whether the item is marked as a favorite </summary>
        public bool Favorite
        {
            get { return _isFavorite; }
            set
            {
                // Changes are ignored while the favorite filter is active. FavEnabled disables the
                // checkbox in the same state.
                if (!_viewModel.IsFavoriteFilterActive)
                {

                    if (!Set(ref _isFavorite, value)) return;
                    
                        // Persisted on the Watch, then the view model re-checks whether any
                        // favorite remains, and the collection's favorite set is updated by Name.
                        _watch.Favorite = value;
                        _viewModel.CheckAnyFavorite();
                        _model?.SetModified(true);
                        if (_viewModel._observableWatches != null)
                        {
                            if (value)
                                _viewModel._observableWatches.AddFavorite(Name);
                            else
                                _viewModel._observableWatches.RemoveFavorite(Name);
                        }
                    
                }
            }
        }

        /// <summary> Get if favorites ckeckbox should be enabled</summary>
        public bool FavEnabled
        {
            // Requires a name that is not blank and an inactive favorite filter.
            get { return Variable != null && !string.IsNullOrEmpty(Variable.Name) && !string.IsNullOrWhiteSpace(Variable.Name) && !_viewModel.IsFavoriteFilterActive; }
        }

        #endregion

        #region [--- expandability ---]

        /// <summary> Get whether the item is expandable </summary>
        public bool Expandable
        {
            get
            {
                // Types, and properties with an unknown range, never expand. Arrays, structs,
                // objects, interfaces, pointers to these and bit enums can.
                return Resolved && !ResolvedVar.IsType && !PropertyRangeUnknown &&
                    (ResolvedVar.IsArray || ResolvedVar.IsPointerToArray || ResolvedVar.IsStruct
                     || ResolvedVar.IsObject || ResolvedVar.IsInterface
                       || ResolvedVar.IsPointerToStruct || ResolvedVar.IsPointerToObject || IsEnumBits);
            }
        }

        /// <summary> Get whether boundaries are not known at compile time </summary>
        public bool PropertyRangeUnknown
        {
            get
            {
                // True for open-array properties whose range end is not positive, meaning their
                // element count cannot be taken from the symbol.
                return Resolved && ResolvedVar.IsArrayProperty && ResolvedVar.Type != null &&
                                    ResolvedVar.Type.IsOpenArray() && !(ResolvedVar._nRangeEnd > 0);
            }
        }

        #endregion

        #region [--- Name column change support ---]

        /// <summary> Get/set the name of the watch </summary>
        public string Name
        {
            get { return Variable.Name; }
            set
            {
                var oldval = Variable.Name;

                NotifyPropertyChanged(nameof(IsComment));
                // The undo command is recorded before the change check, so it is added for
                // unchanged names too.
                _viewModel.UndoRedo.AddCommand(new SetPropertyCommand(this, "Name", value));
                if (Set(ref oldval, value))
                {
                    // The children of the old name are collapsed first, then the expansion flag is
                    // reset with recursion suppressed so the setter does not collapse them a
                    // second time.
                    _viewModel.Watches.CollapseComplexWatch(this, false);
                    NoExpandComplexWatchRecursion = true;
                    ExpandState = false;
                    NoExpandComplexWatchRecursion = false;
                    _viewModel.NotifyPropertyChanged("ShowCaret");
                    Variable.Name = oldval;
                    _model?.SetModified(true);
                    NotifyPropertyChanged("FavEnabled");
                    // A blank name cannot stay a favorite, so the flag is cleared; this also
                    // removes it from the collection's favorite set.
                    if (string.IsNullOrEmpty(Variable.Name) || string.IsNullOrWhiteSpace(Variable.Name))
                        Favorite = false;
                    // Resolving the new name rebuilds the register text, types, hierarchy state
                    // and update item.
                    Resolve();
                }
            }
        }

        /// <summary>
        /// Creates a new update item for the value, or removes it if the variable has no readable value.
        /// </summary>
        public void RefreshUpdateItem()
        {
            // create a new updatedItem
            if (Resolved && !_resolvedVar.IsArray
                && (!_resolvedVar.IsStruct || _resolvedVar.IsTimer)
                && !_resolvedVar.IsObject && !_resolvedVar.IsPointerToObject && !_resolvedVar.IsInterface && !IsEnumBits
                && (!string.IsNullOrEmpty(ForcedType) || !int.TryParse(Name, out _))
                && !_resolvedVar.IsConstant)
            {
                ValueUpdateItem oldVui = _valueUpdateItem;

                // Numeric addresses and non-string dereferences read with the forced type, other
                // rows with their resolved Type. For example, name "1200" forced to "int"
                // subscribes as "int".
                string name = int.TryParse(Name, out _) || (Derefed && !_resolvedVar.IsString)
                    ? ForcedType 
                    : Type;

                _valueUpdateItem = new ValueUpdateItem(_resolvedVar, Name, name,
                    ValueReadHandler, AddressReadHandler, _model, _indirect && !Derefed, _timer,
                    UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar), ForcedType == "task");

                _viewModel.ExchangeUpdateItem(oldVui, _valueUpdateItem);
            }
            else
            {
                RemoveUpdateItem();
            }
        }

        private void RemoveUpdateItem()
        {
            // Does nothing when no item exists. Otherwise it unregisters the item from the view
            // model and blanks the stale value.
            if (_valueUpdateItem != null)
            {
                ValueUpdateItem oldVui = _valueUpdateItem;
                _valueUpdateItem = null;
                _viewModel.RemoveUpdateItem(oldVui);
                Value = string.Empty;
            }
        }

        /// <summary> Update RegNumber after a change of Name or ForceType. Requires new Resolve before call </summary>
        public void RefreshResolving()
        {
            // GetRegNumberString resolves the name again before anything below reads _resolvedVar.
            RegNumber = GetRegNumberString();
            if (Resolved)
            {
                // DisplayType is chosen in order: property, pointer (unless dereferenced), array,
                // struct, object, bits, then the forced or base type, with a "const " prefix where
                // applicable. For example, a constant array of 10 gives "const array[10]".
                Type = UiTypes.SymbolTypeToUiType(_resolvedVar.Type);
               
                if (_resolvedVar.IsProperty) DisplayType = _resolvedVar._pClass.Name + "." + _resolvedVar._pGet.Name + "():" + Type;
                if (_resolvedVar.IsProperty) DisplayType = _resolvedVar._pClass.Name + "." + _resolvedVar._pGet.Name + "():" + Type;
                else if (_resolvedVar.IsPointer && !Derefed)
                    DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "pointer";
                else if (_resolvedVar.IsArray || _resolvedVar._pType.BaseType.IsArray())
                    DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "array[" + _resolvedVar.GetArraySize() + "]";
                else if (_resolvedVar.IsStruct || _resolvedVar._pType.BaseType.IsStruct())
                    DisplayType = (Timer || _resolvedVar.IsTimer) ?  "Timer" : (_resolvedVar.IsConstant ? "const " : "") + "struct";
                else if (_resolvedVar.IsObject || _resolvedVar._pType.BaseType.IsObject())
                    DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "object";
                else if (IsEnumBits)
                    DisplayType = "bits";
                else
                    DisplayType = (_resolvedVar.IsConstant ? "const " : "") + (!string.IsNullOrEmpty(ForcedType) ? ForcedType : Type);
            }
            else
            {
                 // Unresolved rows show no type at all.
                 Type = string.Empty;
                DisplayType = "";
            
            }
                
            RefreshUpdateItem();
        }

        /// <summary>
        /// For example, name "counter" with type "int" gives "counter: int"; a missing name or type
        /// gives empty text.
        /// </summary>
        public string ToolTipOfName => 
            !string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Type)
                ? Name + ": " + Type
                : string.Empty;

        /// <summary> Resolve value of variable </summary>
        public void Resolve()
        {
            // The previous variable is kept so its structure can be compared with the newly
            // resolved one.
            Variable oldVar = ResolvedVar;
            // A row counts as expanded while ExpandState is set or while its expansion is still
            // running.
            bool wasExpanded = ExpandState || _expansionInProgress;
            // Besides producing the register text, this call replaces _resolvedVar, so Resolved
            // reflects the new name from here on.
            RegNumber = GetRegNumberString();

            // An expanded hierarchy is kept only when the old and new variables have the same
            // structure. Otherwise the children are collapsed below.
            bool forceReuseHierachyData = wasExpanded && Resolved && oldVar?.StructureEquals(_resolvedVar) == true;

            if (Resolved)
            {
                var lastCursor = Cursor.Current;
                string type = UiTypes.SymbolTypeToUiType(_resolvedVar.Type);

                // Numeric addresses and "@" dereferences skip hierarchy and display-type handling;
                // their types are set in the non-constant branch below.
                if (!int.TryParse(Name, out _) && !Derefed)
                {
                    // A wait cursor is shown for arrays larger than 1000 elements. It is restored
                    // only at the end of the non-constant branch.
                    if (_resolvedVar.GetArraySize() > 1000)
                        Cursor.Current = Cursors.WaitCursor;

                    //only create new HierarchyData if not set yet or if resolving was done after changing Name change
                    if (Variable.HierarchyData == null)
                    {
                        // New hierarchy data takes the row's ParentID, so its child rows can be
                        // linked back to this row.
                        Variable.HierarchyData = new HierarchyData();
                        Variable.HierarchyData.ParentId = ParentID;
                    }

                    // Non-expandable rows get None, rows whose old structure is reused stay
                    // Expanded, and all other expandable rows start Collapsed.
                    Variable.HierarchyData.HierarchyState = Expandable
                        ? forceReuseHierachyData ? HierarchyState.Expanded : HierarchyState.Collapsed
                        : HierarchyState.None;

                    if (Variable.HierarchyData.HierarchyState != HierarchyState.None && !forceReuseHierachyData)
                    {
                        // Existing children are collapsed unless the range is unknown. A row that
                        // was expanded is notified explicitly, because a locked collection
                        // suppresses the setter's own notification.
                        if (Resolved && !PropertyRangeUnknown)
                            _viewModel.Watches.CollapseComplexWatch(this, true);
                        ExpandState = false;
                        if (wasExpanded)
                            NotifyPropertyChanged("ExpandState");
                        if (_viewModel._observableWatches != null && !_viewModel._observableWatches.LockNotifications)
                            _viewModel.Watches.NotifyItemsChanged();
                    }

                    Type = type;
                    // Resets the forced type to the resolved type, which also records an undo
                    // command, rebuilds the update item and overwrites DisplayType. The chain
                    // below then sets the final DisplayType.
                    ForcedTypeNoModFlag = Type;
                    // Property rows show "Class.Accessor():TypeName", using the getter name or
                    // else the setter name. A missing class or accessor leaves its part empty.
                    if (_resolvedVar.IsProperty) DisplayType = _resolvedVar._pClass?.Name + "." + (_resolvedVar._pGet?.Name?.ToString() ?? _resolvedVar._pSet?.Name?.ToString() ?? string.Empty) + 
                                                                            "():" + _resolvedVar.Type.Name;
                    else if (_resolvedVar.IsPointer)
                        DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "pointer";
                    else if (_resolvedVar.IsArray || _resolvedVar._pType.BaseType.IsArray())
                        DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "array[" + _resolvedVar.GetArraySize() + "]";
                    else if (_resolvedVar.IsStruct || _resolvedVar._pType.BaseType.IsStruct())
                        DisplayType = (Timer || _resolvedVar.IsTimer) ? "Timer" : (_resolvedVar.IsConstant ? "const " : "") + "struct";
                    else if (_resolvedVar.IsObject || _resolvedVar._pType.BaseType.IsObject())
                        DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "object";
                    else if (IsEnumBits)
                        DisplayType = "bits";
                    else if (_resolvedVar.IsEnum || _resolvedVar.IsEnumVar)
                        DisplayType = $"{_resolvedVar.Type.Name}";
                    else
                        DisplayType = (_resolvedVar.IsConstant ? "const " : "") + Type;
                }

                // Scalar constants get their text from symbol data once and never receive an
                // update item.
                if (_resolvedVar.IsConstant && !_resolvedVar.IsArray && !_resolvedVar.IsStruct)
                {
                    if (_resolvedVar._pParent != null && _resolvedVar._pParent.IsConst())
                    {
                        EditValue = false;
                        if (_resolvedVar._pParent.Value.ArrValue.GetByteArray != null && _resolvedVar._pParent.Value.ArrValue.GetByteArray.Length != 0)
                        {
                            // Constants inside a const parent are decoded from the parent's byte
                            // buffer at their address. The digit arguments match the FormatDouble
                            // settings used for live float and double readings.
                            byte[] ba = _resolvedVar._pParent.Value.ArrValue.GetByteArray;

                            Value = Solnolia.Common.Jet32.RemoteAccess.Jet32Value.GetValueFromBuffer(
                                ba,
                                _resolvedVar._nAddr,
                                _resolvedVar.Type,
                                7, 7, -4,
                                14, 14, -11
                                );
                        }
                        else
                        {


                            // Without a buffer, the constant's own value is formatted by symbol
                            // type, and a Bool shows "false" only for 0.
                            switch (ResolvedVar.Type.SymbolType)
                            {
                                // special bit handling
                                case SymbolType.Bool:
                                    Value = _resolvedVar._uValue.IntValue == 0
                                        ? "false"
                                        : "true";
                                    break;
                                case SymbolType.SInt:
                                case SymbolType.USInt:
                                case SymbolType.Enum:
                                case SymbolType.Byte:
                                case SymbolType.Word:
                                case SymbolType.DInt:
                                case SymbolType.LInt:
                                    Value = _resolvedVar._uValue.IntValue.ToString();
                                    break;
                                case SymbolType.UInt:
                                case SymbolType.UDInt:
                                    Value = _resolvedVar._uValue.UintValue.ToString();
                                    break;
                                case SymbolType.Real:
                                case SymbolType.LReal:
                                    Value = _resolvedVar._uValue.DoubleValue.ToString();
                                    break;
                                case SymbolType.String:
                                    Value = _resolvedVar._uValue.StringValue;
                                    break;
                                default:
                                    Value = _resolvedVar._uValue.IntValue.ToString();
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Constants without a const parent show the stored textual type text
                        // instead of a number.
                        Value = _resolvedVar._textualVarType;
                    }
                }
                else
                {
                    // The forced type is initialized only when none was chosen, so a user's choice
                    // survives a later re-resolve.
                    if (int.TryParse(Name, out _) || Derefed)
                    {
                        Type = type;
                        if (string.IsNullOrEmpty(ForcedType))
                            ForcedTypeNoModFlag = type;
                    }

                    // Complex kinds get no update item. RefreshUpdateItem applies further
                    // conditions before subscribing.
                    if (!_resolvedVar.IsArray && (!_resolvedVar.IsStruct || _resolvedVar.IsTimer)
                        && !_resolvedVar.IsObject && !_resolvedVar.IsPointerToObject &&
                        !_resolvedVar.IsInterface)
                    {
                        RefreshUpdateItem();
                    }
                    else
                    {
                        RemoveUpdateItem();
                    }

                    // Restores the cursor saved above for large arrays.
                    if (_resolvedVar.GetArraySize() > 1000)
                        Cursor.Current = lastCursor;
                }
            }
            else
            {
                // Unresolved rows lose their subscription and all type and value text.
                RemoveUpdateItem();
                IsBool = false;
                Type = string.Empty;
                DisplayType = string.Empty;
                // The undo lock keeps this automatic forced-type reset out of the undo history.
                _viewModel.UndoRedo.Lock();
                ForcedTypeNoModFlag = string.Empty;
                _viewModel.UndoRedo.UnLock();
                Value = string.Empty;
            }

           

            // Editability of the forced type depends on Resolved and the name, both of which may
            // have changed.
            NotifyPropertyChanged("ReadonlyForcedType");
        }

        #endregion
        #region [--- Resolver ---]

        /// <summary>
        /// Returns null when the model's resolver is not a Variables instance. Every access
        /// switches on resolution of task-local variables.
        /// </summary>
        private Variables Resolver
        {
            get
            {
                var resolver = _model?.Resolver as Variables;
                if (resolver != null)
                    resolver.SetResolveTaskLocaleVariables(true);
                return resolver;
            }
        }

        /// <summary>
        /// Returns the register text for a resolved name, or the failure text otherwise. Every path
        /// raises Resolved and UnResolved, because _resolvedVar is cleared at the start.
        /// </summary>
        private string ResolveVariableName(string name)
        {
            _resolvedVar = null;

            if (string.IsNullOrEmpty(name))
            {
             
                // An empty name leaves the row unresolved with empty text and no error message.
                NotifyPropertyChanged("UnResolved");
                NotifyPropertyChanged("Resolved");
                return string.Empty;
            }

            _resolvedVar = null;
            if (Resolver != null)
            {
                var resolvedVar = new Variable();
                if (Resolver.Resolve(ref resolvedVar, name))
                {
                    // A failed request on a property still resolves, but it keeps the error state.
                    _errorState = resolvedVar._bRequestFailed;
                    // Pointers, properties and task-local variables are flagged as such unless the
                    // ResolvePointerRows setting is enabled.
                    if ((resolvedVar._bHasPointerOrProperty || resolvedVar._bHasTaskLocaleVar) && !_model.Settings.ResolvePointerRows)
                        PointerOrTaskLocal = true;
                    else
                        PointerOrTaskLocal = false;
                    bool notSupported = resolvedVar._bHasStructArrayProperty;
                    // A failed request on a non-property leaves the row unresolved and shows the
                    // RequestFailed text.
                    if (resolvedVar._bRequestFailed && !resolvedVar._bHasProperty)
                    {
                       
                        NotifyPropertyChanged("UnResolved");
                        NotifyPropertyChanged("Resolved");
                        return Resources.RequestFailed;
                    }
                    _resolvedVar = resolvedVar;

                    NotifyPropertyChanged("UnResolved");
                    NotifyPropertyChanged("Resolved");
                    NotSupported = notSupported;
                    return DetermineRegNumberFromVariable();
                }
            }
            
            NotifyPropertyChanged("UnResolved");
            NotifyPropertyChanged("Resolved");
            return Resources.UnknownName;
        }

       

        /// <summary>
        /// Pointers, indirect dereferences, and inputs or outputs that need evaluation have no
        /// fixed address, so they show empty text.
        /// </summary>
        private string DetermineRegNumberFromVariable()
        {
            if ((Derefed && _resolvedVar.IsIndirect) || _resolvedVar.IsPointer || ((_resolvedVar.IsInput || _resolvedVar.IsOutput) && _resolvedVar._needsEval))
                return "";

            uint address = (uint)_resolvedVar._nAddr;
            AccessMode accessMode = UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar);
            if (accessMode == AccessMode.Resident)
                address = Resolver.GetSymbols().RegisterFromResident(address);
            if (_resolvedVar.IsTask)
                address &= ~(1u << 24);
            string modifier = string.Empty;
            // The suffix names the forced access mode, e.g. Input at address 100 gives "100 (IX)".
            switch (accessMode)
            {
                case AccessMode.Resident:
                    modifier = " (RL)";
                    break;
                case AccessMode.Input:
                    modifier = " (IX)";
                    break;
                case AccessMode.Output:
                    modifier = " (QX)";
                    break;
                case AccessMode.Marker:
                    modifier = " (MX)";
                    break;
                case AccessMode.ObjOut:
                    modifier = " (VL)";
                    break;
                default:
                    modifier = string.Empty;
                    break;
            }

            // Negative addresses mean there is no address, so they give empty text.
            return _resolvedVar._nAddr >= 0 ? address + modifier : string.Empty;
        }

        #endregion

        #region [--- unary array dimension ---]
        /// <summary>
        /// Determines the array dimension, but returns -1 for Strings or array of Structs.
        /// </summary>
        /// <returns> The dimension of the array. </returns>
        public int GetArrayDimension()
        {
            // Probes the resolver with the range description removed from the name and "[0][0]"
            // appended. Only names for which that probe resolves count as multi-dimensional; all
            // other cases return 0.
            if (Resolved && _resolvedVar.IsArray && !_resolvedVar.Type.BaseType.IsAnyString())
            {
                Variable v = new Variable();
                if (Resolver != null)
                    if (Resolver.Resolve(ref v, Name.Replace(_resolvedVar.GetRangeDescription(),
                        string.Empty) + "[0][0]"))
                    {
                        // Strings are excluded above, so the term adds 2 to the "[0]" count in the
                        // name. For example, "arr" gives 0 + 2 = 2.
                        return Regex.Matches(Name, @"\[0\]").Count +
                               (_resolvedVar.Type.BaseType.IsAnyString() ? 1 : 2);
                    }
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// Generates new id for Parent row for Change Order support
        /// </summary>
        /// <returns> id for next row. </returns>
        public static int CreateNewGridRowId()
        {
            // Returns the current value, then decrements it. After 65537 is handed out, the next
            // call wraps to 262143, so ids run from 262143 down to 65537.
            if (_newParentId < 65537)
                _newParentId = 262143;
            return _newParentId--;
        }

        /// <summary>
        /// Override GetHashCode-Methode for nicer display on debugger watches-panel
        /// </summary>
        /// <returns> id for next row. </returns>
        public override int GetHashCode()
        {
            // _id is always 0, so every instance reports the same hash code.
            return _id;
        }
        /// <summary>
        /// An immutable pair of a reading and its CLR type name, passed from the reader thread to
        /// ApplyValueRead on the UI thread.
        /// </summary>
        private sealed class PendingValueRead
        {
            public PendingValueRead(object value, string type)
            {
                Value = value;
                Type = type;
            }

            public object Value { get; }
            public string Type { get; }
        }
    }
}
