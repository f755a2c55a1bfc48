/*
 * Backs the live view's cell context menu. Each entry gets a lazily created ActionCommand and an
 * Enabled flag, and format and toggle entries also get a Checked state, all read on demand from
 * the LiveViewViewModel given to the constructor. Commands either call a method on that view model
 * (value format, indirect and timer toggles, refresh, go to definition, insert, properties dialog)
 * or raise a property-change notification on it named after the action, such as Cut or ExpandAll,
 * so the handler of that notification does the work. Apart from the cached commands no state is
 * kept, so every Enabled or Checked read reflects the view model at that moment.
 */
using System.Windows.Input;

namespace Solnolia.JetLiveView.ViewModel
{
    public class LiveViewCtxtMenuViewModel
    {
        /// <summary>
        /// Every command and every Enabled and Checked member goes through this reference. It is
        /// stored without a null check, so a null view model makes each member throw on first use.
        /// </summary>
        private LiveViewViewModel _liveViewViewModel;
        /// <summary>
        /// Command cache with one field per menu entry. Each stays null until its property is first
        /// read, then the same instance is returned on every later read.
        /// </summary>
        private ICommand _cutCommand;
        private ICommand _copyCommand;
        private ICommand _pasteCommand;
        private ICommand _refreshCommand;
        private ICommand _decimalCommand;
        private ICommand _hexadecimalCommand;
        private ICommand _binaryCommand;
        private ICommand _ipAddressCommand;
        private ICommand _dateTimeCommand;
        private ICommand _indirectCommand;
        private ICommand _timerCommand;
        private ICommand _gotoDefinitionCommand;
        private ICommand _insertVariableCommand;
        private ICommand _clearCellsCommand;
        private ICommand _clearContentsCommand;
        private ICommand _expandAllCommand;
        private ICommand _expand2LevelsCommand;
        private ICommand _collapseAllLinesCommand;
        private ICommand _propertiesCommand;

        /// <summary>
        /// Only stores the reference and builds no command, so construction does no work on the
        /// live view view model.
        /// </summary>
        public LiveViewCtxtMenuViewModel(LiveViewViewModel liveViewViewModel)
        {
            _liveViewViewModel = liveViewViewModel;
        }

        #region Cut
        /// <summary>
        /// Does no clipboard work itself. It raises a notification named Cut on the live view view
        /// model, and a listener for that name carries out the cut.
        /// </summary>
        public void Cut()
        {
            _liveViewViewModel.NotifyPropertyChanged("Cut");
        }
        /// <summary>
        /// Created on first read and cached in _cutCommand. The command parameter is ignored. Every
        /// command property below follows this same lazy pattern.
        /// </summary>
        public ICommand CutCommand
        {
            get
            {
                if (_cutCommand == null)
                {
                    _cutCommand = new ActionCommand(param => this.Cut());
                }
                return _cutCommand;
            }
        }
        /// <summary>
        /// Always true, so the Cut entry is never greyed out, whatever the selection or online
        /// state.
        /// </summary>
        public bool CutEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// Raised as a Copy notification on the live view view model, in the same way as Cut.
        /// </summary>
        public void Copy()
        {
            _liveViewViewModel.NotifyPropertyChanged("Copy");
        }
        public ICommand CopyCommand
        {
            get
            {
                if (_copyCommand == null)
                {
                    _copyCommand = new ActionCommand(param => this.Copy());
                }
                return _copyCommand;
            }
        }
        public bool CopyEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Paste
        /// <summary>
        /// Raised as a Paste notification. Because PasteEnabled is fixed to true, the entry is
        /// always offered, and any check on what can be pasted is left to the notification's
        /// handler.
        /// </summary>
        public void Paste()
        {
            _liveViewViewModel.NotifyPropertyChanged("Paste");
        }
        public ICommand PasteCommand
        {
            get
            {
                if (_pasteCommand == null)
                {
                    _pasteCommand = new ActionCommand(param => this.Paste());
                }
                return _pasteCommand;
            }
        }
        public bool PasteEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Unlike the notification-based entries, this calls RefreshResolving on the live view view
        /// model directly.
        /// </summary>
        public void RefreshResolving()
        {
            _liveViewViewModel.RefreshResolving();
        }
        public ICommand RefreshCommand
        {
            get
            {
                if (_refreshCommand == null)
                {
                    _refreshCommand = new ActionCommand(param => this.RefreshResolving());
                }
                return _refreshCommand;
            }
        }
        /// <summary>
        /// Enabled only while the model reports Online. It reads the view model's _model field
        /// directly, so the flag is only as current as the moment the menu reads it.
        /// </summary>
        public bool RefreshEnabled
        {
            get
            {
                return _liveViewViewModel._model.Online;
            }
        }
        #endregion

