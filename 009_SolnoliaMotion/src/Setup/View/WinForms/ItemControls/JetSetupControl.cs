/*
 * Base user control that binds to data items from a setup data source and turns their
 * PropertyChanged events into calls of virtual hooks such as OnValueChanged or OnCanEditChanged,
 * which derived controls override. CreateDataItem looks up an item, subscribes once per item and
 * replays the item's current properties through the same path, so a control is filled in even if
 * no event ever arrives; the Disposed handler unsubscribes every item. Events from other threads
 * are marshalled to the UI thread when a handle exists. The class also shows tooltips for disabled
 * children, offers shared state coloring through UpdateState, and keeps optional per-type instance
 * counts for tracing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Controls.Colors;
using System.Collections.Generic;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /*
     * This class defines the base SetupControl which is used for all UI controls 
     * for setup. These controls will react to changes due to connection changes
     * or updates from live data sourcs.
     * 
     */
                                           
    [DebuggerDisplay("{GetType().Name} - Name='{this.Name}'")]
    public class JetSetupControl : UserControl
    {
        /*
         * This block is used to count the number of JetSetupControl instances. 
         */
        private static bool P_SWITCH = false;

        /// <summary>
        /// Writes one trace line per control type with a nonzero count, then the total and the
        /// listener count; counts of 2 and 1 for two types give a total of 3. Nothing is written
        /// while P_SWITCH is false.
        /// </summary>
        public static void DumpInfo(string title)
        {
            if (!P_SWITCH) return;
            
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(title);
            int total =0;
            foreach (Type t in  map.Keys)
            {
                int count = map[t];
                if (count != 0)
                {
                    sb.AppendLine("- " + t.Name + ": " + count.ToString());
                    total += count;
                }
            }
            sb.AppendLine("- Total Count: " + total.ToString());

            sb.AppendLine("- Prop Listener Count: " + _propListenerCount.ToString());
            Trace.WriteLine(sb.ToString());
        }

        /// <summary>
        /// Live instances per runtime type, raised in CreateHandle and lowered on Disposed; keys
        /// are never removed, so a type can remain listed with count 0.
        /// </summary>
        private static readonly Dictionary<Type, int> map = new Dictionary<Type, int>();
        /// <summary>
        /// Number of PropertyChanged subscriptions across all instances; unlike map it is updated
        /// even while P_SWITCH is false.
        /// </summary>
        private static int _propListenerCount = 0;

        private static void IncCount(JetSetupControl ctrl)
        {
            if (!P_SWITCH) return;

            // The lock serializes updates to the shared dictionary from concurrent callers.
            lock (typeof(JetSetupControl))
            {
                Type t = ctrl.GetType();
                if (!map.ContainsKey(t))
                {
                    map.Add(t, 0);
                }
                map[t] += 1;
            }
        }
        private static void DecCount(JetSetupControl ctrl)
        {
            if (!P_SWITCH) return;

            lock (typeof(JetSetupControl))
            {
                Type t = ctrl.GetType();
                // Decrementing a type that was never counted adds it first with 0, so its count
                // can go below zero.
                if (!map.ContainsKey(t))
                {
                    map.Add(t, 0);
                }
                map[t] -= 1;
            }
        }
 

        /// <summary>
        /// Stored once so each subscribe and unsubscribe uses the same delegate instance.
        /// </summary>
        private readonly PropertyChangedEventHandler _propertyChangedEventHandler;
        /// <summary>
        /// Items this control is subscribed to; the set prevents a second subscription to one item
        /// and lets the Disposed handler unsubscribe them all.
        /// </summary>
        private readonly HashSet<IJetDataItemBase> _itemList;
        private readonly ToolTip _tooltip;
        /// <summary>
        /// The disabled child whose tooltip the parent is currently showing, or null.
        /// </summary>
        private Control _currentToolTipControl;


        public JetSetupControl()
        {
            _itemList = new HashSet<IJetDataItemBase>();
            _propertyChangedEventHandler = OnPropertyChanged;
            _tooltip = new ToolTip();
            InitializeComponent();
            // CreateControl asks WinForms to create the handle now; OnPropertyChanged marshals to
            // the UI thread only once a handle exists.
            CreateControl();
            Disposed += OnDisposed;

            // Every size change gives derived controls a chance to lay out their children again
            // through HandleDpiScaling.
            SizeChanged += (sender, args) =>
            {
                HandleDpiScaling();
            };
            
        }

        // helper to avoid pixely scaling on older devices
        protected virtual Image ScaleImage(Image image, Size size)
        {
            if(image != null)
            {
                // make sure icons have a little margin to adjacent controls
                Size iconSize = new Size(Math.Max(size.Width - 4,1), Math.Max(size.Height - 4,1));
                image = ImageUtilities.ResizeImage(image, iconSize);
            }

            return image;
        }

        internal virtual void ScaleControl(double factorX, double factorY)
        {
            // The casts truncate: location (10, 15) with factors 1.5 becomes (15, 22).
            Location = new Point((int)(Location.X * factorX), (int)(Location.Y * factorY));
            Size = new Size((int)(Size.Width * factorX), (int)(Size.Height * factorY));
        }

        protected virtual void HandleDpiScaling()
        {
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            _tooltip.Dispose();

            // Unsubscribes from every bound item so the data sources stop calling into a disposed
            // control.
            foreach (IJetDataItemBase itemBase in _itemList)
            {
                itemBase.PropertyChanged -= _propertyChangedEventHandler;
                _propListenerCount -= 1;
            }
            _itemList.Clear();

            DecCount(this);
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();

            IncCount(this);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // A disabled child receives no mouse messages of its own, so its tooltip would never
            // appear; the parent checks the child under the pointer and shows the tooltip itself.
            Control child = GetChildAtPoint(e.Location);
            if(child != null)
            {
                // Only one tooltip is shown at a time; while one is set, moving onto another child
                // shows nothing new until the pointer passes over an area with no child.
                if(!child.Enabled && _currentToolTipControl == null)
                {
                    string tooltip = _tooltip.GetToolTip(child);
                    _tooltip.Show(tooltip, child, 
                        e.Location.X, child.Height + 4);    //show below mouse pointer location
                    _currentToolTipControl = child;
                }
            }
            else if(_currentToolTipControl != null)
            {
                _tooltip.Hide(_currentToolTipControl);
                _currentToolTipControl = null;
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

        protected void SetToolTip(Control control, string caption)
        {
            // A null or empty caption clears the tooltip.
            _tooltip.SetToolTip(control, string.IsNullOrEmpty(caption) ? string.Empty : caption);
        }

        /// <summary>
        /// Empty hook for derived controls to bind their data items from a setup context.
        /// </summary>
        public virtual void UpdateBindings (ISetupControlContext setupContext)
        {
        }

        protected void CreateDataItem<T>(ISetupControlContext context, string jetID, out T jetItem)
            where T: IJetDataItemBase
        {
            CreateDataItem(context.DataSource, jetID, out jetItem);
        }

        protected void CreateDataItem<T>(
                        ISetupDataSource dataSource, 
                        string jetID, out T jetItem)
            where T : IJetDataItemBase
            {
            // With a null data source the out item stays default and nothing is thrown.
            jetItem = default;

            if (dataSource != null)
            {
                // The cast throws InvalidCastException if the item found is not a T.
                jetItem = (T)dataSource.GetDataItem(jetID);

                if (jetItem != null)
                {
                    // make sure we don't have duplicate listeners of our event handler
                    if (_itemList.Contains(jetItem))
                    {
                        // Binding the same item a second time first drops the old subscription, so
                        // the handler runs once per change.
                        jetItem.PropertyChanged -= _propertyChangedEventHandler;
                        _itemList.Remove(jetItem);
                        _propListenerCount -= 1;
                    }

                    _itemList.Add(jetItem);
                    // OnDataItemCreated runs before the subscription, so events raised during the
                    // hook are not delivered.
                    OnDataItemCreated(jetItem);
                    jetItem.PropertyChanged += _propertyChangedEventHandler;
                    _propListenerCount += 1;

                    // The replay comes after subscribing, so no change made between the two is
                    // lost.
                    InitialUpdate(jetItem);
                    return;
                }
                
                // Reached only when the data source returns null for jetID.
                throw new ApplicationException("Failed to create jetID: " + jetID);
            }
        }

        private void InitialUpdate(IJetDataItemBase jetItem)
        {
            // call this just to get the initial update in case there are no events updating the controls' state
            string[] Attrs = new[] { "Name", 
                                     "Unit",
                                     "CanEdit", 
                                     "IsAvailable", 
                                     "ConnectionState", 
                                     "TargetInfo", 
                                     "MaxValue", 
                                     "MinValue", 
                                     "ValueDetails", 
                                     "DefaultValue",
                                     "EnumItem",
                                     "ValidEnumOptions",
                                     "Value"};

            foreach (string s in Attrs)
            {
                // Only names that the item's runtime type exposes as public properties are
                // replayed, in the order listed, so Value comes last after the range, enum and
                // state hooks have run.
                if (jetItem.GetType().GetProperty(s) != null)
                {
                    PropertyChangedEventArgs pcArgs = new PropertyChangedEventArgs(s);
                    // Calls the event handler directly, so the replay is marshalled the same way
                    // as a real event.
                    OnPropertyChanged(jetItem, pcArgs);
                }
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                var jetItem = (IJetDataItemBase) sender;
                var propertyName = e.PropertyName;

                // PropertyChanged event might be invoked from any thread
                if (IsHandleCreated && InvokeRequired)
                {

                    // BeginInvoke queues the dispatch on the UI thread and returns without
                    // waiting; without a handle the dispatch runs on the calling thread.
                    BeginInvoke(new OnJetDataItemChangedCallback(OnJetDataItemChanged), jetItem, propertyName);
                }
                else
                {
                    OnJetDataItemChanged(jetItem, propertyName);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced, not rethrown, so a failing control does not break the
                // data item raising the event.
                Trace.TraceError("JetSetupControl.OnPropertyChanged() failed: "+ex);
            }
        }

        private delegate void OnJetDataItemChangedCallback(IJetDataItemBase jetItem, string propertyName);

        protected virtual void OnJetDataItemChanged(IJetDataItemBase jetItem, string propertyName)
        {
            /// NOTE:
            /// Live data items need to fire this event, too!
            /// If not the UI control cannot update the state and connected/disconnected 
            /// cannot work correctly!

            try
            {
                // A queued BeginInvoke can run after the control is disposed, and such updates are
                // dropped.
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
                    // A connection change also runs the value hook, so controls redraw their value
                    // for the new connection state.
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
                    // The max, min, value details and default value hooks fire only for int and
                    // double numeric items; other item types are ignored for these properties.
                    if (jetItem is IJetNumericDataItem<int>)
                    {
                        OnMaxValueChanged((IJetNumericDataItem<int>)jetItem);
                    }
                    else if (jetItem is IJetNumericDataItem<double>)
                    {
                        OnMaxValueChanged((IJetNumericDataItem<double>)jetItem);
                    }
                }
                else if (propertyName.Equals("MinValue"))
                {
                    if (jetItem is IJetNumericDataItem<int>)
                    {
                        OnMinValueChanged((IJetNumericDataItem<int>)jetItem);
                    }
                    else if (jetItem is IJetNumericDataItem<double>)
                    {
                        OnMinValueChanged((IJetNumericDataItem<double>)jetItem);
                    }
                }
                else if (propertyName.Equals("ValueDetails"))
                {
                    if (jetItem is IJetNumericDataItem<int>)
                    {
                        OnValueDetailsChanged((IJetNumericDataItem<int>)jetItem);
                    }
                    else if (jetItem is IJetNumericDataItem<double>)
                    {
                        OnValueDetailsChanged((IJetNumericDataItem<double>)jetItem);
                    }
                }
                else if (propertyName.Equals("DefaultValue"))
                {
                    if (jetItem is IJetNumericDataItem<int>)
                    {
                        OnDefaultValueChanged((IJetNumericDataItem<int>)jetItem);
                    }
                    else if (jetItem is IJetNumericDataItem<double>)
                    {
                        OnDefaultValueChanged((IJetNumericDataItem<double>)jetItem);
                    }
                }
                else if (propertyName.Equals("EnumItem"))
                {
                    // The cast fails with InvalidCastException for a non-enum item, and the catch
                    // below traces it.
                    OnEnumItemChanged((IJetEnumDataItem)jetItem);
                }
                else if (propertyName.Equals("ValidEnumOptions"))
                {
                    OnValidEnumOptionsChanged((IJetEnumDataItem)jetItem);
                    // After new options arrive, the value hook runs again for int or bool items so
                    // the shown selection matches the options.
                    if (jetItem is IJetDataItem<int>)
                    {
                        OnValueChanged((IJetDataItem<int>)jetItem);
                    }
                    else if (jetItem is IJetDataItem<bool>)
                    {
                        OnValueChanged((IJetDataItem<bool>)jetItem);
                    }
                }

                // Repaints after every property name, including names that no branch handles.
                Refresh();
            }
            catch (Exception ex)
            {
                Trace.TraceError(string.Format("Data Item {0}: updating property {1} failed.\n{2}", jetItem == null ? "???" : jetItem.ItemInfo.ID, propertyName, ex));
            }

        }

        /// <summary>
        /// Picks the closed generic hook matching the item's value type (int, double, bool or
        /// string); any other type throws, which the caller's catch traces.
        /// </summary>
        private void NotifyValueChanged(IJetDataItemBase jetItem)
        {
            if (jetItem is IJetDataItem<int>)
            {
                OnValueChanged((IJetDataItem<int>)jetItem);
            }
            else if(jetItem is IJetDataItem<double>)
            {
                OnValueChanged((IJetDataItem<double>)jetItem);
            }
            else if(jetItem is IJetDataItem<bool>)
            {
                OnValueChanged((IJetDataItem<bool>)jetItem);
            }
            else if(jetItem is IJetDataItem<string>)
            {
                OnValueChanged((IJetDataItem<string>)jetItem);
            }
            else
            {
                throw new ApplicationException("Unexpected Value Type");
            }
        }

        // call back methods

        protected virtual void OnDataItemCreated(IJetDataItemBase jetItem)
        { }

        protected virtual void OnNameChanged(IJetDataItemBase jetItem)
        { }

        protected virtual void OnTargetInfoChanged(IJetDataItemBase jetItem)
        { } 

        protected virtual void OnUnitChanged(IJetDataItemBase jetItem)
        { }

        protected virtual void OnConnectionStateChanged(IJetDataItemBase jetItem)
        { }

        protected virtual void OnCanEditChanged(IJetDataItemBase jetItem)
        { }

        protected virtual void OnIsAvailableChanged(IJetDataItemBase jetItem)
        {
            // By default an unavailable item hides the whole control.
            Visible = jetItem.IsAvailable;
        }

        protected virtual void OnValueChanged<T>(IJetDataItem<T> jetItem)
        { }

        protected virtual void OnMaxValueChanged<T>(IJetNumericDataItem<T> jetItem)
        { }

        protected virtual void OnMinValueChanged<T>(IJetNumericDataItem<T> jetItem)
        { }

        protected virtual void OnValueDetailsChanged<T>(IJetNumericDataItem<T> jetItem)
        { }

        protected virtual void OnDefaultValueChanged<T>(IJetNumericDataItem<T> jetItem)
        { }

        protected virtual void OnEnumItemChanged(IJetEnumDataItem jetItem)
        { }

        protected virtual void OnValidEnumOptionsChanged(IJetEnumDataItem jetItem)
        { }

        /// <summary>
        /// Textboxes stay enabled while read-only unless the connection is Off, so their text stays
        /// selectable; other controls are disabled when not editable or Off. Example: connection On
        /// with canEdit false gives a read-only textbox on OnlineReadOnlyBackground. Any state
        /// other than On or Off uses the offline colors.
        /// </summary>
        protected static void UpdateState(Control control, 
                                          JetConnectionState connectionState,
                                          bool canEdit,
                                          bool valueOutOfRange)
        {
            if (control is TextBox)
            {
                var tb = (TextBox)control;
                tb.ReadOnly = !canEdit;
                tb.Enabled = connectionState != JetConnectionState.Off;
                tb.TabStop = canEdit;
            }
            else
            {
                control.Enabled = canEdit && (connectionState != JetConnectionState.Off);
            }

            // Out-of-range values are shown in red whatever the connection state.
            control.ForeColor = valueOutOfRange ? Color.Red : SystemColors.ControlText;

            if (connectionState == JetConnectionState.On)
            {
                control.BackColor = canEdit
                    ? JetColors.OnlineBackground
                    : JetColors.OnlineReadOnlyBackground;
            }
            else if (connectionState == JetConnectionState.Off)
            {
                control.BackColor = JetColors.DisconnectedBackground;
            }
            else
            {
                control.BackColor = canEdit
                    ? JetColors.OfflineBackground
                    : JetColors.ReadOnlyBackground;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // JetSetupControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "JetSetupControl";

            MouseLeave += OnMouseLeave;
            MouseMove  += OnMouseMove;

            ResumeLayout(false);
        }

        #endregion
    }
}
