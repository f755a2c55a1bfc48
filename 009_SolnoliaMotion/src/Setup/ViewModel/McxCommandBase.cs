/*
 * Base for MCX commands whose availability follows the motion object's operating mode and state.
 * The constructor subscribes to the object's mode and state items, and every value or connection
 * change rechecks whether the command may run. The result is cached in _canExecute, which
 * CanExecute returns. CanExecuteChanged is raised only when that flag flips, marshalled to the
 * thread that created the command. Subclasses supply Execute, may add checks through
 * CheckSpecialConditions, and can register further items with CreateUpdateDataItem so that their
 * changes also trigger a recheck.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// Base class for all Mcx specific command viewmodels.
    /// </summary>
    public abstract class McxCommandBase : ICommand
    {
        private readonly Dispatcher _dispatcher;
        private readonly IItemProvider _itemProvider;

        private readonly HashSet<OperatingMode> _opModes;
        private readonly HashSet<OperatingState> _opStates;
        private readonly HashSet<IJetDataItemBase> _updateItems = new HashSet<IJetDataItemBase>();

        private readonly IJetNumericDataItem<int> _operatingMode;
        private readonly IJetNumericDataItem<int> _operatingState;

        protected bool _canExecute;

        protected McxCommandBase(MCObjectClass objClass, IItemProvider itemProvider, HashSet<OperatingMode> opModes, HashSet<OperatingState> opStates)
        {
            // Captures the creating thread's dispatcher so that CanExecuteChanged can later be
            // raised on it.
            _dispatcher = Dispatcher.FromThread(System.Threading.Thread.CurrentThread);
            // Two-digit class number used to build item IDs. For example, a class value of 3 gives
            // "03" and the IDs "MC039002" and "MC039003".
            string objClassStr = string.Format("{0:00}", Convert.ToInt32(objClass));

            _itemProvider = itemProvider;
            _opModes = opModes;
            _opStates = opStates;

            _operatingMode = CreateUpdateDataItem<IJetNumericDataItem<int>>("MC" + objClassStr + "9002");
            _operatingState = CreateUpdateDataItem<IJetNumericDataItem<int>>("MC" + objClassStr + "9003");

            // These handlers come on top of OnValueChanged, which CreateUpdateDataItem attached,
            // so one change may trigger two rechecks. The second pass raises nothing because the
            // flag is unchanged.
            _operatingMode.ValueChanged += (src, args) => UpdateCanExecute();
            _operatingState.ValueChanged += (src, args) => UpdateCanExecute();

            _operatingState.PropertyChanged += (src, args) =>
            {
                if (Equals("ConnectionState", args.PropertyName))
                {
                    UpdateCanExecute();
                }
            };
            // Sets the initial state. Since _canExecute starts false, an event fires here only if
            // the command is already executable.
            UpdateCanExecute();
        }

        protected bool IsOnline
        {
            get { return _operatingState.ConnectionState != Common.Jet32.JetConnectionState.Closed; }
        }

        protected bool IsDisabled
        {
            get { return _operatingState.Value == (int)OperatingState.Disabled; }
        }

        protected T CreateUpdateDataItem<T>(string jetID) where T : IJetDataItemBase
        {
            var item = _itemProvider.GetUpdateItem<T>(jetID);
            // Requesting the same item twice attaches OnValueChanged only once and keeps a single
            // entry in UpdateItems.
            if (!_updateItems.Contains(item))
            {
                item.ValueChanged += OnValueChanged;
                _updateItems.Add(item);
            }
            return item;
        }

        public ICollection<IJetDataItemBase> UpdateItems
        {
            get { return _updateItems; }
        }

        private void OnValueChanged(object src, ValueChangedEventArgs e)
        {
            UpdateCanExecute();
        }

        protected void UpdateCanExecute()
        {
            bool canExecute = IsExecutable();
            // Listeners hear only real transitions, not every item update.
            if (_canExecute != canExecute)
            {
                _canExecute = canExecute;
                RaiseCanExecuteChanged();
            }
        }

        protected virtual bool IsExecutable()
        {
            int opModeVal = _operatingMode.Value;
            int opStateVal = _operatingState.Value;
            bool canExecute = false;
            // Raw values that are not defined enum members make the command unavailable instead of
            // being cast. CheckSpecialConditions runs last and only when both mode and state are
            // in the allowed sets.
            if (IsOnline && 
                Enum.IsDefined(typeof(OperatingMode), opModeVal) && 
                Enum.IsDefined(typeof(OperatingState), opStateVal))
            {
                OperatingMode opMode = (OperatingMode)Enum.ToObject(typeof (OperatingMode), opModeVal);
                OperatingState opState = (OperatingState)Enum.ToObject(typeof(OperatingState), opStateVal);
                canExecute = _opModes.Contains(opMode) &&
                             _opStates.Contains(opState) &&
                             CheckSpecialConditions();
            }
            return canExecute;
        }

        private void RaiseCanExecuteChanged()
        {
            EventHandler eventListeners = CanExecuteChanged;
            if (null != eventListeners)
            {
                Action raiseChangedAction = () => eventListeners(this, EventArgs.Empty);
                // Raised synchronously when already on the dispatcher's thread; otherwise queued
                // asynchronously to it.
                if (_dispatcher.CheckAccess())
                {
                    raiseChangedAction();
                }
                else
                {
                    _dispatcher?.BeginInvoke(raiseChangedAction);
                }
            }
        }

        protected virtual bool CheckSpecialConditions()
        {
            return true;
        }

        public abstract void Execute(object parameter);

        /// <summary>
        /// The parameter is ignored; the flag from the last recheck is returned.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }

        public event EventHandler CanExecuteChanged;
    }
}
