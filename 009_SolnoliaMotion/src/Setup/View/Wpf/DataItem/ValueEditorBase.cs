/*
 * Base for value editors. It keeps a UID derived from the bound data item, which ToString also
 * returns. It pushes a binding's pending value to its source and calls the item's function only
 * when the user made the change and an edit was pending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public class ValueEditorBase : UserControl
    {
        #region Methoden
        protected void updateUID(IJetDataItemBase dataItem)
        {
            UID = ViewUtilities.GetUID(dataItem);
        }
        #endregion Methoden


        #region Eigenschaften
        public string UID { get; protected set; }

        public IJetDataItemBase DataItemContext => DataContext as IJetDataItemBase;

        protected void UpdateBindingSource(BindingExpressionBase binding, Boolean valueChangedByUser)
        {
            // Read before UpdateSource, because a successful update clears the dirty flag.
            Boolean isDirty = binding.IsDirty;
            binding.UpdateSource();

            if (valueChangedByUser & isDirty)
            {
                OnValueChangedByUser();
            }
        }

        void OnValueChangedByUser()
        {
            (DataContext as IMcxDataItem)?.InvokeFunction();
        }

        public override string ToString()
        {
            return UID;
        }
        #endregion Eigenschaften
    }
}