        #region Decimal
        /// <summary>
        /// Sets the current value's display format to Decimal through the live view view model. The
        /// other format methods below have the same shape, each with its own ValueFormatType.
        /// </summary>
        public void Decimal()
        {
            _liveViewViewModel.SetCurrentValueFormat(ValueFormatType.Decimal);
        }
        public ICommand DecimalCommand
        {
            get
            {
                if (_decimalCommand == null)
                {
                    _decimalCommand = new ActionCommand(param => this.Decimal());
                }
                return _decimalCommand;
            }
        }
        /// <summary>
        /// Decimal is offered for every value type, whereas hex, binary, IP address and date/time
        /// are restricted to particular value types.
        /// </summary>
        public bool DecimalEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Nullable to suit a menu item's checked binding. The getter never returns null; it
        /// returns true only when the current value format equals Decimal.
        /// </summary>
        public bool? DecimalChecked
        {
            get
            {
                return _liveViewViewModel.GetCurrentValueFormat() == ValueFormatType.Decimal;
            }
            // The assigned value is discarded: checking the item does not change the format, which
            // changes only through DecimalCommand. The setter only raises a DecimalChecked
            // notification on the live view view model, and the other Checked setters behave the
            // same way.
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("DecimalChecked");
            }
        }
        #endregion

