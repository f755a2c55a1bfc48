/*
 * Represents one row of a live variable watch list as a bindable view model. The row's name is
 * resolved through the model's resolver, which gives the row its type, display type and register
 * text. Scalar rows get a ValueUpdateItem registered with the view model so their value is read
 * cyclically. Read and address callbacks are posted to the dispatcher of the thread passed to the
 * constructor, where the raw value is formatted by type and ValueFormat, and edits go back through
 * WriteValue and the ValueWriteHandler. Format, indirect and timer options persist as a decimal
 * unsigned number in Watch.Flags, and changes to Name, ForcedType and Comment are recorded as undo
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Solnolia.Common.Jet32.RemoteAccess;
using Solnolia.Common.UndoRedo;
using Solnolia.Controls.WPF;
using Solnolia.JetLiveView.Model;
using Solnolia.JetLiveView.Properties;
using Solnolia.JetLiveView.View;
using VelneNex = Solnolia.Common.VelneNex;

namespace Solnolia.JetLiveView.ViewModel
{
    [DebuggerDisplay("Name: {Name}, Favorite: {Favorite}, FavEnabled: {FavEnabled}")]
    public class ObservableWatch : ViewModelBase, IObservableWatch, IWatch
    {
        /// <summary>
        /// Never assigned after initialisation; GetHashCode returns it, so every instance yields
        /// the same hash code.
        /// </summary>
        private static readonly int _id = 0;
        /// <summary>
        /// Shared counter behind CreateNewGridRowId; it counts down from 0x3FFFF and is reset once
        /// it drops below 0x10001.
        /// </summary>
        private static int _newParentId = 0x3FFFF;
        /// <summary>
        /// Empty means no forced type. ForcedTypeNoModFlag stores "auto" as empty, so "auto" never
        /// reaches this field.
        /// </summary>
        private string _forcedType = String.Empty;
        private bool _expandState;
        private bool _isFavorite;
        /// <summary>
        /// Current cyclic read registration, or null when the row has nothing to read.
        /// ValueReadHandler drops any callback that arrives after this was cleared.
        /// </summary>
        private ValueUpdateItem _valueUpdateItem;
        /// <summary>
        /// Delegate that WriteValue calls to send a converted value. With none set, WriteValue
        /// reports failure.
        /// </summary>
        private ValueWriteHandler _valueWriteHandler;
        private readonly ILiveViewModel _model;
        /// <summary>
        /// Thread whose WPF dispatcher runs the read and address callbacks; if that thread has no
        /// dispatcher, the callbacks are dropped.
        /// </summary>
        private readonly Thread _thread;
        private readonly Watch _watch;
        private string _type;
        private string _displayType;
        private ValueFormatType _valueFormat;
        private bool _indirect;
        private bool _timer;
        private readonly Solnolia.JetLiveView.ViewModel.LiveViewViewModel _viewModel;

        /// <summary>
        /// Filled from task values read in ValueReadHandler; empty and -1 mean no task file, line
        /// or id is known. GetRegNumberString resets _taskId to -1 on every call before parsing it
        /// again.
        /// </summary>
        private string _taskFile = String.Empty;
        private int _taskLine = -1;
        private int _taskId = -1;

        /// <summary>
        /// Sentinel drop-down ids at the bottom of the int range; _emptyEnumId tags the blank entry
        /// that GetEnumEntries always appends.
        /// </summary>
        private readonly int _illegalEnumId = Int32.MinValue;
        private readonly int _emptyEnumId = Int32.MinValue + 1;

        private bool _readonly;
        private bool _visible;
        private bool _activated;
        private bool _disabled;
        private bool _notSupported;
        private bool _pointerOrTaskLocal;
        private bool _propertyDisabled;
        private bool _broken;
        private bool _isBool;
        private bool _isBoolTrue;
        private bool _enumNotContained;
        /// <summary>
        /// Reused by GetEnumEntries, which clears and refills it on every call, so a list returned
        /// earlier changes as well.
        /// </summary>
        private List<DropDownEntry> _enumEntries = new List<DropDownEntry>();
        private int _index;
        public int BinEditBitNo { get; set; } = 0;
        private Variable _variable;
        /// <summary>
        /// Result of the last resolution; null means unresolved, which is what Resolved and
        /// UnResolved test. Only ResolveVariableName assigns it.
        /// </summary>
        private VelneNex.Variable _resolvedVar = null;
        /// <summary>
        /// Set from a failed request during resolution or by NotifyChecksumsDifferent. Any real
        /// change of Value, or any set of RawChar, clears it.
        /// </summary>
        private bool _errorState;
        private string _value;
        private bool _isSettingValueFromPLC;
        private string _rawChar;
        private string _regNumber;
        /// <summary>
        /// Flags text copied from the Watch at construction. ValueFormat, Indirect and Timer
        /// rewrite Watch.Flags directly, not this copy.
        /// </summary>
        private string _flags;
        
        #region Properties

        public int ID { get; set; }

        /// <summary>
        /// Top-level rows use their own index as parent; child rows take the parent id stored in
        /// the variable's hierarchy data.
        /// </summary>
        public int ParentID { get; set; }

        public bool ExpandState
        {
            get { return _expandState; }
            set
            {
                // NoExpandComplexWatchRecursion lets a caller change the stored state without
                // expanding or collapsing child rows, as the Name setter does when it resets a
                // renamed row.
                if(value != _expandState && NoExpandComplexWatchRecursion == false)
                {
                    if (_model != null)
                        _model.SetModified(true);

                    if(value)
                    {
                        // Notifications are locked while child rows are inserted, and the previous
                        // lock state is restored in finally, so a call made inside an already
                        // locked batch does not unlock it early.
                        bool lockNotifications = _viewModel._observableWatches.LockNotifications;
                        _viewModel._observableWatches.LockNotifications = true;
                        try
                        {
                            // Only resolved complex variables get child rows, with a wait cursor
                            // shown during the insertion; for other rows, expanding just stores
                            // the flag.
                            if (Resolved && ResolvedVar.IsComplex)
                            {
                                Cursor originalCursor = Cursor.Current;
                                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                                _viewModel._observableWatches.ExpandComplexWatch(this, 1, false, -1, -1);
                                System.Windows.Forms.Cursor.Current = originalCursor;
                            }
                        }
                        finally
                        {
                            _viewModel._observableWatches.LockNotifications = lockNotifications;
                        }
                    }
                    else
                    {
                        if (_viewModel._observableWatches != null)
                            _viewModel._observableWatches.CollapseComplexWatch(this, true);
                    }
                }
                // The field is assigned even when the value is unchanged or recursion is
                // suppressed, so the hierarchy state below always follows it.
                _expandState = value;

                // No change notification is raised while the watch collection has notifications
                // locked.
                if (_viewModel._observableWatches != null && _viewModel._observableWatches.LockNotifications==false)
                    NotifyPropertyChanged("ExpandState");

                // Rows whose hierarchy state is Undefined are not expandable and keep that state.
                // Other rows mirror the expand flag, and ConsiderHierarchy is reset to 0.
                if (Variable.HierarchyData != null && Variable.HierarchyData.HierarchyState != HierarchyState.Undefined)
                {
                    Variable.HierarchyData.HierarchyState = _expandState ? HierarchyState.Expanded : HierarchyState.NotExpanded;
                    Variable.HierarchyData.ConsiderHierarchy = 0;
                }
            }
        }

        public bool NoExpandComplexWatchRecursion { get; set; } = false;

        public bool Favorite
        {
            get { return _isFavorite; }
            set
            {
                // While the favorite filter is active, the setter ignores every change; FavEnabled
                // reports false in that case as well.
                if (_viewModel.IsFavoriteFilterActive == false)
                {
                    // Only a real change is stored in the Watch. It then rechecks whether any
                    // favorite exists, marks the model modified and updates the favorites that the
                    // collection keeps by name.
                    if (Set(ref _isFavorite, value, "Favorite"))
                    {
                        _watch.Favorite = value;
                        _viewModel.CheckAnyFavorite();
                        if (_model != null)
                            _model.SetModified(true);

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
        }

        public bool FavEnabled
        {
            get
            {
                // False when there is no variable, the name is empty or only white space, or the
                // favorite filter is active; otherwise true.
                return (Variable == null ||
                    string.IsNullOrEmpty(Variable.Name) ||
                    String.IsNullOrWhiteSpace(Variable.Name) ||
                    this._viewModel.IsFavoriteFilterActive)
                    ? false : true;
            }
        }

        public bool Expandable
        {
            get
            {
                // Type symbols never expand. Otherwise arrays, structs, objects, interfaces,
                // pointers to arrays, structs or objects, and bit enums can show child rows.
                return Resolved && !ResolvedVar.IsType
                    && ((ResolvedVar.IsArray || ResolvedVar.IsPointerToArray || 
                    ResolvedVar.IsStruct || ResolvedVar.IsObject || 
                    ResolvedVar.IsInterface || ResolvedVar.IsPointerToStruct || 
                    ResolvedVar.IsPointerToObject) || IsEnumBits);
            }
        }

        public String Name
        {
            get { return Variable.Name; }
            set
            {
                // Set is run on a local copy of the name. When it reports a change, the copy
                // holding the new name is written to Variable.Name further down.
                string oldValue = Variable.Name;

                NotifyPropertyChanged("IsComment");

                // The undo command is recorded before the comparison, so it is added even when the
                // name does not change.
                _viewModel.UndoRedo.AddCommand(new SetPropertyCommand(this, "Name", value));
                if (Set(ref oldValue, value, "Name"))
                {
                    // Child rows of the old name are removed and the expand state is cleared
                    // without recursion, before the new name is stored and resolved.
                    _viewModel.Watches.CollapseComplexWatch(this, false);
                    NoExpandComplexWatchRecursion = true;
                    ExpandState = false;
                    NoExpandComplexWatchRecursion = false;
                    _viewModel.NotifyPropertyChanged("ShowCaret");
                    Variable.Name = oldValue;
                    if (_model != null)
                        _model.SetModified(true);

                    NotifyPropertyChanged("FavEnabled");

                    // A name that becomes empty or blank cannot stay a favorite.
                    if (string.IsNullOrEmpty(Variable.Name) ||
                        String.IsNullOrWhiteSpace(Variable.Name))
                    {
                        Favorite = false;
                    }

                    // Resolution runs only after a real change, which is why the constructor calls
                    // Resolve itself.
                    Resolve();
                }
            }
        }

        public void RefreshUpdateItem()
        {
            int dummy;
            // A read item is registered only for a resolved, non-constant scalar. It must not be
            // an array, a struct (unless it is a timer), an object, a pointer to an object, an
            // interface or a bit enum. A name that parses as an integer also needs a forced type.
            if (Resolved && !_resolvedVar.IsArray &&
                (!_resolvedVar.IsStruct || _resolvedVar.IsTimer) &&
                (!_resolvedVar.IsObject && !_resolvedVar.IsPointerToObject && !_resolvedVar.IsInterface && 
                !IsEnumBits) && 
                ( (!String.IsNullOrEmpty(ForcedType)) || !Int32.TryParse(Name, out dummy)) && 
                !_resolvedVar.IsConstant)
            {
                ValueUpdateItem oldValueUpdateItem = _valueUpdateItem;



                // Integer names and names starting with @ are read with the forced type, symbolic
                // names with their resolved type. Example: name "100" with ForcedType "int" passes
                // "int".
                string typeToUse = (Int32.TryParse(Name, out dummy) || Derefed) ? ForcedType : Type;
                // Indirect access is passed only for names without @. The access mode comes from
                // the forced type, and the last argument marks rows forced to "task".
                _valueUpdateItem = new ValueUpdateItem(_resolvedVar, Name,
                    typeToUse,
                    new ValueChangedHandler(ValueReadHandler), new AddressChangedHandler(AddressReadHandler),
                    _model, (_indirect && !Derefed), _timer, UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar), (ForcedType == "task"));


                // The view model swaps the old item for the new one, so the previous registration
                // is replaced rather than kept alongside it.
                _viewModel.ExchangeUpdateItem(oldValueUpdateItem, _valueUpdateItem);
            }
            else
            {
                // Rows that do not qualify lose any registration they had, and their Value is
                // cleared.
                RemoveUpdateItem();
            }
        }

        public String ToolTipOfName
        {
            get
            {
                // Empty unless both name and type are known, otherwise e.g. "Counter: int".
                if (String.IsNullOrEmpty(Name) || String.IsNullOrEmpty(Type))
                    return String.Empty;
                else
                    return Name + ": " + Type;
            }
        }

        public void Resolve()
        {
            // GetRegNumberString resolves the name as a side effect and sets _resolvedVar, so this
            // line must run before anything below tests Resolved.
            RegNumber = GetRegNumberString();

            if (Resolved)
            {
                Cursor prevCursor = System.Windows.Forms.Cursor.Current;

                String type = UiTypes.SymbolTypeToUiType(_resolvedVar.Type);

                int dummy;
                // Hierarchy, type and display type are derived only for symbolic names; integer
                // names and @ names keep the forced type chosen by the user.
                if (!Int32.TryParse(Name, out dummy) && !Derefed)
                {
                    // Large arrays show a wait cursor, which is restored at the end of the
                    // non-constant branch.
                    if (_resolvedVar.GetArraySize() > 1000)
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    //Set hierarchy
                    if (Variable.HierarchyData == null)
                    {
                        // A missing hierarchy record is created and tied to this row's parent id.
                        Variable.HierarchyData = new HierarchyData();
                        Variable.HierarchyData.ParentId = ParentID;
                    }
                    // Expandable rows start collapsed. Previously inserted children are collapsed
                    // (except for array properties), the expand state is reset and the grid is
                    // told to refresh unless notifications are locked.
                    Variable.HierarchyData.HierarchyState = Expandable ? HierarchyState.NotExpanded : HierarchyState.Undefined;
                  
                    if(Variable.HierarchyData.HierarchyState != HierarchyState.Undefined)
                    {
                        if (Resolved && ResolvedVar.IsArrayProperty == false)
                        {
                            _viewModel.Watches.CollapseComplexWatch(this, true);
                        }
                        ExpandState = false;

                        if (_viewModel._observableWatches != null)
                        {
                            if (_viewModel._observableWatches.LockNotifications == false)
                            {
                                _viewModel.Watches.NotifyItemsChanged();
                            } 
                        }
                    }
                    
                    // ForcedTypeNoModFlag also sets DisplayType and Type to the same text and
                    // records an undo command. The chain below then replaces DisplayType with a
                    // more descriptive text.
                    Type = type; 

                    ForcedTypeNoModFlag = Type;

                    // Resulting texts, for example: a property shows "Class.Getter():Type", a
                    // constant array of 10 elements shows "const array[10]", and a struct flagged
                    // as a timer shows "Timer".
                    if (_resolvedVar.IsProperty)
                        DisplayType = _resolvedVar._pClass.Name + "." +
                            _resolvedVar._pGet.Name + "():" + _resolvedVar.Type.Name;
                    else if (_resolvedVar.IsArray || _resolvedVar._pType.BaseType.IsArray())
                        DisplayType = (_resolvedVar.IsConstant ? "const " : "") +
                            "array[" + _resolvedVar.GetArraySize() + "]";
                    else if (_resolvedVar.IsStruct || _resolvedVar._pType.BaseType.IsStruct())
                        DisplayType = Timer || _resolvedVar.IsTimer ? "Timer" : (_resolvedVar.IsConstant ? "const " : "") + "struct";
                    else if (_resolvedVar.IsObject || _resolvedVar._pType.BaseType.IsObject())
                        DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "object";
                    else if (IsEnumBits)
                        DisplayType = "bits";
                    else if (_resolvedVar.IsEnum || _resolvedVar.IsEnumVar)
                        DisplayType = _resolvedVar.Type.Name.ToString();
                    else
                        DisplayType = (_resolvedVar.IsConstant ? "const " : "") + Type;
                }

                // Scalar constants get no read item; their value is set once here.
                if (_resolvedVar.IsConstant && !_resolvedVar.IsArray && !_resolvedVar.IsStruct)
                {
                    // A constant inside a constant parent is taken from the parent's byte buffer
                    // at the variable's address when one exists, otherwise from the symbol's
                    // stored value according to its type. Value editing is switched off.
                    if (_resolvedVar._pParent != null && _resolvedVar._pParent.IsConst())
                    {
                        EditValue = false;
                        if (_resolvedVar._pParent.Value.ArrValue.GetByteArray != null && _resolvedVar._pParent.Value.ArrValue.GetByteArray.Length > 0)
                        {
                            byte[] buffer = _resolvedVar._pParent.Value.ArrValue.GetByteArray;
                            Value = Jet32Value.GetValueFromBuffer(buffer, _resolvedVar._nAddr, _resolvedVar.Type, 
                                7, 7, -4, 14, 14, -11);
                        }
                        else
                        {
                            // Signed, enum and bit-string types print the integer field, UINT and
                            // UDINT the unsigned field, real types the double field and STRING its
                            // text. Any other type falls back to the integer field.
                            switch (ResolvedVar.Type.SymbolType)
                            {
                                case VelneNex.SymbolType.BOOL:
                                    Value = _resolvedVar._uValue.IntValue == 0 ? "false" : "true";
                                    break;
                                case VelneNex.SymbolType.SINT:
                                case VelneNex.SymbolType.USINT:
                                case VelneNex.SymbolType.ENUM:
                                case VelneNex.SymbolType.BYTE:
                                case VelneNex.SymbolType.WORD:
                                case VelneNex.SymbolType.DWORD:
                                case VelneNex.SymbolType.LWORD:
                                    Value = _resolvedVar._uValue.IntValue.ToString();
                                    break;
                                case VelneNex.SymbolType.UINT:
                                case VelneNex.SymbolType.UDINT:
                                    Value = _resolvedVar._uValue.UintValue.ToString();
                                    break;
                                case VelneNex.SymbolType.REAL:
                                case VelneNex.SymbolType.LREAL:
                                    Value = _resolvedVar._uValue.DoubleValue.ToString();
                                    break;
                                case VelneNex.SymbolType.STRING:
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
                        
                        // Other constants show the variable's textual type entry in place of a
                        // value.
                        Value = _resolvedVar._textualVarType;
                    }
                }
                else
                {
                    // A variable of type int without a forced type gets "int" forced, which also
                    // recomputes the register text and rebuilds the read item.
                    if (type == "int" && String.IsNullOrEmpty(ForcedType))
                        ForcedTypeNoModFlag = "int";

                    // This is the same shape test as in RefreshUpdateItem, which then applies the
                    // remaining conditions.
                    if (!_resolvedVar.IsArray &&
                        (!_resolvedVar.IsStruct || _resolvedVar.IsTimer) &&
                        (!_resolvedVar.IsObject && !_resolvedVar.IsPointerToObject && !_resolvedVar.IsInterface))
                    {
                        RefreshUpdateItem();
                    }
                    else
                    {
                        RemoveUpdateItem();
                    }

                    if (_resolvedVar.GetArraySize() > 1000)
                        System.Windows.Forms.Cursor.Current = prevCursor;
                }
            }
            else
            {
                // An unresolved row drops its read item and clears its bool, type and value state.
                RemoveUpdateItem();

                IsBool = false;
                Type = String.Empty;
                DisplayType = String.Empty;
                // The undo stack is locked, so clearing the forced type during resolution adds no
                // undo command.
                _viewModel.UndoRedo.Lock();
                ForcedTypeNoModFlag = String.Empty;
                _viewModel.UndoRedo.UnLock();
                Value = String.Empty;
            }
            // ReadonlyForcedType depends on Resolved and on the name, and either may have changed.
            NotifyPropertyChanged("ReadonlyForcedType");
        }

        private void RemoveUpdateItem()
        {
            // The field is cleared before the view model is told, so a read callback already
            // queued finds _valueUpdateItem null and does nothing. Value is cleared only when an
            // item existed.
            if (_valueUpdateItem != null)
            {
                ValueUpdateItem oldValueUpdateItem = _valueUpdateItem;
                _valueUpdateItem = null;
                _viewModel.RemoveUpdateItem(oldValueUpdateItem);
                Value = String.Empty;
            }
        }

        public void RefreshResolving()
        {
            // As in Resolve, this line resolves the name again before Resolved is tested.
            RegNumber = GetRegNumberString();

            if (Resolved)
            {
                Type = UiTypes.SymbolTypeToUiType(_resolvedVar.Type);

                if (_resolvedVar.IsProperty)
                    DisplayType = _resolvedVar._pClass.Name + "." +
                        _resolvedVar._pGet.Name + "():" + Type;

                // Unlike Resolve, the final branch shows the forced type when one is set, and enum
                // types get no text of their own.
                if (_resolvedVar.IsProperty)
                    DisplayType = _resolvedVar._pClass.Name + "." +
                        _resolvedVar._pGet.Name + "():" + Type;
                else if (_resolvedVar.IsArray || _resolvedVar._pType.BaseType.IsArray())
                    DisplayType = (_resolvedVar.IsConstant ? "const " : "") +
                        "array[" + _resolvedVar.GetArraySize() + "]";
                else if (_resolvedVar.IsStruct || _resolvedVar._pType.BaseType.IsStruct())
                    DisplayType = Timer || _resolvedVar.IsTimer ? "Timer" : (_resolvedVar.IsConstant ? "const " : "") + "struct";
                else if (_resolvedVar.IsObject || _resolvedVar._pType.BaseType.IsObject())
                    DisplayType = (_resolvedVar.IsConstant ? "const " : "") + "object";
                else if (IsEnumBits)
                    DisplayType = "bits";
                else
                    DisplayType = (_resolvedVar.IsConstant ? "const " : "") +
                        (!String.IsNullOrEmpty(ForcedType) ? ForcedType : Type);
            }
            else
            {
                Type = String.Empty;
                DisplayType = "";
            }
            // The read item is rebuilt in every case, which also removes it when the row is
            // unresolved.
            RefreshUpdateItem();
        }

        public Watch Watch
        {
            get
            {
                return _watch;
            }
        }

        public bool ReadonlyForcedType
        {
            get
            {
                int dummy;
                // The forced type is read-only when the row is unresolved, or when the name is
                // symbolic, meaning it is not an integer and does not start with @.
                return Resolved == false || !Int32.TryParse(Name, out dummy) && !Derefed;
            }
        }


        public List<DropDownEntry> TypeEntries
        {
            get
            {
                return GetTypeEntries(_illegalEnumId, String.Empty);
            }
        }

        internal List<DropDownEntry> GetTypeEntries(int entry0Id, string entry0Name)
        {
            List<DropDownEntry> entries = new List<DropDownEntry>();
            int id = 0;
            // Entry ids are consecutive positions in the model's ForceTypes list, starting at 0; a
            // new list is built on each call.
            foreach (String type in _model.ForceTypes)
            {
                entries.Add(new DropDownEntry(id, type));
                id++;
            }
            return entries;
        }

        public String Type
        {
            get { return _type; }
            set { Set(ref _type, value, "Type"); }
        }

        public String DisplayType
        {
            get { return _displayType; }
            set
            {
                // Null is ignored, so the display text never becomes null.
                if (value == null)
                    return;

                if (Set(ref _displayType, value, "DisplayType"))
                {
                    int dummy;
                    // For integer names and @ names, the display type doubles as the forced type.
                    // Setting ForcedType calls back into this setter with the same text; Set then
                    // finds no change, so the recursion stops after one round.
                    if (Resolved && (Int32.TryParse(Name, out dummy)||Derefed))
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
                // Records an undo command but, unlike ForcedType, does not mark the model
                // modified; Resolve uses this variant.
                _viewModel.UndoRedo.AddCommand(new SetPropertyCommand(this, "ForcedType", value));
                // "auto" is stored as empty, meaning no forced type, while DisplayType and Type
                // below receive the text as given.
                Set(ref _forcedType, (value == "auto") ? String.Empty : value, "ForcedType");
                _watch.ForcedType = _forcedType;

                DisplayType = value;
                Type = DisplayType;
                // When the forced type is cleared on a row that has a read item, the value
                // bindings are refreshed and the old value is blanked.
                if(String.IsNullOrEmpty(value) && _valueUpdateItem != null)
                {
                    _viewModel.UpdateWatchesValuesBindings();
                    Value = string.Empty;
                }
                // For a resolved row, the register text is recomputed with the new access mode and
                // the read item is rebuilt with the new type.
                if (Resolved)
                {
                    RegNumber = DetermineRegNumberFromVariable();
                    RefreshUpdateItem();
                }

                // Floating-point types switch the display to decimal, although a double keeps
                // DateTime formatting if that was chosen.
                if (value == "float" || (value == "double" && this.ValueFormat != ValueFormatType.DateTime))
                    ValueFormat = ValueFormatType.Decimal;
            }
        }

        public string ForcedType
        {
            get { return _forcedType; }
            set 
            {
                // Same as ForcedTypeNoModFlag, plus marking the model modified so the change is
                // saved.
                ForcedTypeNoModFlag = value;

                if (_model != null)
                    _model.SetModified(true);
            }
        }

        public ValueFormatType ValueFormat
        {
            get { return _valueFormat; }
            set 
            {
                // The field is always stored; Watch.Flags is rewritten only when a Watch exists.
                _valueFormat = value;
                if (_watch != null)
                {
                    // Empty flags start from Decimal. The format bits are cleared with FormatMask
                    // before the selected one is OR-ed in, so other bits such as Indirect and
                    // Timer survive.
                    ValueFlags curFlags = ValueFlags.Decimal;
                    if (string.IsNullOrEmpty(_watch.Flags) == false)
                        curFlags = (ValueFlags)Convert.ToUInt32(_watch.Flags);

                    curFlags &= ~ValueFlags.FormatMask;
                    switch (value)
                    {
                        case ValueFormatType.Decimal:
                            curFlags |= ValueFlags.Decimal;
                            break;
                        case ValueFormatType.Hexadecimal:
                            curFlags |= ValueFlags.Hexadecimal;
                            break;
                        case ValueFormatType.Binary:
                            curFlags |= ValueFlags.Binary;
                            break;
                        case ValueFormatType.IpAddress:
                            curFlags |= ValueFlags.IPAddress;
                            break;
                        case ValueFormatType.DateTime:
                            curFlags |= ValueFlags.DateTime;
                            break;
                        default:
                            curFlags |= ValueFlags.Decimal;
                            break;
                    }
                    // Flags are persisted as the decimal text of the unsigned value.
                    _watch.Flags = ((uint)curFlags).ToString();

                    if (_model != null)
                        _model.SetModified(true);
                }
            }
        }

        internal bool Indirect
        {
            get { return _indirect; }
            set
            {
                // Every set rebuilds the read item, even with an unchanged value, so the new
                // indirect mode takes effect at once.
                _indirect = value;

                ValueUpdateItem oldValueUpdateItem = _valueUpdateItem;
                // Name and ForcedType are passed in the same order as in RefreshUpdateItem; a
                // change to either call has to keep this in mind.
                _valueUpdateItem = new ValueUpdateItem(_resolvedVar, Name, ForcedType,
                    new ValueChangedHandler(ValueReadHandler), new AddressChangedHandler(AddressReadHandler),
                    _model, value && !Derefed, _timer, UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar), (ForcedType == "task"));

                _viewModel.ExchangeUpdateItem(oldValueUpdateItem, _valueUpdateItem);

                // The bit is persisted only when the Watch already has flags; with empty flags the
                // change lives only in this object.
                if (_watch != null && string.IsNullOrEmpty(_watch.Flags) == false)
                {
                    ValueFlags curFlags = (ValueFlags)Convert.ToUInt32(_watch.Flags);
                    if (value)
                        curFlags |= ValueFlags.Indirect;
                    else
                        curFlags &= ~ValueFlags.Indirect;
                    _watch.Flags = ((uint)curFlags).ToString();

                    if (_model != null)
                        _model.SetModified(true);
                }
            }
        }

        internal bool Timer
        {
            get { return _timer; }
            set
            {
                _timer = value;
                // DisplayType shows "Timer" while the option is on and falls back to the resolved
                // type when it is turned off.
                DisplayType = value ? "Timer" : Type;

                ValueUpdateItem oldValueUpdateItem = _valueUpdateItem;
                _valueUpdateItem = new ValueUpdateItem(_resolvedVar, Name, ForcedType,
                    new ValueChangedHandler(ValueReadHandler), new AddressChangedHandler(AddressReadHandler),
                    _model, _indirect && !Derefed, value, UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar), (ForcedType == "task"));

                _viewModel.ExchangeUpdateItem(oldValueUpdateItem, _valueUpdateItem);

                // As in Indirect, the Timer bit is written only into flags that already exist.
                if (_watch != null && string.IsNullOrEmpty(_watch.Flags) == false)
                {
                    ValueFlags curFlags = ((ValueFlags)Convert.ToUInt32(_watch.Flags));
                    if (value)
                        curFlags |= ValueFlags.Timer;
                    else
                        curFlags &= ~ValueFlags.Timer;
                    _watch.Flags = ((uint)curFlags).ToString();

                    if (_model != null)
                        _model.SetModified(true);
                }
            }
        }

        internal bool EditValue { get; set; }
        private VelneNex.Variables Resolver
        {
            get
            {
                // Each access switches the resolver to also resolve task-local variables before
                // returning it; the result is null when the model has no resolver of this type.
                VelneNex.Variables resolver = _model?.Resolver as VelneNex.Variables;
                if (resolver != null)
                    resolver.SetResolveTaskLocaleVariables(true);
                return resolver;
            }
        }

        #endregion Properties

        #region Operations

        public ObservableWatch(int index, Watch watch, ILiveViewModel model, LiveViewViewModel viewModel,
            Thread thread)
        {
            // Rows loaded with hierarchy data keep their stored parent id; all others are their
            // own parent.
            if(watch.Variable.HierarchyData != null)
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
            _variable = new Variable(watch.Variable);
            _watch = watch;
            _value = _watch?.Value;
            _isFavorite = watch.Favorite;
            _model = model;
            _viewModel = viewModel;
            _thread = thread;
            _flags = watch.Flags;

            // Flags are decoded in the encoding that ValueFormat writes. Unknown formats fall back
            // to decimal, and the Indirect and Timer bits go through their setters, which rebuild
            // the read item and rewrite the flags.
            if (string.IsNullOrEmpty(watch.Flags) == false)
            {
                ValueFlags flags = (ValueFlags)Convert.ToUInt32(watch.Flags);
                switch (flags & ValueFlags.FormatMask)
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

                if ((flags & ValueFlags.Indirect) != 0)
                    Indirect = true;

                if ((flags & ValueFlags.Timer) != 0)
                    Timer = true;
            }

            // Type and ForcedType are set before the name so that resolution sees the stored
            // forced type. ForcedType is set only when non-empty, and setting it marks the model
            // modified.
            Type = watch.Type;
            if (!string.IsNullOrEmpty(watch.ForcedType))
                ForcedType = watch.ForcedType;

            // The Name setter resolves only when the name differs from the variable's current
            // name, so Resolve is called explicitly afterwards.
            Name = String.Copy(string.IsNullOrEmpty(watch.Variable.Name) ? "" : watch.Variable.Name);
            Resolve();
            // Marker rows for partly expanded children show no register text.
            if (IsNotAllExpandedMarker)
                RegNumber = String.Empty;

            // Rows start activated only while the model's connection is open.
            Activated = model.Connection != null && model.Connection.ConnectionState == Solnolia.Common.Jet32.JetConnectionState.Opened;
        }

        public int HierarchyLevel
        {
            // Rows without hierarchy data are at depth 0.
            get { return _watch.Variable.HierarchyData?.HierarchyDepth ?? 0; }
        }

        public bool Readonly
        {
            get { return _readonly; }
            set
            {
                Set(ref _readonly, value, "Readonly");
            }
        }

        public bool Resolved { get { return _resolvedVar != null; } }

        public bool UnResolved { get { return _resolvedVar == null; } }

        /// <summary>
        /// Names starting with @ are treated as dereferenced addresses throughout the class.
        /// </summary>
        public bool Derefed { get { return !string.IsNullOrEmpty(Name) && Name.StartsWith("@"); } }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                Set(ref _visible, value, "Visible");
            } 
        }

        public bool Activated
        {
            // A disabled row never reports itself activated, whatever was set; the Disabled setter
            // raises Activated for that reason.
            get { return _activated && !_disabled; }
            set { Set(ref _activated, value, "Activated"); }
        }

        public bool Disabled
        {
            get { return _disabled; }
            set
            {
                Set(ref _disabled, value, "Disabled");
                NotifyPropertyChanged("Activated");
            }
        }

        public bool NotSupported
        {
            get { return _notSupported; }
            set { Set(ref _notSupported, value, "NotSupported"); }
        }

        public bool PointerOrTaskLocal
        {
            get { return _pointerOrTaskLocal; }
            set
            {
                Set(ref _pointerOrTaskLocal, value, "PointerOrTaskLocal");
            }
        }

        public bool PropertyDisabled
        {
            get { return _propertyDisabled; }
            set
            {
                // Only a resolved property can be disabled; in any other case false is stored.
                // Disabling replaces the register text and sets Disabled, while enabling
                // recomputes the register text, which resolves the name again.
                _propertyDisabled = (value && Resolved) && ResolvedVar.IsProperty;
                if (_propertyDisabled)
                {
                    RegNumber = Resources.DisabledProperty;
                    Disabled = _propertyDisabled;
                }
                else RegNumber = IsNotAllExpandedMarker ? String.Empty : GetRegNumberString();
            }
        }

        public bool Broken
        {
            get { return _broken; }
            set
            {
                Set(ref _broken, value, "Broken");
                // Clearing the broken state blanks the value until the next read.
                if(value == false)
                    Value = String.Empty;
            }
        }

        public bool IsBool
        {
            get { return _isBool; }
            set
            {
                Set(ref _isBool, value, "IsBool");
            }
        }

        public bool IsBoolTrue
        {
            get { return _isBoolTrue; }
            set
            {
                Set(ref _isBoolTrue, value, "IsBoolTrue");
            }
        }

        public bool EnumNotContained
        {
            get { return _enumNotContained; }
            set
            {
                Set(ref _enumNotContained, value, "EnumNotContained");
            }
        }

        public bool IsValueErrorState()
        {
            return _errorState;
        }

        public void NotifyChecksumsDifferent()
        {
            // When checksums differ, property rows (except enums) show the model's checksum
            // message as their value and enter error state. Otherwise the value is cleared, except
            // for resolved constants, whose value came from the symbol, and the error state is
            // reset.
            if (Resolved && _resolvedVar.IsProperty && _model.AreChecksumsDifferent && _resolvedVar.Type.SymbolType != VelneNex.SymbolType.ENUM)
            {
                Value = _model?.ChecksumMessage;
                _errorState = true;
            }
            else
            {
                if (Resolved == false || !_resolvedVar.IsConstant)
                    ClearValue();
                _errorState = false;
            }
        }

        public bool IsComment
        {
            get { return Name != null && Name.StartsWith("//"); }
            // The setter ignores its value and only re-raises IsComment; the state comes from the
            // name starting with "//".
            set { NotifyPropertyChanged("IsComment"); }
        }

        public bool IsNotAllExpandedMarker 
        { 
            get { return Variable.IsNotAllExpandedMarker; }
            set { Variable.IsNotAllExpandedMarker = value; } 
        }

        public int Index
        {
            get { return _index; }
            set { Set(ref _index, value, "Index"); }
        }

        public Variable Variable
        {
            get { return _variable; }
            set { Set(ref _variable, value, "Variable"); }
        }

        public string TaskFile { get { return _taskFile; } }

        public int TaskLine { get { return _taskLine; } }

        /// <summary>
        /// Address callbacks turn the returned address into register text on the UI thread;
        /// protocols not listed leave the text unchanged.
        /// </summary>
        private void AddressReadHandler( object sender, Solnolia.Common.Jet32.SPDOAddress spdoAddress )
        {
            Action action = delegate
            {
                switch ((Solnolia.Common.Jet32.SPDOProtocolType)spdoAddress.Protocol)
                {
                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_ECAT:
                        RegNumber = String.Format("%qx {0}", spdoAddress.DeviceID);
                        break;

                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_FOE:
                        RegNumber = String.Format("%ix {0}", spdoAddress.DeviceID);
                        break;

                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_RARP:
                        RegNumber = String.Format("%vl {0}", spdoAddress.DeviceID);
                        break;

                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_SOE:
                        RegNumber = String.Format("%xl {0}.{1}", spdoAddress.DeviceID, spdoAddress.ObjIndex);
                        break;

                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_XGE:
                        RegNumber = String.Format("%mx {0}", spdoAddress.DeviceID);
                        break;

                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_RETAIN:
                        // Retain addresses are shown offset by 1000000, e.g. device id 5 gives
                        // "%rl 1000005".
                        RegNumber = String.Format("%rl {0}", spdoAddress.DeviceID + 1000000);
                        break;

                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_COM:
                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_COE:
                    case Solnolia.Common.Jet32.SPDOProtocolType.TCP_CO_SSI:
                        // These protocols show the device id, the object index as four hex digits
                        // and the sub-index as two, e.g. 3, 0x6040, 1 gives "3:0x6040:0x01".
                        RegNumber = String.Format("{0}:0x{1:X4}:0x{2:X2}",
                            spdoAddress.DeviceID, spdoAddress.ObjIndex, spdoAddress.SubIndex);
                        break;
                }
            };

            // Dispatcher.FromThread yields null for a thread without a dispatcher, and the update
            // is then dropped.
            System.Windows.Threading.Dispatcher.FromThread(_thread)?.BeginInvoke(action, null);
        }

        /// <summary>
        /// Read callbacks are formatted on the UI thread. They are skipped entirely while EditValue
        /// is set, so a value being edited is not overwritten.
        /// </summary>
        private void ValueReadHandler(object sender, dynamic value, string type)
        {
            Action action = delegate
            {
                // The item may have been removed between the read and the dispatch.
                if (_valueUpdateItem == null)
                    return;

                // The CLR type name decides the path: Single and Double are formatted as
                // floating-point values, and everything else by resolved type and ValueFormat.
                string t = type.Replace("System.", "");
                switch (t)
                {
                    case "Single":
                        {
                            dynamic formatted = Solnolia.Common.NumberUtilities.FormatDouble(value, 7, 7, -4, false, 15);
                            Value = Resolved ? formatted : String.Empty;
                        }
                        break;
                    case "Double":
                        // DateTime format reads the double as an OLE Automation date. Values
                        // outside its range throw, and a fixed text is shown instead.
                        if (this.ValueFormat == ValueFormatType.DateTime)
                        {
                            try
                            {
                                this.Value = DateTime.FromOADate(value).ToString();
                            }
                            catch
                            {
                                this.Value = "invalid dateTime value";
                            }
                        }
                        else
                        {
                            dynamic formatted = Solnolia.Common.NumberUtilities.FormatDouble(value, 14, 14, -11, false, 15);
                            this.Value = Resolved ? formatted : String.Empty;
                        }
                        break;
                    default:
                        if (Resolved)
                        {
                            IsBool = false;

                            // String values arrive already formatted. Bool-like types, bits,
                            // flags, inputs and outputs become bool rows, with IsBoolTrue set for
                            // "true"; enums received as text are cleared.
                            if (value is string)
                            {
                                if (_resolvedVar.Type.IsBool() || _resolvedVar.Type.IsBit() ||
                                    _resolvedVar.Type.SymbolType == VelneNex.SymbolType.FLAG ||
                                    ForcedType == "bool" || ForcedType == "input" || ForcedType == "output" ||
                                    _resolvedVar._enAccess == VelneNex.AccessMode.AM_INPUT ||
                                    _resolvedVar._enAccess == VelneNex.AccessMode.AM_OUTPUT ||
                                    _resolvedVar._enAccess == VelneNex.AccessMode.AM_FLAG)
                                {
                                    Value = value;
                                    IsBoolTrue = Value == "true";
                                    IsBool = true;
                                }
                                else if (_resolvedVar.Type.SymbolType != VelneNex.SymbolType.ENUM)
                                {
                                    Value = (string)value;
                                }
                                else
                                {
                                    ClearValue();
                                }
                            }
                            else if (value.GetType() == typeof(VelneNex.TaskValue))
                            {
                                // Task values show their status. The model also fills _taskFile
                                // and returns the current line, and the register column shows the
                                // task id, the Line resource text and that line number.
                                VelneNex.TaskValue taskValue = value as VelneNex.TaskValue;
                                if (taskValue != null)
                                {
                                    Value = taskValue.Status;
                                    _taskLine = _model.GetCurrentTaskLine(taskValue, ref _taskFile);
                                    RegNumber = _taskId.ToString() + ": " + Resources.Line + " " + _taskLine.ToString();
                                }
                            }
                            else
                            {
                                switch (ValueFormat)
                                {
                                    case ValueFormatType.Decimal:
                                        // Enums show name and number, e.g. "Running (2)", and
                                        // EnumNotContained marks numbers that have no matching
                                        // name. ConvertValue reduces this text back to the number
                                        // when writing.
                                        if (_resolvedVar.Type.SymbolType == VelneNex.SymbolType.ENUM)
                                        {
                                            bool notContained = false;
                                            SetValueFromPLC(_resolvedVar.Type.GetEnumName(value, out notContained) + String.Format(" ({0})", value));
                                            EnumNotContained = notContained;
                                        }
                                        else
                                        {
                                            // Character values show the low byte as a number plus
                                            // the character from code page 850, e.g. 65 gives "65
                                            // 'A'". Values that do not fit in a byte print
                                            // character 0.
                                            if (_resolvedVar.Type.IsChar() ||
                                                (_resolvedVar.IsLocated && _resolvedVar.Type.BaseType.IsChar()))
                                            {
                                                Value = ((long)value & 0xff).ToString();
                                                byte b;
                                                try
                                                {
                                                    b = Convert.ToByte(value);
                                                }
                                                catch (Exception)
                                                {
                                                    b = 0;
                                                }


                                                String rawChar = System.Text.Encoding.GetEncoding(850).GetString(new byte[] { b });
                                                RawChar = rawChar;
                                                Value += " '" + rawChar + "'";
                                            }
                                            else if (_resolvedVar._enAccess == Solnolia.Common.VelneNex.AccessMode.AM_BOOLEAN ||
                                                _resolvedVar.Type.IsBit())
                                            {
                                                // Bit and boolean access tests the variable's bit
                                                // number, e.g. value 0x14 with bit 2 gives "true"
                                                // because 0x14 & 0x04 is non-zero.
                                                Value = ((value & (1 << _resolvedVar._nBit)) != 0) ? "true" : "false";
                                                IsBoolTrue = Value == "true";
                                                IsBool = true;
                                            }
                                            else
                                            {
                                                Value = value.ToString();
                                            }
                                        }
                                        break;

                                    case ValueFormatType.Hexadecimal:
                                        // The digit count follows the type: 1 for BOOL, 2 for the
                                        // byte types, 4 for INT, UINT and WORD, 8 for 32-bit types
                                        // and enums, and 16 for 64-bit types. For example, an INT
                                        // of 255 shows "0x00FF".
                                        switch (ResolvedVar.Type.SymbolType)
                                        {
                                            case VelneNex.SymbolType.BOOL:
                                                Value = string.Format("0x{0:X1}", value);
                                                break;

                                            case VelneNex.SymbolType.SINT:
                                            case VelneNex.SymbolType.USINT:
                                            case VelneNex.SymbolType.BYTE:
                                                Value = string.Format("0x{0:X2}", value);
                                                break;

                                            case VelneNex.SymbolType.INT:
                                            case VelneNex.SymbolType.UINT:
                                            case VelneNex.SymbolType.WORD:
                                                Value = string.Format("0x{0:X4}", value);
                                                break;

                                            case VelneNex.SymbolType.ENUM:
                                            case VelneNex.SymbolType.UDINT:
                                            case VelneNex.SymbolType.DWORD:
                                            case VelneNex.SymbolType.REAL:
                                                Value = string.Format("0x{0:X8}", value);
                                                break;

                                            case VelneNex.SymbolType.LREAL:
                                            case VelneNex.SymbolType.LINT:
                                            case VelneNex.SymbolType.LWORD:
                                                Value = string.Format("0x{0:X16}", value);
                                                break;

                                            default:
                                                Value = string.Format("0x{0:X8}", value);
                                                break;
                                        }
                                        break;

                                    case ValueFormatType.Binary:
                                        // Binary text is left-padded with zeros to the variable's
                                        // bit width, e.g. 5 with width 8 gives "0b00000101".
                                        Value = "0b" + Solnolia.Common.NumberUtilities.DynamicToBinaryString(value).PadLeft(ResolvedVar.BitWidth, '0');
                                        break;

                                    case ValueFormatType.IpAddress:
                                        System.Net.IPAddress addr = new System.Net.IPAddress((UInt32)value);
                                        byte[] ipBytes = addr.GetAddressBytes();
                                        System.Net.IPAddress swappedAddr = new System.Net.IPAddress(new byte[] { ipBytes[3], ipBytes[2], ipBytes[1], ipBytes[0] });
                                        Value = swappedAddr.ToString();
                                        break;

                                    default:
                                        Value = value.ToString();
                                        break;
                                }
                            }
                        }
                        else
                        {
                            Value = String.Empty;
                        }
                        break;
                }

                // Indirect rows get an "(@) " prefix, disabled property rows are blanked and timer
                // rows keep "Timer" as display type; these checks are exclusive, in that order.
                if (Indirect)
                {
                    Value = "(@) " + Value;
                }
                else if (Resolved && _resolvedVar.IsProperty && PropertyDisabled)
                {
                    Value = "";
                }
                else if (Timer)
                {
                    DisplayType = "Timer";
                }

                _viewModel.ShowCurrentCellEditor();
            };

            if (!EditValue)
            {
                System.Windows.Threading.Dispatcher.FromThread(_thread)?.BeginInvoke(action, null);
            }
        }

        public String Value
        {
            get { return _value; }
            set
            {
                String oldValue = _value;
                // Only a real change clears the error state.
                if (Set(ref _value, value, "Value"))
                {
                    _errorState = false;
                }
            }
        }

        internal void SetValueFromPLC(string value)
        {
            // The flag is true only while Value is assigned, and it is reset in finally even if a
            // change handler throws.
            _isSettingValueFromPLC = true;
            try
            {
                Value = value;
            }
            finally
            {
                _isSettingValueFromPLC = false;
            }
        }

        public String RawChar
        {
            get { return _rawChar; }
            set
            {
                Set(ref _rawChar, value, "RawChar");
                _errorState = false;
            }
        }

        public System.Windows.HorizontalAlignment HorizontalAlignment
        {
            get { return System.Windows.HorizontalAlignment.Right; }
        }

        public int TaskId { get { return _taskId; } }

        private String GetRegNumberString()
        {
            int dummy;
            // A non-empty name that fails the identifier check with a non-zero out value gets the
            // invalid-name text and is not resolved.
            if (!Solnolia.Common.IDHelper.IsIdentifier(this.Name, out dummy, true ) && dummy != 0 && !String.IsNullOrEmpty(Name))
                return Resources.InvalidName;

            // Resolution happens here and sets _resolvedVar; the returned text is either register
            // text or an error message.
            String retVal = ResolveVariableName(Name);

            _taskId = -1;

            // Unresolved rows show the error text, except comment rows, which show nothing.
            if (Resolved == false)
                return IsComment ? String.Empty : retVal;


            // Task rows parse the register text into _taskId and fall through to the final check;
            // each of the other cases returns a fixed resource text.
            if (_resolvedVar.IsTask || ForcedType == "task")
                Int32.TryParse(retVal, out _taskId);
            else if (_resolvedVar.IsType)
                return Resources.Type;
            else if (_resolvedVar.IsInterface && _resolvedVar.IsProperty)
                return Resources.ValueCannotBeDisplayed;
            else if (_resolvedVar._bHasIndexedProperty)
                return Resources.IndexedProperty;
            else if (_resolvedVar.IsProperty && PropertyDisabled)
                return Resources.DisabledProperty;

            // Register, resident and register-bit variables count as non-numeric unless they are
            // flags.
            bool isNum = (!_resolvedVar.IsRegister && !_resolvedVar.IsResident && !_resolvedVar.IsRegBit) || _resolvedVar.IsFlag;

            // If variable is not resolved successfully in this row and it is marked 
            // to be an address, then show error message instead of displaying the given address.
            return ((string.IsNullOrEmpty(Name) == false || NotSupported) && (isNum || _resolvedVar.IsTask ||
                _resolvedVar.IsInput || _resolvedVar.IsOutput)) ? retVal : String.Empty;
        }

        internal void ClearValue()
        {
            Value = String.Empty;
        }

        public List<DropDownEntry> EnumEntries
        {
            get
            {
                return GetEnumEntries();
            }
        }

        internal List<DropDownEntry> GetEnumEntries()
        {
            _enumEntries.Clear();
            // The linked enum symbols are walked from the type's link, taking at most Length
            // entries and stopping early at a node that links to itself. Each entry uses the
            // numeric value as id and "name (value)" as text.
            if (Resolved && ResolvedVar.Type != null && ResolvedVar._pType.Link != null)
            {
                int i = 0;
                VelneNex.Symbol curSym = ResolvedVar._pType.Link;
                while (i < ResolvedVar._pType.Length && curSym.Next != curSym)
                {
                    _enumEntries.Add(new DropDownEntry((int)curSym.Value.IntValue,
                        curSym + String.Format(" ({0})", curSym.Value.IntValue)));
                    curSym = curSym.Next;
                    ++i;
                }
            }
            // A blank entry is always added last, even when the row is unresolved.
            _enumEntries.Add(new DropDownEntry(_emptyEnumId, String.Empty));
            return _enumEntries;
        }

        internal int GetEnumValue(int enumEntryId)
        {
            // Entry ids already are the enum values, so no lookup is needed.
            return enumEntryId;
        }

        internal bool IsEnumBits
        {
            get { return Resolved && ResolvedVar.Type != null && ResolvedVar.Type.IsEnumBits(); }
        }

        public string RegNumber
        {
            get
            {
                return _regNumber;
            }
            set
            {
                Set(ref _regNumber, value, "RegNumber");
            }
        }

        public string CurrentBitNumber
        {
            set
            {
                // Appends the bit number to freshly computed register text, e.g. "1234" and "3"
                // give "1234.3"; an empty bit number adds nothing. Computing the text resolves the
                // name again.
                RegNumber = GetRegNumberString() + (!String.IsNullOrEmpty(value) ? "." + value : String.Empty);
            }
        }

        public string Comment
        {
            get { return _watch.Comment; }
            set
            {
                // Same local-copy pattern as Name: the undo command is always added. A real change
                // is stored in the Watch, marks the model modified and updates the comment kept
                // per name, and an emptied comment removes that entry.
                string oldValue = _watch.Comment;

                _viewModel.UndoRedo.AddCommand(new SetPropertyCommand(this, "Comment", value));
                if (Set(ref oldValue, value, "Comment"))
                {
                    _watch.Comment = oldValue;

                    if (_model != null)
                        _model.SetModified(true);

                    if(_viewModel._observableWatches != null && !String.IsNullOrEmpty(Name))
                    {
                        if(!String.IsNullOrEmpty(oldValue))
                            _viewModel._observableWatches.SetComment(Name, oldValue);
                        else
                            _viewModel._observableWatches.RemoveComment(Name);
                    }
                }
            }
        }

        public string Flags
        {
            get { return _flags; }
            set { Set(ref _flags, value, "Flags"); }
        }

        public ValueUpdateItem ValueUpdateItem
        {
            get { return _valueUpdateItem; }
        }

        public ValueWriteHandler ValueWriteHandler
        {
            set { _valueWriteHandler = value; }
        }

        private string ConvertValue(string value)
        {
            // Enum display text such as "Running (2)" is reduced to the text between the
            // parentheses, here "2"; other text passes unchanged.
            if (Resolved && _resolvedVar.Type.SymbolType == VelneNex.SymbolType.ENUM && value.Contains("(") && value.Contains(")"))
            {
                string convert = value.Split(new char[] { '(' })[1].Replace(")", "");
                return convert;
            }
            return value;
        }

        public bool WriteValue(string value, out bool isWrongFormat, out bool isOverflow,
            int addValue = 0, int binaryBit = -1)
        {
            // Both outputs start true so that every early exit reports failure; the method returns
            // true whenever no write was sent.
            isWrongFormat = true;
            isOverflow = true;

            if (_valueWriteHandler != null && value != null)
            {
                VelneNex.SymbolType symType = VelneNex.SymbolType.UNDEF;
                // Without a forced type, the symbol type stays UNDEF, which is passed on to
                // CreateValue and the write handler.
                if (string.IsNullOrEmpty(_forcedType) == false)
                    symType = UiTypes.UiTypeToSymbolType(_forcedType);

                // Empty input is accepted only for a forced pointer or string type; otherwise it
                // is rejected as wrong format.
                if ( string.IsNullOrEmpty(value) && 
                  (symType != VelneNex.SymbolType.POINTER && symType != VelneNex.SymbolType.STRING && 
                   symType != VelneNex.SymbolType.UNICODESTRING))
                    return isWrongFormat;

                if (Resolved)
                {
                    // CreateValue parses the text for the resolved variable, applying addValue and
                    // binaryBit. The handler is called only when neither wrong format nor overflow
                    // was reported.
                    VelneNex.Value v = _resolvedVar.CreateValue(ConvertValue(value), 
                        out isWrongFormat, out isOverflow, symType, addValue, binaryBit);
                    if (!isWrongFormat && !isOverflow)
                        _valueWriteHandler(_resolvedVar, v, UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar),
                            symType);
                }
            }
            // Unresolved rows also return true here, because both outputs are still true.
            return isWrongFormat | isOverflow;
        }

        public VelneNex.Variable ResolvedVar { get { return _resolvedVar; } }


        private String DetermineRegNumberFromVariable()
        {
            // Requires _resolvedVar to be set. Dereferenced indirect rows, and inputs or outputs
            // that still need evaluation, get no register text.
            if (Derefed && _resolvedVar.IsIndirect ||
               (_resolvedVar.IsInput || _resolvedVar.IsOutput) &&
               _resolvedVar._needsEval)
                return "";

            UInt32 regNumber = (UInt32)_resolvedVar._nAddr;
            VelneNex.AccessMode forcedType =
                UiTypes.ForceTypeToAccessMode(ForcedType, _resolvedVar);
            // A resident access mode converts the address into a register number through the
            // symbol table.
            if (forcedType == VelneNex.AccessMode.AM_RESIDENT)
                regNumber = Resolver.GetSymbols().RegisterFromResident(regNumber);

            // Task addresses have bits 16 to 23 cleared, e.g. 0x12345678 becomes 0x12005678.
            if (_resolvedVar.IsTask)
                regNumber &= 0xFF00FFFF;

            // The suffix names the forced access mode, e.g. address 1000 forced to input gives
            // "1000 (IX)".
            string suffix = String.Empty;
            switch (forcedType)
            {
                case VelneNex.AccessMode.AM_RESIDENT:
                    suffix = " (RL)";
                    break;
                case VelneNex.AccessMode.AM_INPUT:
                    suffix = " (IX)";
                    break;
                case VelneNex.AccessMode.AM_OUTPUT:
                    suffix = " (QX)";
                    break;
                case VelneNex.AccessMode.AM_FLAG:
                    suffix = " (MX)";
                    break;
                case VelneNex.AccessMode.AM_VALUE:
                    suffix = " (VL)";
                    break;
                default:
                    suffix = String.Empty;
                    break;
            }

            // The sign test uses the original signed address, not the unsigned copy, so a negative
            // address yields no text.
            return _resolvedVar._nAddr >= 0 ? regNumber.ToString() + suffix : String.Empty;
        }

        private String ResolveVariableName(String name)
        {
            // The previous resolution is dropped first, so every failing path leaves the row
            // unresolved; Resolved and UnResolved are raised on each path.
            _resolvedVar = null;

            if (String.IsNullOrEmpty(name))
            {
                NotifyPropertyChanged("UnResolved");
                NotifyPropertyChanged("Resolved");
                return String.Empty;
            }

            _resolvedVar = null;
            if (Resolver != null)
            {
                VelneNex.Variable resolvedVar = new VelneNex.Variable();
                if (Resolver.Resolve(ref resolvedVar, name))
                {
                    // The request-failure flag becomes the row's error state even when resolution
                    // succeeds.
                    _errorState = resolvedVar._bRequestFailed;

                    // Rows with a pointer, property or task-local part are marked when the
                    // settings do not allow resolving pointer rows.
                    if ((resolvedVar._bHasPointerOrProperty || resolvedVar._bHasTaskLocaleVar) &&
                        !_model.Settings.ResolvePointerRows)
                        PointerOrTaskLocal = true;
                    else PointerOrTaskLocal = false;

                    // Struct-array properties cannot be displayed and stay unresolved with
                    // NotSupported set. Failed requests also stay unresolved unless a property is
                    // involved.
                    if (resolvedVar._bHasStructArrayProperty)
                    {
                        NotifyPropertyChanged("UnResolved");
                        NotifyPropertyChanged("Resolved");
                        NotSupported = true;

                        return Resources.ValueCannotBeDisplayed;
                    }
                    else if (resolvedVar._bRequestFailed && !resolvedVar._bHasProperty)
                    {
                        NotifyPropertyChanged("UnResolved");
                        NotifyPropertyChanged("Resolved");
                        return Resources.RequestFailed;
                    }

                    _resolvedVar = resolvedVar;

                    NotifyPropertyChanged("UnResolved");
                    NotifyPropertyChanged("Resolved");
                    NotSupported = false;
                    // Success clears NotSupported and returns the address text.
                    return DetermineRegNumberFromVariable();
                }
            }

            NotifyPropertyChanged("UnResolved");
            NotifyPropertyChanged("Resolved");
            // Reached when there is no resolver or the name is unknown.
            return Resources.UnknownName;
        }

        public int GetArrayDimension()
        {
            // Only non-string arrays have dimensions. A probe resolves the name without its range
            // text plus "[0][0]". If that succeeds, the count of "[" in the name is raised by 2,
            // or by 1 for a string base type, so "arr" gives 2; otherwise the result is 0.
            if (Resolved && ResolvedVar.IsArray && !ResolvedVar.Type.BaseType.IsAnyString())
            {
                VelneNex.Variable resolvedVar = new VelneNex.Variable();
                if(Resolver != null)
                    if (Resolver.Resolve(ref resolvedVar, Name.Replace(_resolvedVar.GetRangeDescription(), String.Empty) + "[0][0]"))
                    {
                        // Each opening index bracket in the name counts as one dimension.
                        return System.Text.RegularExpressions.Regex.Matches(Name, @"\[").Count + (_resolvedVar.Type.BaseType.IsAnyString() ? 1 : 2);
                    }
            }
            return 0;
        }

        public override int GetHashCode()
        {
            return _id;
        }

        public static int CreateNewGridRowId()
        {
            // Ids count down from 0x3FFFF. The lowest id handed out is 0x10001; on the next call
            // the counter, now below 0x10001, restarts, and 0x3FFFF is returned again.
            if (_newParentId < 0x10001)
                _newParentId = 0x3FFFF;
            return _newParentId--;
        }
        #endregion Operations
    }
}
