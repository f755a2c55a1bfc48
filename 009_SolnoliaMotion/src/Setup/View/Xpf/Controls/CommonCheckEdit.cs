/*
 * A DevExpress check box that calls the bound data item's InvokeFunction only after a change made
 * while the box has keyboard focus, so values arriving through bindings do not trigger it.
 */
using DevExpress.Xpf.Editors;
using Solnolia.Motion.Setup.Model.DataItems;
using System.Windows;
using System.Windows.Controls;

namespace Solnolia.Motion.Setup.View.Xpf.Controls
{
    public class CommonCheckEdit : CheckEdit
    {
        private bool valueEditedByUser = false;

        public CommonCheckEdit()
            : base() 
        {
            EditValueChanging += delegate
            {
                valueEditedByUser = this.IsKeyboardFocusWithin;
            };

            EditValueChanged += delegate 
            {
                // A DataContext that is not an IMcxDataItem is skipped.
                if (valueEditedByUser)
                {
                    var _dataItem = (this.DataContext as IMcxDataItem);
                    _dataItem?.InvokeFunction();
                }
            };
        }
    }
}
