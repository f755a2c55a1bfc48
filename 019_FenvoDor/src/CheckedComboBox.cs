using System;
using System.Linq;
using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Combo box whose drop-down is a check list (bit-coded register values in the controller setup grid).
    /// Items, check states and ItemCheck are those of the list; the box shows GetCheckedItemsStringValue().
    /// </summary>
    public class CheckedComboBox : CustomComboBox
    {
        private readonly CheckedListBox _list;

        public event ItemCheckEventHandler ItemCheck;

        public CheckedComboBox()
        {
            _list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
            _list.ItemCheck += (s, e) => ItemCheck?.Invoke(this, e);
            DropDownControl = _list;
            DropDownSizeMode = SizeMode.UseDropDownSize;
            ValueSeparator = ", ";
            _list.Leave += (s, e) => HideDropDown();
        }

        public string ValueSeparator { get; set; }

        public new string DisplayMember
        {
            get { return _list.DisplayMember; }
            set { _list.DisplayMember = value; base.DisplayMember = value; }
        }

        public new CheckedListBox.ObjectCollection Items => _list.Items;

        public CheckedListBox.CheckedItemCollection CheckedItems => _list.CheckedItems;

        public bool GetItemChecked(int index) => _list.GetItemChecked(index);

        public void SetItemChecked(int index, bool value) => _list.SetItemChecked(index, value);

        /// <summary>The text of the checked items, joined with ValueSeparator.</summary>
        public virtual string GetCheckedItemsStringValue()
        {
            return string.Join(ValueSeparator, _list.CheckedItems.Cast<object>().Select(i => _list.GetItemText(i)));
        }

        protected override void OnDropDown(EventArgs e)
        {
            DropSize = new System.Drawing.Size(Math.Max(DropDownWidth, Width), Math.Max(1, Math.Min(Items.Count, MaxDropDownItems)) * _list.ItemHeight + 4);
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            Text = GetCheckedItemsStringValue();
            base.OnDropDownClosed(e);
        }
    }
}