        #region Hexadecimal
        public void Hexadecimal()
        {
            _liveViewViewModel.SetCurrentValueFormat(ValueFormatType.Hexadecimal);
        }
        public ICommand HexadecimalCommand
        {
            get
            {
                if (_hexadecimalCommand == null)
                {
                    _hexadecimalCommand = new ActionCommand(param => this.Hexadecimal());
                }
                return _hexadecimalCommand;
            }
        }
        /// <summary>
        /// Hex display is allowed only when the view model reports the current value as Int or
        /// Int64. For example, a value for which only IsCurrentValueDouble is true leaves this
        /// entry disabled.
        /// </summary>
        public bool HexadecimalEnabled
        {
            get
            {
                return _liveViewViewModel.IsCurrentValueInt() || _liveViewViewModel.IsCurrentValueInt64();
            }
        }
        public bool? HexadecimalChecked
        {
            get
            {
                return _liveViewViewModel.GetCurrentValueFormat() == ValueFormatType.Hexadecimal;
            }
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("HexadecimalChecked");
            }
        }
        #endregion

        #region Binary
        public void Binary()
        {
            _liveViewViewModel.SetCurrentValueFormat(ValueFormatType.Binary);
        }
        public ICommand BinaryCommand
        {
            get
            {
                if (_binaryCommand == null)
                {
                    _binaryCommand = new ActionCommand(param => this.Binary());
                }
                return _binaryCommand;
            }
        }
        /// <summary>
        /// Same rule as HexadecimalEnabled: only Int or Int64 values can be shown in binary.
        /// </summary>
        public bool BinaryEnabled
        {
            get
            {
                return _liveViewViewModel.IsCurrentValueInt() || _liveViewViewModel.IsCurrentValueInt64();
            }
        }
        public bool? BinaryChecked
        {
            get
            {
                return _liveViewViewModel.GetCurrentValueFormat() == ValueFormatType.Binary;
            }
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("BinaryChecked");
            }
        }
        #endregion

        #region IpAddress
        public void IpAddress()
        {
            _liveViewViewModel.SetCurrentValueFormat(ValueFormatType.IpAddress);
        }
        public ICommand IpAddressCommand
        {
            get
            {
                if (_ipAddressCommand == null)
                {
                    _ipAddressCommand = new ActionCommand(param => this.IpAddress());
                }
                return _ipAddressCommand;
            }
        }
        /// <summary>
        /// Narrower than hex and binary: only IsCurrentValueInt counts. A value that is Int64 but
        /// not Int therefore cannot be shown as an IP address.
        /// </summary>
        public bool IpAddressEnabled
        {
            get
            {
                return _liveViewViewModel.IsCurrentValueInt();
            }
        }
        public bool? IpAddressChecked
        {
            get
            {
                return _liveViewViewModel.GetCurrentValueFormat() == ValueFormatType.IpAddress;
            }
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("IpAddressChecked");
            }
        }
        #endregion

        #region DateTime
        public void DateTime()
        {
            _liveViewViewModel.SetCurrentValueFormat(ValueFormatType.DateTime);
        }
        public ICommand DateTimeCommand
        {
            get
            {
                if (_dateTimeCommand == null)
                {
                    _dateTimeCommand = new ActionCommand(param => this.DateTime());
                }
                return _dateTimeCommand;
            }
        }
        /// <summary>
        /// Date/time formatting is offered only when the current value is a Double, never for
        /// integer values.
        /// </summary>
        public bool DateTimeEnabled
        {
            get
            {
                return _liveViewViewModel.IsCurrentValueDouble();
            }
        }
        public bool? DateTimeChecked
        {
            get
            {
                return _liveViewViewModel.GetCurrentValueFormat() == ValueFormatType.DateTime;
            }
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("DateTimeChecked");
            }
        }
        #endregion

        #region Indirect
        /// <summary>
        /// Toggles the indirect flag by reading it and writing its negation, so two invocations
        /// restore the original state.
        /// </summary>
        public void Indirect()
        {
            _liveViewViewModel.SetCurrentValueIndirect(!_liveViewViewModel.GetCurrentValueIndirect());
        }
        public ICommand IndirectCommand
        {
            get
            {
                if (_indirectCommand == null)
                {
                    _indirectCommand = new ActionCommand(param => this.Indirect());
                }
                return _indirectCommand;
            }
        }
        /// <summary>
        /// Requires a resolved watch first. Because &amp;&amp; short-circuits, ResolvedVar is only
        /// touched once Resolved is true. After that, the variable must either not be read-only or
        /// be a pointer. Example: a read-only pointer is enabled, a read-only non-pointer is
        /// disabled, and a writable variable of any type is enabled.
        /// </summary>
        public bool IndirectEnabled
        {
            get
            {
                return
                    _liveViewViewModel.CurrentObservableWatch.Resolved &&
                     (
                      _liveViewViewModel.CurrentObservableWatch.ResolvedVar._enAccess != Common.VelneNex.AccessMode.ReadOnly ||
                      _liveViewViewModel.CurrentObservableWatch.ResolvedVar.Type.SymbolType == Common.VelneNex.SymbolType.Pointer
                     );
            }
        }
        /// <summary>
        /// Reflects the current indirect flag directly. The setter ignores its value, as the format
        /// Checked setters do.
        /// </summary>
        public bool? IndirectChecked
        {
            get
            {
                return _liveViewViewModel.GetCurrentValueIndirect();
            }
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("IndirectChecked");
            }
        }
        #endregion

        #region Timer
        /// <summary>
        /// Toggles the timer flag of the current value in the same way Indirect toggles its flag.
        /// </summary>
        public void Timer()
        {
            _liveViewViewModel.SetCurrentValueTimer(!_liveViewViewModel.GetCurrentValueTimer());
        }
        public ICommand TimerCommand
        {
            get
            {
                if (_timerCommand == null)
                {
                    _timerCommand = new ActionCommand(param => this.Timer());
                }
                return _timerCommand;
            }
        }
        /// <summary>
        /// Needs only a resolved watch. Unlike Indirect, access mode and pointer type play no part.
        /// </summary>
        public bool TimerEnabled
        {
            get
            {
                return _liveViewViewModel.CurrentObservableWatch.Resolved;
            }
        }
        /// <summary>
        /// A plain bool, unlike the other Checked properties, so this getter cannot report an
        /// indeterminate state. Its setter also only raises a notification.
        /// </summary>
        public bool TimerChecked
        {
            get
            {
                return _liveViewViewModel.GetCurrentValueTimer();
            }
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("TimerChecked");
            }
        }
        #endregion

        #region GotoDefinition
        /// <summary>
        /// Calls GoToDefinitionOf on the live view view model with no argument, so the target is
        /// whatever that view model treats as current.
        /// </summary>
        public void GotoDefinition()
        {
            _liveViewViewModel.GoToDefinitionOf();
        }
        public ICommand GotoDefinitionCommand
        {
            get
            {
                if (_gotoDefinitionCommand == null)
                {
                    _gotoDefinitionCommand = new ActionCommand(param => this.GotoDefinition());
                }
                return _gotoDefinitionCommand;
            }
        }
        /// <summary>
        /// Resolves the current name on every read of this property, so each evaluation of the menu
        /// state costs one token resolution.
        /// </summary>
        public bool GotoDefinitionEnabled
        {
            get
            {
                // A null or empty current name disables the entry without attempting resolution.
                if (string.IsNullOrEmpty(_liveViewViewModel.GetCurrentName()))
                    return false;
                else
                {
                    // Out parameters filled by ResolveToken. That call is given the slash-free
                    // name, the view model's ProjectConfig, two empty strings and false.
                    Common.VelneNex.Variables.TokenProperties tokenProperties;
                    Common.VelneNex.Variable resolvedVar;
                    // strip Favorites syntax from name
                    if (Common.VelneNex.Variables.ResolveToken(_liveViewViewModel.GetCurrentName().Replace("/", ""), _liveViewViewModel.ProjectConfig, string.Empty, string.Empty, false, out tokenProperties, out resolvedVar))
                    {
                        // A successful resolution alone is not enough: the entry is enabled only
                        // if it also produced a non-empty ResolvedToken. Every other path returns
                        // false.
                        if (!string.IsNullOrEmpty(tokenProperties.ResolvedToken))
                            return true;
                    }
                    return false;
                }
            }
        }
        /// <summary>
        /// The menu header is the localized GoToDe_finitionOf resource, a space, and the current
        /// name with every slash removed. If the current name is null, ?. yields null, which string
        /// concatenation treats as empty, so the header is the resource text followed by a space.
        /// </summary>
        public string GotoDefinitionOfHeader
        {
            get
            {
                // strip Favorites syntax from name
                return Solnolia.JetLiveView.Properties.Resources.GoToDe_finitionOf + " " + _liveViewViewModel.GetCurrentName()?.Replace("/", "");
            }
            // Ignores the assigned value and only raises a GotoDefinitionOfHeader notification.
            set
            {
                _liveViewViewModel.NotifyPropertyChanged("GotoDefinitionOfHeader");
            }
        }
        #endregion
        #region InsertVariable
        /// <summary>
        /// Inserts through the live view view model with -1 as the argument, but only when the
        /// favorite filter is off.
        /// </summary>
        public void InsertVariable()
        {
            // Repeats the InsertVariableEnabled condition, so an invocation that reaches this
            // method while the favorite filter is active still does nothing.
            if (!_liveViewViewModel._model.IsFavoriteFilterActive)
            {
                _liveViewViewModel.InsertVariable(-1);
            }
        }
        public ICommand InsertVariableCommand
        {
            get
            {
                if (_insertVariableCommand == null)
                {
                    _insertVariableCommand = new ActionCommand(param => this.InsertVariable());
                }
                return _insertVariableCommand;
            }
        }
        public bool InsertVariableEnabled
        {
            get
            {
                return !_liveViewViewModel._model.IsFavoriteFilterActive;
            }
        }
        #endregion
        #region ClearCells
        /// <summary>
        /// Signals ClearCells by notification, guarded by the same favorite-filter check as
        /// InsertVariable. ClearContents below has no such guard.
        /// </summary>
        public void ClearCells()
        {
            if (!_liveViewViewModel._model.IsFavoriteFilterActive)
            {
                _liveViewViewModel.NotifyPropertyChanged("ClearCells");
            }
        }
        public ICommand ClearCellsCommand
        {
            get
            {
                if (_clearCellsCommand == null)
                {
                    _clearCellsCommand = new ActionCommand(param => this.ClearCells());
                }
                return _clearCellsCommand;
            }
        }
        /// <summary>
        /// Same condition as the guard in ClearCells, which keeps the menu state and the action in
        /// agreement.
        /// </summary>
        public bool ClearCellsEnabled
        {
            get
            {
                return !_liveViewViewModel._model.IsFavoriteFilterActive;
            }
        }
        #endregion
        #region ClearContents
        /// <summary>
        /// Raised unconditionally, including while the favorite filter is active.
        /// </summary>
        public void ClearContents()
        {
            _liveViewViewModel.NotifyPropertyChanged("ClearContents");
        }
        public ICommand ClearContentsCommand
        {
            get
            {
                if (_clearContentsCommand == null)
                {
                    _clearContentsCommand = new ActionCommand(param => this.ClearContents());
                }
                return _clearContentsCommand;
            }
        }
        public bool ClearContentsEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region ExpandAll
        /// <summary>
        /// ExpandAll, Expand2Levels and CollapseAllLines only raise notifications of those names
        /// and are always enabled. The expanding and collapsing are done by the handler of those
        /// notifications.
        /// </summary>
        public void ExpandAll()
        {
            _liveViewViewModel.NotifyPropertyChanged("ExpandAll");
        }
        public ICommand ExpandAllCommand
        {
            get
            {
                if (_expandAllCommand == null)
                {
                    _expandAllCommand = new ActionCommand(param => this.ExpandAll());
                }
                return _expandAllCommand;
            }
        }
        public bool ExpandAllEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Expand2Levels
        public void Expand2Levels()
        {
            _liveViewViewModel.NotifyPropertyChanged("Expand2Levels");
        }
        public ICommand Expand2LevelsCommand
        {
            get
            {
                if (_expand2LevelsCommand == null)
                {
                    _expand2LevelsCommand = new ActionCommand(param => this.Expand2Levels());
                }
                return _expand2LevelsCommand;
            }
        }
        public bool Expand2LevelsEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region CollapseAllLines
        public void CollapseAllLines()
        {
            _liveViewViewModel.NotifyPropertyChanged("CollapseAllLines");
        }
        public ICommand CollapseAllLinesCommand
        {
            get
            {
                if (_collapseAllLinesCommand == null)
                {
                    _collapseAllLinesCommand = new ActionCommand(param => this.CollapseAllLines());
                }
                return _collapseAllLinesCommand;
            }
        }
        public bool CollapseAllLinesEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Opens the properties dialog through ShowPropertiesDialog on the live view view model.
        /// This entry is always enabled.
        /// </summary>
        public void Properties()
        {
            _liveViewViewModel.ShowPropertiesDialog();
        }
        public ICommand PropertiesCommand
        {
            get
            {
                if (_propertiesCommand == null)
                {
                    _propertiesCommand = new ActionCommand(param => this.Properties());
                }
                return _propertiesCommand;
            }
        }
        public bool PropertiesEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
