/*
 * Acts as the base for setup controls bound to data items from a setup data source. CreateDataItem
 * looks up an item by ID, subscribes to its PropertyChanged event and replays a fixed list of
 * property names, so a control gets its first state through the same path as later changes. Each
 * notification is passed to the UI thread when needed. OnJetDataItemChanged then maps the property
 * name to a virtual OnXxxChanged hook that subclasses override, and repaints. The class also shows
 * tooltips for disabled children, colours controls from connection and edit state in UpdateState,
 * and counts live instances per type when the static switch is on.
 */
using Solnolia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace Solnolia.Controls.Setup
{
    ///////////////////////////////////////////////////////////////////////////

    public class JetSetupControl : UserControl
    {
        /// <summary>
        /// Diagnostics switch. While it is false, DumpInfo, IncCount and DecCount return at once
        /// and map stays empty.
        /// </summary>
        static bool P_SWITCH = false;
        /// <summary>
        /// Live-instance count per concrete type: raised when a handle is created, lowered on
        /// disposal.
        /// </summary>
        static readonly Dictionary<Type, int> map = new Dictionary<Type, int>();
        /// <summary>
        /// Number of PropertyChanged subscriptions currently held across all instances.
        /// </summary>
        static int _propListenerCount = 0;
        /// <summary>
        /// Writes the title, every non-zero per-type count, their total and the listener count to
        /// the trace output.
        /// </summary>
        public static void DumpInfo(string title)
        {
            if (!P_SWITCH) return;

            var sb = new StringBuilder();
            sb.AppendLine(title);
            int totalCount = 0;
            foreach (var key in map.Keys)
            {
                if (map[key] != 0)
                {
                    sb.AppendLine("- " + key.Name + ": " + map[key]);
                    totalCount += map[key];
                }
            }
            sb.AppendLine("- Total Count: " + totalCount);
            sb.AppendLine("- Prop Listener Count: " + _propListenerCount);

            Trace.WriteLine(sb.ToString());
        }

        private static void IncCount(JetSetupControl ctrl)
        {
            if (!P_SWITCH) return;
            // Locking on the type object serialises changes to the shared static map across
            // threads and instances.
            lock (typeof(JetSetupControl))
            {
                var ctrlType = ctrl.GetType();
                if (!map.ContainsKey(ctrlType))
                {
                    map.Add(ctrlType, 0);
                }
                map[ctrlType]++;
            }
        }

        private static void DecCount(JetSetupControl ctrl)
        {
            if (!P_SWITCH) return;
            lock (typeof(JetSetupControl))
            {
                var ctrlType = ctrl.GetType();
                if (!map.ContainsKey(ctrlType))
                {
                    map.Add(ctrlType, 0);
                }
                map[ctrlType]--;
            }
        }

        /// <summary>
        /// The same delegate instance is used for every subscribe and unsubscribe on data items.
        /// </summary>
        private readonly PropertyChangedEventHandler _propertyChangedEventHandler;
        /// <summary>
        /// Items this control is subscribed to. Being a set, it holds each item once, and
        /// OnDisposed uses it to unsubscribe.
        /// </summary>
        private readonly HashSet<Common.Setup.IJetDataItemBase> _itemList;
        /// <summary>
        /// A single ToolTip serves every child. SetToolTip fills it, and OnDisposed disposes it.
        /// </summary>
        private readonly ToolTip _tooltip;
        private IContainer components;

        public JetSetupControl()
        {
            _itemList = new HashSet<Common.Setup.IJetDataItemBase>();
            _propertyChangedEventHandler = OnPropertyChanged;
            _tooltip = new ToolTip();

            InitializeComponent();
            // Handle creation is requested before any item is bound. Once a handle exists,
            // OnPropertyChanged can pass changes from other threads through BeginInvoke.
            CreateControl();
            Disposed += OnDisposed;

            // Every size change calls the HandleDpiScaling hook, which does nothing here;
            // subclasses lay out their children in it.
            SizeChanged += (object sender, EventArgs args) => { HandleDpiScaling(); };
        }
        /// <summary>
        /// Fits the image into the given size less 4 pixels each way, never below 1x1. For example,
        /// 24x24 gives 20x20 and 3x3 gives 1x1. A null image is returned unchanged.
        /// </summary>
        protected virtual Image ScaleImage(Image image, Size size)
        {
            if (image != null)
            {
                var innerSize = new Size(Math.Max(size.Width - 4, 1), Math.Max(size.Height - 4, 1));
                image = ImageUtilities.ResizeImage(image, innerSize);
            }
            return image;
        }
        /// <summary>
        /// Multiplies position and size by the factors and truncates. With 1.5, a location of (10,
        /// 20) becomes (15, 30) and a size of 109x23 becomes 163x34.
        /// </summary>
        internal virtual void ScaleControl(double factorX, double factorY)
        {
            Location = new Point((int)(Location.X * factorX), (int)(Location.Y * factorY));
            Size = new Size((int)(Size.Width * factorX), (int)(Size.Height * factorY));
        }
        protected virtual void HandleDpiScaling()
        {
        }
        /// <summary>
        /// Detaches from every bound item, so later item changes no longer call into this disposed
        /// control, then empties the set and lowers the diagnostic count.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            _tooltip.Dispose();

            foreach (var item in _itemList)
            {
                item.PropertyChanged -= _propertyChangedEventHandler;
                _propListenerCount--;
            }
            _itemList.Clear();

            DecCount(this);
        }
        protected override void CreateHandle()
        {
            base.CreateHandle();
            IncCount(this);
        }

        /// <summary>
        /// The child whose tooltip is currently shown by OnMouseMove, or null.
        /// </summary>
        private Control _currentToolTipControl;
        /// <summary>
        /// Only disabled children get a tooltip here, shown 4 pixels below the child at the
        /// pointer's x. The field keeps the tip from being shown again on every move. It stays
        /// until the pointer is over no child or leaves the control.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            var control = GetChildAtPoint(e.Location);
            if (control != null)
            {
                if (!control.Enabled && _currentToolTipControl == null)
                {
                    var tooltipText = _tooltip.GetToolTip(control);
                    _tooltip.Show(tooltipText, control, e.Location.X, control.Height + 4);
                    _currentToolTipControl = control;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                {
                    _tooltip.Hide(_currentToolTipControl);
                    _currentToolTipControl = null;
                }
            }
        }
        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
            {
                _tooltip.Hide(_currentToolTipControl);
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// A null caption is stored as an empty string.
        /// </summary>
        protected void SetToolTip(Control control, string caption)
        {
            _tooltip.SetToolTip(control, string.IsNullOrEmpty(caption) ? string.Empty : caption);
        }

        public virtual void UpdateBindings(ISetupControlContext setupContext)
        {
        }

        /// <summary>
        /// Takes the data source from the context and delegates to the overload below.
        /// </summary>
        protected void CreateDataItem<T>(ISetupControlContext context, string jetID, out T jetItem) where T : Common.Setup.IJetDataItemBase
        {
            CreateDataItem(context.DataSource, jetID, out jetItem);
        }
        /// <summary>
        /// With a null data source, jetItem is set to default and nothing else happens. An unknown
        /// ID throws ApplicationException, and an item of another type fails at the cast. Binding
        /// the same item twice first removes the old subscription, so each item has one handler and
        /// the listener count stays balanced.
        /// </summary>
        protected void CreateDataItem<T>(Common.Setup.ISetupDataSource dataSource, string jetID, out T jetItem) where T : Common.Setup.IJetDataItemBase
        {
            jetItem = default(T);
            if (dataSource != null)
            {
                jetItem = (T)dataSource.GetDataItem(jetID);
                if (jetItem != null)
                {
                    if (_itemList.Contains(jetItem))
                    {
                        jetItem.PropertyChanged -= _propertyChangedEventHandler;
                        _itemList.Remove(jetItem);
                        _propListenerCount--;
                    }
                    _itemList.Add(jetItem);

                    // The hook runs after the item is recorded but before it is subscribed and
                    // replayed, so a subclass can prepare for the item before any change handler
                    // sees it.
                    OnDataItemCreated(jetItem);

                    jetItem.PropertyChanged += _propertyChangedEventHandler;
                    _propListenerCount++;

                    // Replays the item's current state through the normal notification path.
                    InitialUpdate(jetItem);
                }
                else
                {
                    throw new ApplicationException("Failed to create jetID: " + jetID);
                }
            }
        }
        /// <summary>
        /// Uses reflection on the runtime type to fire only the names the item actually declares.
        /// For example, an item with just Name and Value gets two notifications. Value comes last,
        /// so limits, default and enum options are handled before the value.
        /// </summary>
        private void InitialUpdate(Common.Setup.IJetDataItemBase jetItem)
        {
            var properties = new[]
            {"Name", "Unit", "CanEdit", "IsAvailable", "ConnectionState",
                "TargetInfo", "MaxValue", "MinValue", "ValueDetails", "DefaultValue",
                "EnumItem", "ValidEnumOptions", "Value"};
            foreach (var item in properties)
            {
                if (jetItem.GetType().GetProperty(item) != null)
                {
                    var ev = new PropertyChangedEventArgs(item);
                    OnPropertyChanged(jetItem, ev);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "JetSetupControl";
            this.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
            this.ResumeLayout(false);
        }

        ///////////////////////////////////////////////////////////////////////

        private delegate void OnJetDataItemChangedCallback(Common.Setup.IJetDataItemBase jetItem, string propertyName);

        /// <summary>
        /// Marshals only when a handle exists and the caller is on another thread. Otherwise it
        /// runs directly on the calling thread. BeginInvoke is asynchronous, so this returns before
        /// the update, and errors in the queued call are caught inside OnJetDataItemChanged.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                var jetItem = (Common.Setup.IJetDataItemBase)sender;
                var propertyName = e.PropertyName;

                if (IsHandleCreated && InvokeRequired)
                {
                    var cb = new OnJetDataItemChangedCallback(OnJetDataItemChanged);
                    BeginInvoke(cb, new object[] { jetItem, propertyName });
                }
                else
                {
                    OnJetDataItemChanged(jetItem, propertyName);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("JetSetupControl.OnPropertyChanged() failed: " + ex);
            }
        }
        /// <summary>
        /// Maps a property name to its hook and then repaints. Unknown names only cause a repaint.
        /// The disposed check matters because a call queued by BeginInvoke can run after the
        /// control has been disposed.
        /// </summary>
        protected virtual void OnJetDataItemChanged(Common.Setup.IJetDataItemBase jetItem, string propertyName)
        {
            try
            {
                if (IsDisposed)
                {
                    Trace.TraceInformation("No data item updated because '{0}' already disposed.", GetType().Name);
                    return;
                }

                if (propertyName.Equals("Value"))
                {
                    NotifyValueChanged(jetItem);
                }
                else if (propertyName.Equals("ConnectionState"))
                {
                    // A connection change also resends the value, so value displays can be
                    // restyled for the new state.
                    OnConnectionStateChanged(jetItem);
                    NotifyValueChanged(jetItem);
                }
                else if (propertyName.Equals("CanEdit"))
                {
                    OnCanEditChanged(jetItem);
                }
                else if (propertyName.Equals("IsAvailable"))
                {
                    OnIsAvailableChanged(jetItem);
                }
                else if (propertyName.Equals("Name"))
                {
                    OnNameChanged(jetItem);
                }
                else if (propertyName.Equals("TargetInfo"))
                {
                    OnTargetInfoChanged(jetItem);
                }
                else if (propertyName.Equals("Unit"))
                {
                    OnUnitChanged(jetItem);
                }
                else if (propertyName.Equals("MaxValue"))
                {
                    // The limit, details and default hooks fire only for int and double numeric
                    // items. Any other type is skipped without error.
                    if (jetItem is Common.Setup.IJetNumericDataItem<int>)
                        OnMaxValueChanged((Common.Setup.IJetNumericDataItem<int>)jetItem);
                    else if (jetItem is Common.Setup.IJetNumericDataItem<double>)
                        OnMaxValueChanged((Common.Setup.IJetNumericDataItem<double>)jetItem);
                }
                else if (propertyName.Equals("MinValue"))
                {
                    if (jetItem is Common.Setup.IJetNumericDataItem<int>)
                        OnMinValueChanged((Common.Setup.IJetNumericDataItem<int>)jetItem);
                    else if (jetItem is Common.Setup.IJetNumericDataItem<double>)
                        OnMinValueChanged((Common.Setup.IJetNumericDataItem<double>)jetItem);
                }
                else if (propertyName.Equals("ValueDetails"))
                {
                    if (jetItem is Common.Setup.IJetNumericDataItem<int>)
                        OnValueDetailsChanged((Common.Setup.IJetNumericDataItem<int>)jetItem);
                    else if (jetItem is Common.Setup.IJetNumericDataItem<double>)
                        OnValueDetailsChanged((Common.Setup.IJetNumericDataItem<double>)jetItem);
                }
                else if (propertyName.Equals("DefaultValue"))
                {
                    if (jetItem is Common.Setup.IJetNumericDataItem<int>)
                        OnDefaultValueChanged((Common.Setup.IJetNumericDataItem<int>)jetItem);
                    else if (jetItem is Common.Setup.IJetNumericDataItem<double>)
                        OnDefaultValueChanged((Common.Setup.IJetNumericDataItem<double>)jetItem);
                }
                else if (propertyName.Equals("EnumItem"))
                {
                    // The cast throws for an item that is not an enum item; the catch below traces
                    // that.
                    OnEnumItemChanged((Common.Setup.IJetEnumDataItem)jetItem);
                }
                else if (propertyName.Equals("ValidEnumOptions"))
                {
                    // After the option list changes, the value is raised again for int or bool
                    // items, so the shown selection is checked against the new options.
                    OnValidEnumOptionsChanged((Common.Setup.IJetEnumDataItem)jetItem);
                    if (jetItem is Common.Setup.IJetDataItem<int>)
                        OnValueChanged((Common.Setup.IJetDataItem<int>)jetItem);
                    else if (jetItem is Common.Setup.IJetDataItem<bool>)
                        OnValueChanged((Common.Setup.IJetDataItem<bool>)jetItem);
                }
                Refresh();
            }
            catch (Exception ex)
            {
                // Failures are traced with the item ID and property name and are not passed back
                // to the notifier.
                Trace.TraceError(string.Format(
                    "Data Item {0}: updating property {1} failed.\n{2}",
                    (jetItem == null ? "???" : jetItem.ItemInfo.ID), propertyName, ex));
            }
        }
        /// <summary>
        /// Tries int, double, bool and string in that order. Any other value type throws, and
        /// OnJetDataItemChanged's catch traces it.
        /// </summary>
        private void NotifyValueChanged(Common.Setup.IJetDataItemBase jetItem)
        {
            if (jetItem is Common.Setup.IJetDataItem<int>)
            {
                OnValueChanged((Common.Setup.IJetDataItem<int>)jetItem);
            }
            else if (jetItem is Common.Setup.IJetDataItem<double>)
            {
                OnValueChanged((Common.Setup.IJetDataItem<double>)jetItem);
            }
            else if (jetItem is Common.Setup.IJetDataItem<bool>)
            {
                OnValueChanged((Common.Setup.IJetDataItem<bool>)jetItem);
            }
            else if (jetItem is Common.Setup.IJetDataItem<string>)
            {
                OnValueChanged((Common.Setup.IJetDataItem<string>)jetItem);
            }
            else
            {
                throw new ApplicationException("Unexpected Value Type");
            }
        }
        /// <summary>
        /// Runs once per CreateDataItem call, before the item is subscribed.
        /// </summary>
        protected virtual void OnDataItemCreated(Common.Setup.IJetDataItemBase jetItem)
        {
        }
        protected virtual void OnNameChanged(Common.Setup.IJetDataItemBase jetItem)
        {
        }
        protected virtual void OnTargetInfoChanged(Common.Setup.IJetDataItemBase jetItem)
        {
        }
        protected virtual void OnUnitChanged(Common.Setup.IJetDataItemBase jetItem)
        {
        }
        protected virtual void OnConnectionStateChanged(Common.Setup.IJetDataItemBase jetItem)
        {
        }
        protected virtual void OnCanEditChanged(Common.Setup.IJetDataItemBase jetItem)
        {
        }
        /// <summary>
        /// By default, an unavailable item hides the control.
        /// </summary>
        protected virtual void OnIsAvailableChanged(Common.Setup.IJetDataItemBase jetItem)
        {
            Visible = jetItem.IsAvailable;
        }
        protected virtual void OnValueChanged<T>(Common.Setup.IJetDataItem<T> jetItem)
        {
        }
        protected virtual void OnMaxValueChanged<T>(Common.Setup.IJetNumericDataItem<T> jetItem)
        {
        }
        protected virtual void OnMinValueChanged<T>(Common.Setup.IJetNumericDataItem<T> jetItem)
        {
        }
        protected virtual void OnValueDetailsChanged<T>(Common.Setup.IJetNumericDataItem<T> jetItem)
        {
        }
        protected virtual void OnDefaultValueChanged<T>(Common.Setup.IJetNumericDataItem<T> jetItem)
        {
        }
        protected virtual void OnEnumItemChanged(Common.Setup.IJetEnumDataItem jetItem)
        {
        }
        protected virtual void OnValidEnumOptionsChanged(Common.Setup.IJetEnumDataItem jetItem)
        {
        }

        /// <summary>
        /// Applies edit and connection state to any control. Text boxes stay enabled unless
        /// disconnected; they become read-only and leave the tab order when not editable. Other
        /// controls are disabled when not editable or when disconnected.
        /// </summary>
        protected static void UpdateState(Control control, Common.Jet32.JetConnectionState connectionState, bool canEdit, bool valueOutOfRange)
        {
            if (control is TextBox)
            {
                var txtBox = (TextBox)control;
                txtBox.ReadOnly = !canEdit;
                txtBox.Enabled = connectionState != Common.Jet32.JetConnectionState.Disconnected;
                txtBox.TabStop = canEdit;
            }
            else
            {
                control.Enabled = (canEdit && connectionState != Common.Jet32.JetConnectionState.Disconnected);
            }

            // Red text marks a value out of range; otherwise the system text colour is used.
            control.ForeColor = valueOutOfRange ? Color.Red : SystemColors.ControlText;
            // Connected uses the online colours and disconnected always uses its own colour
            // whatever the edit state. Any other state uses the offline or read-only colour.
            if (connectionState == Common.Jet32.JetConnectionState.Connected)
            {
                control.BackColor = canEdit ? SetupColors.OnlineBackground : SetupColors.OnlineReadOnlyBackground;
            }
            else if (connectionState == Common.Jet32.JetConnectionState.Disconnected)
            {
                control.BackColor = SetupColors.DisconnectedBackground;
            }
            else
            {
                control.BackColor = canEdit ? SetupColors.OfflineBackground : SetupColors.ReadOnlyBackground;
            }
        }
    }
}
