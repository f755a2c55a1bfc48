// The choice box of an enumerated int data item, which stood nowhere in the tree; written from its caller
// JetMotorChooser (JetID, Value, UpdateBindings): it lists the item's valid options and writes the chosen value.
using System;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /// <summary>Drop-down list of the options of an enumerated int data item.</summary>
    public class JetComboBox : JetDataItemControl
    {
        private readonly ComboBox _comboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private IJetEnumDataItem _enumItem;
        private bool _updating;

        public JetComboBox()
        {
            Controls.Add(_comboBox);
            _comboBox.SelectionChangeCommitted += OnSelectionChangeCommitted;
        }

        /// <summary>The value shown (the value of the selected option).</summary>
        public int Value
        {
            get { return (_comboBox.SelectedItem as IJetEnumOption)?.Value ?? 0; }
            set { SelectValue(value); }
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            base.UpdateBindings(setupContext);
            _enumItem = setupContext?.DataSource?.GetDataItem(JetID) as IJetEnumDataItem;
            FillOptions();
            SelectValue(ReadValue<int>());
        }

        private void FillOptions()
        {
            _updating = true;
            _comboBox.Items.Clear();
            _comboBox.DisplayMember = "Name";
            if (_enumItem != null)
                _comboBox.Items.AddRange(_enumItem.ValidEnumOptions.Cast<object>().ToArray());
            _updating = false;
        }

        private void SelectValue(int value)
        {
            _updating = true;
            _comboBox.SelectedItem = _comboBox.Items.OfType<IJetEnumOption>().FirstOrDefault(o => o.Value == value);
            _updating = false;
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            SelectValue(ReadValue<int>());
            UpdateState(_comboBox);
        }

        private void OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_updating || !(_comboBox.SelectedItem is IJetEnumOption option))
                return;
            if (!CanEdit || !ValidateUserInput(option.Value))
            {
                SelectValue(ReadValue<int>());
                return;
            }
            WriteValue(option.Value);
            NotifyValueChangedByUser();
        }
    }
}
