/*
 * Base for motion setup commands whose availability to run follows the controller connection and
 * the axis operating state. Constructors register the data items the command depends on through
 * CreateSourceDataItem, including the operating state item. Init subscribes to connection changes
 * and to each registered item's value changes, and each of these events recomputes CanExecute
 * through UpdateState. Deinit removes the same handlers, so calls to the two should be paired.
 * Items registered after Init are not subscribed. Running the command passes the shared command
 * context to the abstract overload, and helpers wrap reads, writes, dialogs and a polling wait.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Controls;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup
{
    public abstract class MotionCommandBase : SetupCommandBase, IMotionSetupCommand
    {
        private readonly ICommandContext _cmdContext;

        private readonly MotionOperatingStates _execStates;

        /// <summary>
        /// A set, so registering the same item instance twice keeps one entry and attaches one
        /// handler per item in Init.
        /// </summary>
        private readonly HashSet<IJetDataItemBase> _sourceItems;

        private readonly IJetDataItem<int> _opState;

        protected static readonly IJetResourceManager ResMgr = MotionResources.Strings;


        protected MotionCommandBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates, bool execAsync = true)
            : base(cmdContext, execAsync)
        {
            _cmdContext = cmdContext;
            _execStates = execStates;
            _sourceItems = new HashSet<IJetDataItemBase>();

            Name = ResMgr.GetString(labelNo);
            // A negative tooltip label number reuses the label text as the tooltip.
            ToolTipText = (tooltipLabelNo < 0) ? Name : ResMgr.GetString(tooltipLabelNo);

            //----------------------------------------------------
            // enable command by default, specializations might
            // change this in their constructor
            //----------------------------------------------------
            IsAvailable = true;

            // Subclass constructors run after this one, so their items also join the set before
            // Init subscribes to it.
            _opState = CreateSourceDataItem<int>("VIRT.OperatingState");
        }


        internal void Init()
        {
            _cmdContext.ConnectionStateChanged += OnConnectionStateChanged;

            foreach (IJetDataItemBase item in _sourceItems)
            {
                item.ValueChanged += OnValueChanged;
            }

            UpdateState();
        }


        internal void Deinit()
        {
            _cmdContext.ConnectionStateChanged -= OnConnectionStateChanged;

            foreach (IJetDataItemBase item in _sourceItems)
            {
                item.ValueChanged -= OnValueChanged;
            }
        }


        protected IJetDataItem<T> CreateSourceDataItem<T>(String jetID)
        {
            // The cast through object lets the generic conversion compile; it throws
            // InvalidCastException if the returned item is not an IJetDataItem<T>.
            IJetDataItem<T> item = (IJetDataItem<T>)(object)_cmdContext.GetDataItem(jetID);
            _sourceItems.Add(item);
            return item;
        }


		/// <summary>
		/// Exposes the live set, not a copy, so adding to it changes what Init and Deinit subscribe
		/// and unsubscribe.
		/// </summary>
		public ICollection<IJetDataItemBase> SourceDataItems
		{
			get { return _sourceItems; }
		}


        private void OnValueChanged(object sender, ValueChangedEventArgs args)
        {
            Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, $"{_cmdContext} - MotionCommandBase: {Name}.OnValueChanged(): {args.SourceID}");
            UpdateState();
        }


        private void OnConnectionStateChanged(object sender, EventArgs e)
        {
			Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, $"{_cmdContext} - MotionCommandBase: {Name}.OnConnectionStateChanged()");
			UpdateState();
        }

        #region States

        protected MotionOperatingStates OperatingState
        {
            get { return (MotionOperatingStates)_opState.Value; }
        }


		protected virtual Boolean IsOpStateOK
		{
			get
			{
				MotionOperatingStates state = OperatingState;
				// NONE as the allowed set means any state is accepted; otherwise the current state
				// must not be NONE and must be a flag contained in the allowed set. For example,
				// with two allowed states combined, a current state equal to either one passes.
				Boolean isOK = (_execStates == MotionOperatingStates.NONE) || ((state != MotionOperatingStates.NONE) && _execStates.HasFlag(state));
				return isOK;
			}
		}


        protected Boolean IsOnline
        {
            get
            {
                Boolean online = (_cmdContext.DeviceConnectionState == JetConnectionState.ONLINE);

                // For this axis type the device connection alone decides; for every other module
                // both the controller and the device must be online.
                if (HardwareConfigurationUtilities.IsJM2xxEthernetAxis(_cmdContext.JetModule))
                {
                    return online;
                }

                Boolean isOnline = (_cmdContext.ConnectionState == JetConnectionState.ONLINE);
                return (isOnline) ? online : false;
            }
        }

        protected Boolean IsControllerOnline
        {
            get
            {
                Boolean online = _cmdContext.ConnectionState == JetConnectionState.ONLINE;
                return online;
            }
        }


        protected Boolean IsOffline
        {
            get
            {
                return (_cmdContext.ConnectionState == JetConnectionState.OFFLINE);
            }
        }

		/// <summary>
		/// Overrides can add further conditions on top of connection and operating state.
		/// </summary>
		protected virtual void UpdateState()
		{
			CanExecute = IsOnline && IsOpStateOK;
		}

		#endregion


		protected override void ExecuteCommand()
		{
			ExecuteCommand(_cmdContext);
		}

		protected abstract void ExecuteCommand(ICommandContext cmdContext);


		protected T Read<T>(IJetDataItemInfo item)
		{
			return _cmdContext.Read<T>(item);
		}


		protected void Write<T>(IJetDataItemInfo item, T value)
		{
			_cmdContext.Write<T>(item, value);
		}


		protected IWin32Window OwnerWindow
		{
			get { return _cmdContext.OwnerWindow; }
		}


		protected void ShowErrorDialog(String errorMessage)
		{
			MessageBox.Show(OwnerWindow, errorMessage, CustomDialog.CaptionError, MessageBoxButtons.OK);
		}


		protected DialogResult ShowDialog(String errorMessage, String caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show(OwnerWindow, errorMessage, caption, buttons);
		}


		/// <summary>
		/// Refresh is called on each registered item in turn.
		/// </summary>
		protected void UpdateSourceDataItems()
		{
			foreach(IJetDataItemBase item in _sourceItems)
			{
				item.Refresh();
			}
		}


		/// <summary>
		/// Polls every 100 ms on the calling thread, and the timeout is in milliseconds. A timeout
		/// of zero or less waits until the predicate turns false. The elapsed time is only checked
		/// after each sleep, so with a timeout of 250 the exception comes at about the third check,
		/// near 300 ms.
		/// </summary>
		protected void WaitWhileTrue(Func<Boolean> predicate, Int32 timeout)
		{
			TimeSpan maxDuration = new TimeSpan(0, 0, 0, 0, timeout);
			DateTime startTime = DateTime.Now;

			while(predicate())
			{
				System.Threading.Thread.Sleep(100);

                if (timeout > 0)
                {
                    if (DateTime.Now.Subtract(startTime) > maxDuration)
                    {
                        throw new TimeoutException("Timeout exceeded");
                    }
                }
            }
        }
    }
}
