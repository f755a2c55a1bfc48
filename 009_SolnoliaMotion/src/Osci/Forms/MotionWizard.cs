/*
 * Lets the user pick a motion register from three linked drop-downs (module, register group,
 * register) and turns the choice into an OsciVariable. SetHardwareConfiguration fills the module
 * list. Each selection change refills the next list down and tries to keep the earlier group and
 * register by name, falling back to the first entry. UpdateRegNoAndUnit refreshes the register
 * number and unit labels after every change. SetOsciData restores a saved choice by module name
 * and by group and register ID. ShowDialog hosts the control in a temporary modal form whose
 * result is set by the OK and Cancel buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using HelpProvider = Solnolia.Controls.HelpProvider;

namespace Solnolia.Motion.Osci.Forms
{
    /// <summary>
    /// Control for selecting motion registers.
    /// </summary>
    public partial class MotionWizard : UserControl
    {
        // Help page ids
        private const int HELP_ID = 120039;

        /// <summary>
        /// One tooltip serves both the register number label and the unit label; UpdateRegNoAndUnit
        /// sets or clears it.
        /// </summary>
        private readonly JSToolTip tooltip;

        /// <summary>
        /// Mirrors the entries of comboBoxModule, so IsValidMotionObject and the NO_MODULE checks
        /// can test membership without casting combo items.
        /// </summary>
        private readonly ObservableCollection<OsciMotionData.MotionModule> moduleList = new ObservableCollection<OsciMotionData.MotionModule>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public MotionWizard() {
            InitializeComponent();
            tooltip = new JSToolTip();

            // Each combo holds the data objects themselves and shows their Name property;
            // GetOsciData and the handlers cast SelectedItem back to those types.
            comboBoxModule.DisplayMember = "Name";
            comboBoxModule.SelectedIndexChanged += OnModuleChanged;

            comboBoxValueGroup.DisplayMember = "Name";
            comboBoxValueGroup.SelectedIndexChanged += OnValueGroupChanged;

            comboBoxValue.DisplayMember = "Name";
            comboBoxValue.SelectedIndexChanged += OnValueItemChanged;

            btnOK.Text = MotionResources.Strings.GetString(80000);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = MotionResources.Strings.GetString(80001);
            btnCancel.Click += btnCancel_Click;
            lblModul.Text = MotionResources.Strings.GetString(10010);
            lblValueGroup.Text = MotionResources.Strings.GetString(81009);
            lblValue.Text = MotionResources.Strings.GetString(81012);
            lblUnit.Text = MotionResources.Strings.GetString(81011);
            lblRegisterNo.Text = MotionResources.Strings.GetString(998);
        }

        /// <summary>
        /// Help provider.
        /// </summary>
        public HelpProvider HelpProvider
        {
            get;
            set;
        }

        /// <summary>
        /// Updates the modules with the modules found in the given hardware configuration.
        /// </summary>
        public void SetHardwareConfiguration(IHardwareConfiguration hwConfig) {
            var modules = OsciMotionData.GetModules(hwConfig);

            // moduleList and the combo items are cleared and refilled together so they stay in
            // step.
            moduleList.Clear();
            comboBoxModule.Items.Clear();
            foreach (var module in modules) {
                moduleList.Add(module);
                comboBoxModule.Items.Add(module);
            }
            // Selecting index 0 raises OnModuleChanged, which fills the group and register lists;
            // with no modules the selection stays empty at -1.
            comboBoxModule.SelectedIndex = comboBoxModule.Items.Count == 0 ? -1 : 0;
        }

        /// <summary>
        /// Gets the Osci Data for the current selection.
        /// </summary>
        public OsciVariable GetOsciData() {
            OsciVariable osciVariable = null;
            OsciMotionData.MotionModule module = (OsciMotionData.MotionModule)comboBoxModule.SelectedItem;
            OsciMotionData.MotionRegisterGroup registerGroup = (OsciMotionData.MotionRegisterGroup)comboBoxValueGroup.SelectedItem;
            OsciMotionData.MotionRegister register = (OsciMotionData.MotionRegister)comboBoxValue.SelectedItem;
            // If any drop-down is empty, the result is a default OsciVariable whose names and IDs
            // are all empty strings.
            if (module == null || registerGroup == null || register == null) {
                osciVariable = new OsciVariable();
            } else {
                uint registerNo = register.RegisterNo;
                // Builds the dotted display name, e.g. module X, group Y and register Z give
                // "X.Y.Z".
                string name = string.Format("{0}.{1}.{2}", module.Name, registerGroup.Name, register.Name);
                // uint.MaxValue marks a register without a number and becomes an empty string;
                // UpdateRegNoAndUnit applies the same rule to the label.
                string registerNoString = registerNo == uint.MaxValue ? string.Empty : registerNo.ToString();
                string registerType = register.ItemInfo.Type.ToUpper();
                string enumTooltip = register.EnumTooltipInfo;
                if (!string.IsNullOrEmpty(enumTooltip)) {
                    // Flattens multi-line enum text into one line, e.g. lines A and B separated by
                    // CR LF become "A, B".
                    enumTooltip = enumTooltip.Trim().Replace("\r", string.Empty).Replace("\n", ", ");
                }
                osciVariable = new OsciVariable(module.Name, module.Type,
                    registerGroup.ID, register.ID, name, registerNoString, registerType, enumTooltip, register.AccessParameter);
            }
            return osciVariable;
        }

        /// <summary>
        /// Method for restoring the data from the given OsciVariable.
        /// </summary>
        public void SetOsciData(OsciVariable osciVariable) {
            // A null argument is treated like a variable with empty names, which leads to the
            // NO_MODULE placeholder below.
            var objName = osciVariable == null ? string.Empty : osciVariable.ObjName;
            var groupID = osciVariable == null ? string.Empty : osciVariable.GroupID;
            var itemID = osciVariable == null ? string.Empty : osciVariable.ItemID;
            if (IsValidMotionObject(objName)) {
                // Setting the module raises OnModuleChanged when the selection actually changes,
                // which refills the group list before the group is looked up.
                comboBoxModule.SelectedItem = FindItem<OsciMotionData.MotionModule>(
                    comboBoxModule.Items, m => m.Name.Equals(objName));
            } else {
                // The placeholder is added at index 0 only if it is not already there, so repeated
                // calls add no duplicates.
                if (!moduleList.Contains(OsciMotionData.MotionModule.NO_MODULE)) {
                    moduleList.Insert(0, OsciMotionData.MotionModule.NO_MODULE);
                }
                if (!comboBoxModule.Items.Contains(OsciMotionData.MotionModule.NO_MODULE)) {
                    comboBoxModule.Items.Insert(0, OsciMotionData.MotionModule.NO_MODULE);
                }
                comboBoxModule.SelectedItem = OsciMotionData.MotionModule.NO_MODULE;
            }
            // Groups and registers are matched by ID here, not by name as in the change handlers;
            // FindItem falls back to the first entry when no ID matches.
            comboBoxValueGroup.SelectedItem = FindItem<OsciMotionData.MotionRegisterGroup>(
                comboBoxValueGroup.Items, g => g.ID.Equals(groupID));
            comboBoxValue.SelectedItem = FindItem<OsciMotionData.MotionRegister>(
                comboBoxValue.Items, g => g.ID.Equals(itemID));

            // Called explicitly because setting a selection that is already current raises no
            // change event.
            UpdateRegNoAndUnit();
        }

        /// <summary>
        /// True only for a non-empty name equal to the Name of an entry in moduleList; the empty
        /// name from a null or default variable is always invalid.
        /// </summary>
        private bool IsValidMotionObject(string objectName) {
            var containsObject = !string.IsNullOrEmpty(objectName) && moduleList.Any(m => m.Name.Equals(objectName));
            return containsObject;
        }

        /// <summary>
        /// Returns the first item matching the predicate, otherwise the collection's first item,
        /// and default(T) only when the collection is empty; e.g. items [A, B] with no match give
        /// A. Every item is cast to T, so the collection must hold only T instances.
        /// </summary>
        private static T FindItem<T>(ComboBox.ObjectCollection collection, Predicate<T> predicate) {
            foreach (var item in collection) {
                var targetItem = (T)item;
                if (predicate(targetItem)) {
                    return targetItem;
                }
            }
            return collection.Count > 0 ? (T)collection[0] : default(T);
        }

        private void OnModuleChanged(object sender, EventArgs e) {
            var currentModule = (OsciMotionData.MotionModule)comboBoxModule.SelectedItem;
            // Once a real module is chosen, the placeholder is dropped from moduleList.
            if (currentModule != null && !currentModule.Equals(OsciMotionData.MotionModule.NO_MODULE)) {
                if (moduleList.Contains(OsciMotionData.MotionModule.NO_MODULE)) {
                    moduleList.Remove(OsciMotionData.MotionModule.NO_MODULE);
                }
            }
            // save current selections
            var oldRegGroup = (OsciMotionData.MotionRegisterGroup)comboBoxValueGroup.SelectedItem;
            // Both are read before the group list is cleared, so the same group and register names
            // can be selected again under the new module if it offers them.
            var oldRegister = (OsciMotionData.MotionRegister)comboBoxValue.SelectedItem;
            // Update register groups
            comboBoxValueGroup.Items.Clear();
            if (currentModule != null && currentModule.Groups != null) {
                foreach (OsciMotionData.MotionRegisterGroup group in currentModule.Groups) {
                    comboBoxValueGroup.Items.Add(group);
                }
            }
            // Selecting a group here raises OnValueGroupChanged when the index changes, which
            // fills the register list before RestoreRegister picks the old register by name.
            RestoreRegisterGroup(oldRegGroup == null ? null : oldRegGroup.Name);
            RestoreRegister(oldRegister == null ? null : oldRegister.Name);

            // OK is enabled only for a real module, so the placeholder choice cannot be confirmed.
            btnOK.Enabled = currentModule != null && !currentModule.Equals(OsciMotionData.MotionModule.NO_MODULE);
            UpdateRegNoAndUnit();
        }

        private void OnValueGroupChanged(object sender, EventArgs e) {
            // save current selections
            var oldRegister = (OsciMotionData.MotionRegister)comboBoxValue.SelectedItem;
            // Update values
            var currentRegGroup = (OsciMotionData.MotionRegisterGroup)comboBoxValueGroup.SelectedItem;
            // Registers come only from the selected group; with no group the list stays empty and
            // RestoreRegister clears the selection.
            comboBoxValue.Items.Clear();
            if (currentRegGroup != null) {
                foreach (OsciMotionData.MotionRegister register in currentRegGroup.Registers) {
                    comboBoxValue.Items.Add(register);
                }
            }
            RestoreRegister(oldRegister == null ? null : oldRegister.Name);

            UpdateRegNoAndUnit();
        }

        private void OnValueItemChanged(object sender, EventArgs e) {
            UpdateRegNoAndUnit();
        }

        /// <summary>
        /// Because FindItem falls back to the first item, an unknown name also selects index 0;
        /// targetRegGroup is null only for an empty name or an empty list.
        /// </summary>
        private void RestoreRegisterGroup(string groupName) {
            OsciMotionData.MotionRegisterGroup targetRegGroup = null;
            if (!string.IsNullOrEmpty(groupName)) {
                targetRegGroup = FindItem<OsciMotionData.MotionRegisterGroup>(comboBoxValueGroup.Items, g => g.Name.Equals(groupName));
            }
            if (comboBoxValueGroup.Items.Count == 0) {
                comboBoxValueGroup.SelectedIndex = -1;
            } else if (targetRegGroup == null) {
                comboBoxValueGroup.SelectedIndex = 0;
            } else {
                comboBoxValueGroup.SelectedItem = targetRegGroup;
            }
        }

        /// <summary>
        /// Same selection rule as RestoreRegisterGroup, applied to the register list.
        /// </summary>
        private void RestoreRegister(string registerName) {
            OsciMotionData.MotionRegister targetRegister = null;
            if (!string.IsNullOrEmpty(registerName)) {
                targetRegister = FindItem<OsciMotionData.MotionRegister>(comboBoxValue.Items, g => g.Name.Equals(registerName));
            }
            if (comboBoxValue.Items.Count == 0) {
                comboBoxValue.SelectedIndex = -1;
            } else if (targetRegister == null) {
                comboBoxValue.SelectedIndex = 0;
            } else {
                comboBoxValue.SelectedItem = targetRegister;
            }
        }

        private void UpdateRegNoAndUnit() {
            var module = (OsciMotionData.MotionModule) comboBoxModule.SelectedItem;
            var automaticValue = (OsciMotionData.MotionRegister) comboBoxValue.SelectedItem;
            // Without a module or register, both labels and their tooltips are cleared.
            if (module == null || automaticValue == null) {
                lblRegisterNoValue.Text = string.Empty;
                tbUnitValue.Text = string.Empty;
                tooltip.SetToolTip(lblRegisterNoValue, null);
                tooltip.SetToolTip(tbUnitValue, null);
            } else {
                var registerNo = automaticValue.RegisterNo;
                lblRegisterNoValue.Text = registerNo == uint.MaxValue ? string.Empty : registerNo.ToString();
                // Register numbers above 1000000000 get a fixed tooltip on the number label;
                // uint.MaxValue is excluded because it shows no number.
                var multipleDeclaration = registerNo != uint.MaxValue && registerNo > 1000000000;
                tooltip.SetToolTip(lblRegisterNoValue, multipleDeclaration ? "1.gnn.812.xyz" : null);
                var unit = automaticValue.Unit;
                // Strips brackets from the unit, e.g. "[mm]" becomes "mm".
                tbUnitValue.Text = unit.Replace('[', ' ').Replace(']', ' ').Trim();
                tooltip.SetToolTip(tbUnitValue, automaticValue.EnumTooltipInfo);
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            CloseForm(DialogResult.OK);
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            CloseForm(DialogResult.Cancel);
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            HelpProvider.ShowHelp(HELP_ID);
        }

        /// <summary>
        /// Does nothing unless the control is being shown through ShowDialog, since form is set
        /// only for the length of that call.
        /// </summary>
        private void CloseForm(DialogResult result) {
            if (form == null) {
                return;
            }
            form.DialogResult = result;
            form.Close();
        }

        private Form form;

        public DialogResult ShowDialog(IWin32Window owner) {
            // A new form is built on every call and sized to this control's Size.
            form = new Form();
            form.SuspendLayout();
            form.Controls.Clear();
            form.Controls.Add(this);
            form.ResumeLayout();
            form.Text = "Motion Wizard";
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.Icon = ApplicationInfo.ApplicationIcon;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.HelpButton = true;
            form.HelpButtonClicked += OnHelpButtonClicked;
            form.ClientSize = this.Size;
            // add button event handlers
            form.AcceptButton = btnOK;
            // Enter and Escape then click OK and Cancel, whose handlers set the form's
            // DialogResult through CloseForm.
            form.CancelButton = btnCancel;

            var result = form.ShowDialog(owner);

            // The control is detached before the form is disposed, because disposing a form also
            // disposes its child controls; detaching lets the control be shown again.
            form.Controls.Remove(this);
            form.Dispose();
            form = null;
            return result;
        }

        private void OnHelpButtonClicked(object sender, EventArgs e) {
            // The title-bar help button uses a new HelpProvider bound to the hosting form, not the
            // HelpProvider property.
            var helpProvider = new HelpProvider(form);
            helpProvider.ShowHelp(HELP_ID);
        }
    }
}
