using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Solnolia.Common.Setup;

namespace Solnolia.Controls.Setup
{
    /// <summary>
    /// Base of the item controls bound to one data item by JetID (the setup-page counterpart of
    /// 009's ItemControls.JetDataItemControl, over the Solnolia.Common.Setup data items). With no
    /// item bound it reads as read-only and disconnected and reads default values.
    /// </summary>
    public class JetDataItemControl : JetSetupControl
    {
        private ISetupControlContext _context;
        private IJetDataItemBase _jetItem;

        [Browsable(true)]
        [Category("Data")]
        public virtual string JetID { get; set; }

        [Browsable(true)]
        [Category("Data")]
        [DefaultValue(false)]
        public virtual bool IsWriteProtected { get; set; }

        protected bool IsReadOnly => _jetItem == null || _jetItem.ItemInfo.IsReadOnly;

        protected bool CanEdit => !IsWriteProtected && (_jetItem == null || _jetItem.CanEdit);

        protected Common.Jet32.JetConnectionState ConnectionState => _jetItem?.ConnectionState ?? Common.Jet32.JetConnectionState.Disconnected;

        protected string ItemName => _jetItem?.Name;

        protected bool ValueOutOfRange
        {
            get
            {
                if (_jetItem is IJetNumericDataItem<int> intItem)
                    return !intItem.IsValidValue(intItem.Value);
                if (_jetItem is IJetNumericDataItem<double> doubleItem)
                    return !doubleItem.IsValidValue(doubleItem.Value);
                if (_jetItem is IJetDataItem<string> stringItem)
                    return !stringItem.IsValidValue(stringItem.Value);
                return false;
            }
        }

        protected bool ValidateUserInput<T>(T value)
        {
            return _context == null || _context.ValidateUserInput(this, JetID, value);
        }

        /// <summary>Listener failures are only traced, so they do not break the user's edit.</summary>
        protected void NotifyValueChangedByUser()
        {
            try
            {
                _context?.NotifyValueChangedByUser(this, JetID);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            _context = setupContext;
            CreateDataItem(setupContext, JetID, out _jetItem);
        }

        protected virtual T ReadValue<T>()
        {
            return _jetItem is IJetDataItem<T> item ? item.Value : default(T);
        }

        /// <summary>No item, string items and read-only items are not written; conversion errors are traced.</summary>
        protected virtual void WriteValue<T>(T value)
        {
            if (_jetItem == null || _jetItem is IJetDataItem<string> || _jetItem.ItemInfo.IsReadOnly)
                return;
            try
            {
                if (_jetItem is IJetDataItem<bool> boolItem)
                    boolItem.Value = (bool)Convert.ChangeType(value, typeof(bool));
                else
                    ((IJetDataItem<T>)_jetItem).Value = value;
            }
            catch (Exception e)
            {
                Trace.TraceInformation(e.ToString());
            }
        }

        protected virtual void UpdateState(Control control)
        {
            UpdateState(control, ConnectionState, CanEdit, ValueOutOfRange);
        }
    }
}
