/*
 * A control for picking an OsciVariable through three linked combo boxes: a module, one of that
 * module's register groups and one of that group's registers, with the chosen register's number,
 * unit and enum text shown below them. SetHardwareConfiguration fills the module list, SetOsciData
 * preselects an existing variable, and GetOsciData turns the current selection back into an
 * OsciVariable. OnModuleChanged refills the group box from the selected module and
 * OnValueGroupChanged refills the register box from the selected group; both try to keep the
 * previous choice by name. When shown through ShowDialog, OK and Cancel set the window's
 * DialogResult; otherwise they call CloseForm.
 */
namespace Solnolia.Motion.Osci.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Solnolia.Common.Hardware;
    using Solnolia.Controls;
    using Window = System.Windows.Window;

    /// <summary>
    /// Interaction logic for MotionWizard.xaml
    /// </summary>
    public partial class MotionWizard : WpfUserControl
    {
        /// <summary>
        /// Help topic id, used both for the control's HelpID and by the help button, so both open
        /// the same topic.
        /// </summary>
        private const int HELP_ID = 120039;
        /// <summary>
        /// Set by CreateWindow; while it is null, the OK and Cancel handlers call CloseForm instead
        /// of setting a DialogResult.
        /// </summary>
        private Window dialog;
        /// <summary>
        /// Backs the module combo box; being observable lets the NO_MODULE placeholder be inserted
        /// and removed without rebinding the box.
        /// </summary>
        private readonly ObservableCollection<OsciMotionData.MotionModule> moduleList = new ObservableCollection<OsciMotionData.MotionModule>();

        public MotionWizard()
        {
            this.InitializeComponent();

            // Each box shows its items' Name and reports the named property as SelectedValue; the
            // code below works with SelectedItem.
            this.comboBoxModule.ItemsSource = this.moduleList;
            this.comboBoxModule.DisplayMemberPath = "Name";
            this.comboBoxModule.SelectedValuePath = "RegisterGroups";

            this.comboBoxValueGroup.DisplayMemberPath = "Name";
            this.comboBoxValueGroup.SelectedValuePath = "Registers";

            this.comboBoxValue.DisplayMemberPath = "Name";
            this.comboBoxValue.SelectedValuePath = "ID";

            // Captions are looked up by numeric id in the localized string table.
            this.btnOK.Content = MotionResources.Strings.GetString(80000);
            this.btnCancel.Content = MotionResources.Strings.GetString(80001);
            this.lblModul.Content = MotionResources.Strings.GetString(10010);
            this.lblValueGroup.Content = MotionResources.Strings.GetString(81009);
            this.lblValue.Content = MotionResources.Strings.GetString(81012);
            this.lblUnit.Content = MotionResources.Strings.GetString(81011);
            this.lblRegisterNo.Content = MotionResources.Strings.GetString(998);

            this.HelpID = HELP_ID;
            this.SetInitialSize(new Size(380, 280));
            this.RememberLastSize = true;
            this.Resizeable = false;

            // Escape and Return act only while the matching button is enabled, so Return cannot
            // accept while the placeholder module leaves OK disabled.
            this.KeyDown += this.OnKeyDown;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && this.btnCancel.IsEnabled)
            {
                this.btnCancel_Click(this.btnCancel, e);
            }
            else if (e.Key == Key.Return && this.btnOK.IsEnabled)
            {
                this.btnOK_Click(this.btnOK, e);
            }
        }

        protected override string WindowTitle
        {
            get { return "Motion Wizard"; }
        }

        public HelpProvider HelpProvider { get; set; }

        /// <summary>
        /// Replaces the whole module list, so modules from an earlier configuration do not remain,
        /// then selects the first module.
        /// </summary>
        public void SetHardwareConfiguration(IHardwareConfiguration hwConfig)
        {
            var modules = OsciMotionData.GetModules(hwConfig);
            this.moduleList.Clear();
            foreach (var module in modules)
            {
                this.moduleList.Add(module);
            }

            this.comboBoxModule.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns an empty OsciVariable unless all three boxes have a selection; otherwise the
        /// path joins the names, e.g. module "M1", group "Pos", register "Actual" gives
        /// "M1.Pos.Actual".
        /// </summary>
        public OsciVariable GetOsciData()
        {
            OsciVariable osciVariable = null;

            var module = (OsciMotionData.MotionModule)this.comboBoxModule.SelectedItem;
            var group = (OsciMotionData.MotionRegisterGroup)this.comboBoxValueGroup.SelectedItem;
            var item = (OsciMotionData.MotionRegister)this.comboBoxValue.SelectedItem;
            if (module == null || group == null || item == null)
            {
                osciVariable = new OsciVariable();
            }
            else
            {
                var regNo = item.RegisterNo;
                var path = string.Format("{0}.{1}.{2}", module.Name, group.Name, item.Name);
                // uint.MaxValue marks a register without a number and becomes an empty string,
                // matching what UpdateRegNoAndUnit shows.
                var regNoString = regNo == uint.MaxValue ? string.Empty : regNo.ToString();
                var type = item.ItemInfo.Type.ToUpper();
                var enumTooltip = item.EnumTooltipInfo;
                if (!string.IsNullOrEmpty(enumTooltip))
                {
                    // Flattens a multi-line text to one line: "0=Off\r\n1=On\n" is trimmed, loses
                    // "\r" and becomes "0=Off, 1=On".
                    enumTooltip = enumTooltip.Trim().Replace("\r", string.Empty).Replace("\n", ", ");
                }

                osciVariable = new OsciVariable(module.Name, module.Type, group.ID, item.ID, path, regNoString, type, enumTooltip, item.AccessParameter);
            }

            return osciVariable;
        }

        /// <summary>
        /// A null variable is handled like one with empty names. The module is set first, then the
        /// group, then the register, because each box's items come from the selection in the box
        /// before it.
        /// </summary>
        public void SetOsciData(OsciVariable osciVariable)
        {
            var objName = osciVariable == null ? string.Empty : osciVariable.ObjName;
            var groupID = osciVariable == null ? string.Empty : osciVariable.GroupID;
            var itemID = osciVariable == null ? string.Empty : osciVariable.ItemID;

            if (this.IsValidMotionObject(objName))
            {
                this.comboBoxModule.SelectedItem = FindItem(this.comboBoxModule.Items, (OsciMotionData.MotionModule m) => m.Name.Equals(objName));
            }
            else
            {
                // The Contains check prevents a second placeholder on repeated calls.
                if (!this.moduleList.Contains(OsciMotionData.MotionModule.NO_MODULE))
                {
                    this.moduleList.Insert(0, OsciMotionData.MotionModule.NO_MODULE);
                }

                this.comboBoxModule.SelectedItem = OsciMotionData.MotionModule.NO_MODULE;
            }

            // Groups and registers are matched by ID; with no match, FindItem falls back to the
            // first entry.
            this.comboBoxValueGroup.SelectedItem = FindItem(this.comboBoxValueGroup.Items, (OsciMotionData.MotionRegisterGroup g) => g.ID.Equals(groupID));
            this.comboBoxValue.SelectedItem = FindItem(this.comboBoxValue.Items, (OsciMotionData.MotionRegister g) => g.ID.Equals(itemID));
            this.UpdateRegNoAndUnit();
        }

        /// <summary>
        /// True only for a non-empty name that exactly equals (case-sensitive) the name of a listed
        /// module.
        /// </summary>
        private bool IsValidMotionObject(string objectName)
        {
            var isValidObject = !string.IsNullOrEmpty(objectName) && this.moduleList.Any(m => m.Name.Equals(objectName));
            return isValidObject;
        }

        /// <summary>
        /// Returns the first item the predicate accepts, else the list's first item, else
        /// default(T). Each item is cast to T, so a list holding another type throws
        /// InvalidCastException.
        /// </summary>
        private static T FindItem<T>(ItemCollection collection, Predicate<T> predicate)
        {
            foreach (var item in collection)
            {
                var typedItem = (T)item;
                if (predicate(typedItem))
                {
                    return typedItem;
                }
            }

            return collection.Count > 0 ? (T)collection.GetItemAt(0) : default(T);
        }

        /// <summary>
        /// The current group and register are read before ItemsSource is replaced, so their names
        /// can be used to reselect same-named entries in the new module's lists.
        /// </summary>
        private void OnModuleChanged(object sender, SelectionChangedEventArgs e)
        {
            var module = (OsciMotionData.MotionModule)this.comboBoxModule.SelectedItem;
            // Once a real module is chosen, the placeholder is removed, so it is offered only
            // until the user picks a module.
            if (module != null && !module.Equals(OsciMotionData.MotionModule.NO_MODULE) && this.moduleList.Contains(OsciMotionData.MotionModule.NO_MODULE))
            {
                this.moduleList.Remove(OsciMotionData.MotionModule.NO_MODULE);
            }

            var valueGroup = (OsciMotionData.MotionRegisterGroup)this.comboBoxValueGroup.SelectedItem;
            var value = (OsciMotionData.MotionRegister)this.comboBoxValue.SelectedItem;

            this.comboBoxValueGroup.ItemsSource = module == null ? null : module.Groups;

            this.RestoreRegisterGroup(valueGroup == null ? null : valueGroup.Name);
            this.RestoreRegister(value == null ? null : value.Name);

            // OK stays disabled while nothing or only the placeholder is selected.
            this.btnOK.IsEnabled = module != null && !module.Equals(OsciMotionData.MotionModule.NO_MODULE);
            this.UpdateRegNoAndUnit();
        }

        /// <summary>
        /// Same pattern one level down: the register selected under the old group is reselected by
        /// name in the new group when present.
        /// </summary>
        private void OnValueGroupChanged(object sender, SelectionChangedEventArgs e)
        {
            var value = (OsciMotionData.MotionRegister)this.comboBoxValue.SelectedItem;
            var valueGroup = (OsciMotionData.MotionRegisterGroup)this.comboBoxValueGroup.SelectedItem;

            this.comboBoxValue.ItemsSource = valueGroup == null ? null : valueGroup.Registers;

            this.RestoreRegister(value == null ? null : value.Name);
            this.UpdateRegNoAndUnit();
        }

        private void OnValueItemChanged(object sender, SelectionChangedEventArgs e)
        {
            this.UpdateRegNoAndUnit();
        }

        /// <summary>
        /// Because FindItem falls back to the first item, the SelectedIndex 0 branch is reached
        /// only for an empty name or an empty list.
        /// </summary>
        private void RestoreRegisterGroup(string groupName)
        {
            OsciMotionData.MotionRegisterGroup registerGroup = null;
            if (this.comboBoxValueGroup.Items != null && !string.IsNullOrEmpty(groupName))
            {
                registerGroup = FindItem(this.comboBoxValueGroup.Items, (OsciMotionData.MotionRegisterGroup g) => g.Name.Equals(groupName));
            }

            if (registerGroup == null)
            {
                this.comboBoxValueGroup.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxValueGroup.SelectedItem = registerGroup;
            }
        }

        /// <summary>
        /// Mirrors RestoreRegisterGroup for the register box, with the same fallback to the first
        /// entry.
        /// </summary>
        private void RestoreRegister(string registerName)
        {
            OsciMotionData.MotionRegister register1 = null;
            if (this.comboBoxValue.Items != null && !string.IsNullOrEmpty(registerName))
            {
                register1 = FindItem(this.comboBoxValue.Items, (OsciMotionData.MotionRegister g) => g.Name.Equals(registerName));
            }

            if (register1 == null)
            {
                this.comboBoxValue.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxValue.SelectedItem = register1;
            }
        }

        /// <summary>
        /// Clears the number, unit and tooltips when no module or register is selected; otherwise
        /// shows the selected register's values.
        /// </summary>
        private void UpdateRegNoAndUnit()
        {
            var module = (OsciMotionData.MotionModule)this.comboBoxModule.SelectedItem;
            var register = (OsciMotionData.MotionRegister)this.comboBoxValue.SelectedItem;
            if (module == null || register == null)
            {
                this.lblRegisterNoValue.Content = string.Empty;
                this.lblRegisterNoValue.ToolTip = null;

                this.tbUnitValue.ToolTip = null;
                this.tbUnitMain.Text = string.Empty;
                this.tbUnitSub.Text = string.Empty;
                return;
            }

            var regNo = register.RegisterNo;
            this.lblRegisterNoValue.Content = regNo == uint.MaxValue ? string.Empty : regNo.ToString();

            // Only real register numbers above 1000000000 get the fixed format tooltip; smaller
            // numbers and the no-number marker get none.
            var isRegisterAddress = regNo != uint.MaxValue && regNo > 1000000000;
            this.lblRegisterNoValue.ToolTip = isRegisterAddress ? "1.gnn.812.xyz" : null;

            var unit = register.Unit;
            // Splits the unit at square brackets and drops empty pieces: "[mm][s]" or "mm[s]"
            // gives "mm" and "s", "rpm" gives "rpm" and an empty sub text; pieces after the second
            // are not shown.
            var unitParts = unit.Split(new char[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
            this.tbUnitMain.Text = unitParts.Length > 0 ? unitParts[0] : string.Empty;
            this.tbUnitSub.Text = unitParts.Length > 1 ? unitParts[1] : string.Empty;

            this.tbUnitValue.ToolTip = register.EnumTooltipInfo;
        }

        /// <summary>
        /// Shows the control modally in a new window owned by a WPF window; the result comes from
        /// the DialogResult that OK or Cancel sets.
        /// </summary>
        public bool? ShowDialog(Window owner)
        {
            var dlg = this.CreateWindow();
            dlg.Owner = owner;
            return dlg.ShowDialog();
        }

        /// <summary>
        /// Same as the other overload, but sets a native window handle as the owner through
        /// WindowInteropHelper.
        /// </summary>
        public bool? ShowDialog(IntPtr ownerWindow)
        {
            var dlg = this.CreateWindow();
            var helper = new System.Windows.Interop.WindowInteropHelper(dlg);
            helper.Owner = ownerWindow;
            return dlg.ShowDialog();
        }

        /// <summary>
        /// Shows OK and Cancel, puts this control in a fixed-size window centred on its owner, and
        /// stores the window so the button handlers set its DialogResult.
        /// </summary>
        private Window CreateWindow()
        {
            this.btnOK.Visibility = Visibility.Visible;
            this.btnCancel.Visibility = Visibility.Visible;
            var localDialog = new Window
                                  {
                                      Title = "Motion Wizard",
                                      Content = this,
                                      SizeToContent = SizeToContent.WidthAndHeight,
                                      ResizeMode = ResizeMode.NoResize,
                                      WindowStartupLocation = WindowStartupLocation.CenterOwner
                                  };
            this.dialog = localDialog;
            return localDialog;
        }

        /// <summary>
        /// Setting DialogResult closes the modal window, and ShowDialog returns true.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (this.dialog != null)
            {
                this.dialog.DialogResult = true;
            }
            else
            {
                this.CloseForm(System.Windows.Forms.DialogResult.OK);
            }
        }

        /// <summary>
        /// Setting DialogResult to false closes the modal window, and ShowDialog returns false.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.dialog != null)
            {
                this.dialog.DialogResult = false;
            }
            else
            {
                this.CloseForm(System.Windows.Forms.DialogResult.Cancel);
            }
        }

        /// <summary>
        /// Uses the HelpProvider that the caller assigned to the property.
        /// </summary>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            this.HelpProvider.ShowHelp(HELP_ID);
        }
    }
}
