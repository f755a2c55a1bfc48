using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
    /// <summary>
    /// Extends the <c>JetDoubleBox</c> so that the parameter (UIntBox) can be edited in JetSize and the selected format (JetSize) can still apply.
    /// To allow this we not only change the used format string at runtime but also save it to the setup data.
    /// If there was no extra param containing the dynamic format (no matching param for the format String could be found) we just use the given format String.
    /// </summary>
    public partial class ZenriLixDoubleBox : JetDoubleBox
    {
        #region Fields

        private IJetDataItem<string> _formatItem;

        #endregion

        #region Constructor

        public ZenriLixDoubleBox()
        {
            InitializeComponent();

            // remove value changed event of _formatItem to allow unloading dialog
            this.Disposed += (sender, e) =>
            {
                if(_formatItem != null)
                    _formatItem.ValueChanged -= OnFormatValueChanged;
            };
        }

        #endregion

        #region Overridden Properties

        /// <summary>
        /// Only the setter is overridden; reading uses the base getter.
        /// </summary>
        protected override string FormatString
        {
            set
            {
                // Null and unchanged values are ignored. This ends the round trip when the format
                // item's own change sets this property and writes the same value back.
                if(value != null && !value.Equals(base.FormatString))
                {
                    base.FormatString = value;

                    // persists custom format
                    if(_formatItem != null)
                        _formatItem.Value = value;
                }
            }
        }

        #endregion

        #region Overridden Methods

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            base.UpdateBindings(setupContext);

            ISetupDataSource dataSource = setupContext.DataSource;

            IValueInfo valueInfo = dataSource.GetDataItem(JetID).ItemInfo.ValueInfo;
            if(valueInfo != null) // if no ValueInformation is available, the format String property will not be overridden
            {
                if(_formatItem != null)
                    _formatItem.ValueChanged -= OnFormatValueChanged;   // remove event handler before changing to new data item

                string formatItemID = ConfigDataItemInfo.GetFormatItemID(valueInfo.Format);
                if(!string.IsNullOrEmpty(formatItemID))
                {
                    // The format item must be string typed, or this cast throws
                    // InvalidCastException.
                    _formatItem = (IJetDataItem<string>)dataSource.GetDataItem(formatItemID);
                    _formatItem.ValueChanged += OnFormatValueChanged;
                    // This is set after subscribing and storing _formatItem, so the stored format
                    // is applied and written back consistently.
                    FormatString = _formatItem.Value;
                }
            }
        }

        #endregion

        #region Private Methods

        private void OnFormatValueChanged(object sender, ValueChangedEventArgs e)
        {
            if(sender == _formatItem)
            {
                // Value changes may come from another thread and are marshalled to the UI thread
                // once a handle exists. Before that the value is set directly.
                if(IsHandleCreated && InvokeRequired)
                    BeginInvoke(new MethodInvoker(() => FormatString = _formatItem.Value));
                else
                    FormatString = _formatItem.Value;
            }
        }

        #endregion
    }
}
