/*
 * Base for setup controls that show and edit one data item named by JetID. UpdateBindings stores
 * the setup context and obtains the item through CreateDataItem. Derived controls then read and
 * write it with the generic ReadValue and WriteValue and style a child control with UpdateState
 * from connection, edit and range state. With no item bound, reads give default values, writes are
 * dropped, IsReadOnly is true and ConnectionState is Disconnected. With no context bound,
 * ValidateUserInput accepts any value and NotifyValueChangedByUser does nothing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls {

    public class JetDataItemControl : JetSetupControl {
        // --------------------------------------------------------------------
        // Fields.
        // --------------------------------------------------------------------
        // jet data item
        private string _jetId;
        /// <summary>
        /// Exposed in the designer's Data category; when set, it turns CanEdit off whatever the
        /// item itself allows.
        /// </summary>
        private bool _isWriteProtected;
        // context
        private ISetupControlContext _context;
        private IJetDataItemBase _jetItem;
        private IContainer components;

        public JetDataItemControl() {
            InitializeComponent();
        }
       
        // --------------------------------------------------------------------
        // Properties
        // --------------------------------------------------------------------
        [Browsable(true)]
        [Category("Data")]
        public virtual string JetID {
            get {
                return _jetId;
            }
            set {
                _jetId = value;
            }
        }

        [Browsable(true)]
        [Category("Data")]
        [DefaultValue(false)]
        public virtual bool IsWriteProtected {
            get {
                return _isWriteProtected;
            }
            set {
                _isWriteProtected = value;
            }
        }

        protected bool IsReadOnly {
            get {
                // With no bound item, the control counts as read-only.
                return _jetItem == null || _jetItem.ItemInfo.IsReadOnly;
            }
        }

        protected bool CanEdit {
            get {
                // With no item, CanEdit is still true unless IsWriteProtected is set, even though
                // IsReadOnly reports true in that case.
                return (_isWriteProtected == false && (_jetItem == null || _jetItem.CanEdit));
            }
        }

        protected JetConnectionState ConnectionState {
            get {
                if (_jetItem != null) {
                    return _jetItem.ConnectionState;
                }
                return JetConnectionState.Disconnected;
            }
        }

        protected string ItemName {
            get {
                if (_jetItem != null) {
                    return _jetItem.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// Checks the current value of int, double and string items only; any other item type, or
        /// no item, counts as in range.
        /// </summary>
        protected bool ValueOutOfRange {
            get {
                if (_jetItem is IJetNumericDataItem<int>) {
                    var jitem = (IJetNumericDataItem<int>)_jetItem;
                    return (!jitem.IsValidValue(jitem.Value));
                }
                if (_jetItem is IJetNumericDataItem<double>) {
                    var jitem = (IJetNumericDataItem<double>)_jetItem;
                    return (!jitem.IsValidValue(jitem.Value));
                }
                if (_jetItem is IJetDataItem<string>) {
                    var jitem = (IJetDataItem<string>)_jetItem;
                    return (!jitem.IsValidValue(jitem.Value));
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike ValueOutOfRange, this reports out of range for any item that is neither numeric
        /// of type T nor bool, and also when no item is bound. For a bool item, a value that
        /// Convert.ChangeType can turn into bool, such as 1 or 0, is checked; one it cannot convert
        /// throws.
        /// </summary>
        protected virtual bool IsValueOutOfRange<T>(T value) {
            if (_jetItem is IJetNumericDataItem<T>) {
                // for all numeric data items:
                return (!((IJetNumericDataItem<T>)_jetItem).IsValidValue(value));
            }
            else if (_jetItem is IJetDataItem<bool>) {
                // bool is not a numeric data item, but is accepted here too
                var boolValue = (bool)Convert.ChangeType(value, typeof(bool));
                return (!((IJetDataItem<bool>)_jetItem).IsValidValue(boolValue));
            }
            return true;
        }

        protected bool ValidateUserInput<T>(T value) {
            // if no context is available: OK
            return _context == null || _context.ValidateUserInput(this, _jetId, value);
        }

        protected void NotifyValueChangedByUser() {
            if (_context != null) {
                try {
                    // Failures in the context's handling are traced and not passed on to the
                    // caller.
                    _context.NotifyValueChangedByUser(this, _jetId);
                }
                catch (Exception e) {
                    Trace.WriteLine(e);
                }
            }
        }
            
        public override void UpdateBindings(ISetupControlContext setupContext) {
            this._context = setupContext;
            // The out argument lets CreateDataItem assign _jetItem directly, so each rebind
            // replaces the previous item.
            CreateDataItem(setupContext, JetID, out _jetItem);
        }

        protected virtual T ReadValue<T>() {
            // Returns default(T), for example 0.0 for double, when no item is bound or the item's
            // value type is not T.
            if (_jetItem is IJetDataItem<T>) {
                return ((IJetDataItem<T>)_jetItem).Value;
            }
            return default(T);
        }

        /// <summary>
        /// Writes are skipped when there is no item, the item holds strings, or its info marks it
        /// read-only; errors while setting are traced, not thrown.
        /// </summary>
        protected virtual void WriteValue<T>(T value) {
            if (_jetItem == null) {
                // no jetItem object available
                return;
            }
            if (_jetItem is IJetDataItem<string>) {
                //  strings are not handled so far
                return;
            }
            if (_jetItem.ItemInfo.IsReadOnly) {
                // do not write readonly items
                return;
            }
            // Example: WriteValue(1) on a bool item stores true, while WriteValue<int> on an item
            // that is not an IJetDataItem<int> throws InvalidCastException, which is only traced.
            try {
                if (_jetItem is IJetDataItem<bool>) {
                    // special treatment for bool. Eg: value 1 from remoting server should also be converted to true
                    var boolValue = (bool)Convert.ChangeType(value, typeof(bool));
                    ((IJetDataItem<bool>)_jetItem).Value = boolValue;
                }
                else {
                    ((IJetDataItem<T>)_jetItem).Value = value; // no data type check here
                }
            }
            catch (Exception e) {
                Trace.TraceInformation(e.ToString());
            }
        }

        protected virtual void UpdateState(Control control) {
            // Passes the derived connection, edit and range state to the shared static styling
            // routine for the given child control.
            JetSetupControl.UpdateState(control, ConnectionState, CanEdit, ValueOutOfRange);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
