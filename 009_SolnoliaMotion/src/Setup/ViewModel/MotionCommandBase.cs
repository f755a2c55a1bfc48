using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;


namespace Solnolia.Motion.Setup.ViewModel
{
    public abstract class MotionCommandBase : SetupCommandBase, ISetupCommand
    {
        #region ctor

        protected static readonly IJetResourceManager ResMgr = MotionResources.Strings;

        /// <summary>
        /// Passing a negative tooltip label number reuses the name as tooltip. Only this
        /// constructor creates the operating-state source item.
        /// </summary>
        protected MotionCommandBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates, bool execAsync = true)
            : base(cmdContext, execAsync)
        {
            _cmdContext = cmdContext;
            _execStates = execStates;
            _sourceItems = new HashSet<IJetDataItemBase>();
            Name = ResMgr.GetString(labelNo);
            ToolTipText = tooltipLabelNo < 0 ? Name : ResMgr.GetString(tooltipLabelNo);
            IsAvailable = true;
            _opState = CreateSourceDataItem<int>("VIRT.OperatingState");
        }

        /// <summary>
        /// This constructor leaves the operating-state item unset, so the default IsOpStateOK would
        /// fail on it when read; derived classes using it must override IsOpStateOK.
        /// </summary>
        protected MotionCommandBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool execAsync = true)
            : base(cmdContext, execAsync)
        {
            _cmdContext = cmdContext;
            _execStates = MotionOperatingStates.Enabled;
            _sourceItems = new HashSet<IJetDataItemBase>();
            Name = ResMgr.GetString(labelNo);
            ToolTipText = tooltipLabelNo < 0 ? Name : ResMgr.GetString(tooltipLabelNo);
            IsAvailable = true;
        }
        #endregion

        #region implementation of abstract methods

        protected abstract void ExecuteCommand(ICommandContext cmdContext);

        #region implementation of internal methods

        /// <summary>
        /// Must run after all CreateSourceDataItem calls in derived constructors; items added later
        /// are not subscribed. Ends with UpdateState so CanExecute is right before the first change
        /// event.
        /// </summary>
        internal void Init()
        {
            _cmdContext.ConnectionStateChanged += OnConnectionStateChanged;
            foreach (var dataItem in _sourceItems)
            {
                dataItem.ValueChanged += OnValueChanged;
            }
            UpdateState();
        }

        /// <summary>
        /// Unsubscribes the same handlers Init added; call it when the command is discarded so the
        /// context and data items stop holding it.
        /// </summary>
        internal void Deinit()
        {
            _cmdContext.ConnectionStateChanged -= OnConnectionStateChanged;
            foreach (var dataItem in _sourceItems)
            {
                dataItem.ValueChanged -= OnValueChanged;
            }
        }
        #endregion

        /// <summary>
        /// creates a data item which is used as source for updating the internal "enabled"-status
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jetID"></param>
        protected IJetDataItem<T> CreateSourceDataItem<T>(string jetID)
        {
            // The cast throws if the context returns an item of another value type. The set keeps
            // the same item from being subscribed twice.
            var item = (IJetDataItem<T>) _cmdContext.GetDataItem(jetID);
            _sourceItems.Add(item);
            return item;
        }

        public ICollection<IJetDataItemBase> SourceDataItems => _sourceItems;

        #endregion

        #region event handler

        private void OnValueChanged(object sender, ValueChangedEventArgs args)
        {
            Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS,
                $"{_cmdContext} - MotionCommandBase: {Name}.OnValueChanged(): {args.SourceID}");
            UpdateState();
        }

        private void OnConnectionStateChanged(object sender, EventArgs e)
        {
            Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS,
                $"{_cmdContext} - MotionCommandBase: {Name}.OnConnectionStateChanged()");
            UpdateState();
        }
        #endregion

        #region state based operations
        #region internal state handling

        private readonly ICommandContext _cmdContext;
        private readonly MotionOperatingStates _execStates;
        private readonly HashSet<IJetDataItemBase> _sourceItems;
        private readonly IJetDataItem<int> _opState;

        protected MotionOperatingStates OperatingState => (MotionOperatingStates) _opState.Value;

        #endregion

        /// <summary>
        /// indicates if current state is ok to execute the command
        /// </summary>
        protected virtual bool IsOpStateOK
        {
            get
            {
                MotionOperatingStates current = OperatingState;
                // Undefined as the required state means any state is accepted. Otherwise the
                // current state must be defined and one of the flags in the required set; for
                // example, required Enabled|Stopped accepts Stopped but rejects Undefined.
                return _execStates == MotionOperatingStates.Undefined || (current != MotionOperatingStates.Undefined && _execStates.HasFlag(current));
            }
        }

        /// <summary>
        /// indicates if the device is online, use this in conjunction with modules that have an ethernet interface
        /// </summary>
        protected bool IsOnline => 
            _cmdContext.DeviceConnectionState == JetConnectionState.Online && 
            (HardwareConfigurationUtilities.IsJM2xxEthernetAxis(_cmdContext.JetModule) || _cmdContext.ConnectionState == JetConnectionState.Online);

        /// <summary>
        /// indicates if the controller is online, as oposite to <see cref="IsOnline"/> this cannot be used for validation of the physical device connection
        /// </summary>
        protected bool IsControllerOnline => _cmdContext.ConnectionState == JetConnectionState.Online;

        /// <summary>
        /// indicates if the device is offline
        /// </summary>
        protected bool IsOffline => _cmdContext.ConnectionState == JetConnectionState.Offline;

        /// <summary>
        /// updates internal state which is responsible e.g. to indicate if the menu item is enabled.
        /// usually should not be overridden in derived classes.
        /// Instead there should be the option to override IsOnline, IsOffline, IsOpStateOK to 
        /// change the state decision
        /// </summary>
        protected virtual void UpdateState()
        {
            // Recomputed on every source item change and connection change, so CanExecute follows
            // both.
            CanExecute = IsOnline && IsOpStateOK;
        }
        #endregion

        #region implementation of ISetupCommand

        /// <summary>
        /// retrieves resources from command context and executes the command
        /// </summary>
        protected override void ExecuteCommand()
        {
            ExecuteCommand(_cmdContext);
        }
        #endregion

        /// <summary>
        /// reads a dataitem
        /// </summary>
        /// <returns></returns>
        protected T Read<T>(IJetDataItemInfo item)
        {
            return _cmdContext.Read<T>(item);
        }

        /// <summary>
        /// writes a data item
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        /// <typeparam name="T"></typeparam>
        protected void Write<T>(IJetDataItemInfo item, T value)
        {
            _cmdContext.Write(item, value);
        }

        /// <summary>
        /// retrieves the window to which the executing command belongs, needed for dialogs as owner.
        /// </summary>
        protected IWin32Window OwnerWindow
        {
            get { return _cmdContext.OwnerWindow; }
        }

        /// <summary>
        /// opens a common error dialog showing the exception message as content
        /// </summary>
        /// <param name="errorMessage"></param>
        protected void ShowErrorDialog(string errorMessage)
        {
            MessageBox.Show(OwnerWindow, errorMessage, CustomDialog.CaptionError, MessageBoxButtons.OK);
        }

        /// <summary>
        /// opens a dialog 
        /// </summary>
        /// <param name="errorMessage">the message to shown</param>
        /// <param name="caption">the dialog caption</param>
        /// <param name="buttons">the buttons that shall be shown at the bottom of the dialog</param>
        protected DialogResult ShowDialog(string errorMessage, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(OwnerWindow, errorMessage, caption, buttons);
        }

        /// <summary>
        /// updates all data items that have been added to SourceDataItems
        /// </summary>
        protected void UpdateSourceDataItems()
        {
            foreach (var item in _sourceItems)
            {
                item.Refresh();
            }
        }
        /// <summary>
        /// waits while the predicate is true
        /// </summary>
        /// <param name="predicate">predicate defines the condition for waiting (e.g. return count > 4;)</param>
        /// <param name="timeout">timeout to wait, [0 == wait for infinity]</param>
        /// <exception cref="TimeoutException">thrown if the timeout is exceeded</exception>
        protected void WaitWhileTrue(Func<bool> predicate, int timeout)
        {
            // The timeout is taken as milliseconds; zero or negative skips the check and waits for
            // as long as the predicate stays true.
            var maxWaitSpan = new TimeSpan(0, 0, 0, 0, timeout);
            var startWaitingTime = DateTime.Now;
            // The predicate is evaluated first, so a false predicate returns at once without
            // sleeping. It is polled every 100 ms, so the timeout is only detected up to one poll
            // late, e.g. a 250 ms timeout throws after about 300 ms.
            while (predicate())
            {
                // Blocks the calling thread, so this must not run on the UI thread.
                Thread.Sleep(100);

                if (timeout > 0)
                {
                    //--------------------------------
                    // check if timeout was exceeded
                    //
                    if (DateTime.Now.Subtract(startWaitingTime) > maxWaitSpan)
                    {
                        throw new TimeoutException("Timeout exceeded");
                    }
                }
            }
        }
    }
}
