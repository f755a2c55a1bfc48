/*
 * Lets the user pick a device, access type, group and data item through cascading combo boxes and
 * turns the choice into an OsciDataItem, or restores a choice from one. SetHardwareConfiguration
 * must come first: it stores the hardware configuration, decides whether register access is
 * hidden, and fills the device list with a placeholder at the top. A user commit in any combo box
 * runs OnChanged, which hands the current choices to SelectDataItem; that rebuilds the lower lists
 * with fallbacks, and UpdateControls then shows the fields that fit the item's kind. ShowDialog
 * hosts the control in a modal form whose OK button saves and checks the typed address values,
 * while the static DetermineValue builds the same persisted XML without any UI.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using Solnolia.Motion.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HelpProvider = Solnolia.Controls.HelpProvider;

namespace Solnolia.Motion.DeviceValueWizard
{
    public partial class ModuleValueWizard : UserControl
    {
        /// <summary>
        /// Passed to WizardDeviceItem.GetDeviceItems to build the device list, and its DisplayName
        /// becomes the dialog title.
        /// </summary>
        private readonly DeviceValueWizardInfo _wizardInfo;
        /// <summary>
        /// Shows the selected item's AddressTooltip on lblValueAddress; UpdateControls sets it, or
        /// clears it when no item is selected.
        /// </summary>
        private readonly ToolTip _tooltip;
        /// <summary>
        /// Set only by SetHardwareConfiguration. When true, SelectDataItem leaves the Register
        /// access type out of the access-type combo box.
        /// </summary>
        private bool _suppressRegisterAccess;
        /// <summary>
        /// Device name passed to GetDeviceItems; when it is not empty, SetHardwareConfiguration
        /// also checks that device's axis type for EtherCAT or CANopen compatibility.
        /// </summary>
        private readonly string _fixModule;
        /// <summary>
        /// Passed through unchanged to WizardDeviceItem.GetDeviceItems.
        /// </summary>
        private readonly bool _controllerRegister;

        /// <summary>
        /// Null until SetHardwareConfiguration runs; SelectDataItem hands it to
        /// IsSupportedByHardwareConfig to filter the data item list.
        /// </summary>
        private IHardwareConfiguration _hwConfig;

        #region Constructor

        public ModuleValueWizard(DeviceValueWizardInfo wizardInfo, string fixModule, bool controllerRegister)
        {
            _wizardInfo = wizardInfo;

            _fixModule = fixModule;
            _controllerRegister = controllerRegister;
            _suppressRegisterAccess = false;

            // Must run before the lines below, which configure the combo boxes and text boxes it
            // creates.
            InitializeComponent();

            _tooltip = new ToolTip();

            this.comboBoxDevice.DisplayMember = nameof(WizardDeviceItem.Name);
            // SelectionChangeCommitted is raised only when the user commits a choice, not when
            // code sets SelectedItem. SelectDataItem can therefore set all four combo boxes
            // without calling OnChanged again.
            this.comboBoxDevice.SelectionChangeCommitted += (sender, args) => this.OnChanged();

            this.comboBoxAccessType.DisplayMember = nameof(WizardAccessTypeItem.Name);
            this.comboBoxAccessType.SelectionChangeCommitted += (sender, args) => this.OnChanged();

            this.comboBoxGroup.DisplayMember = nameof(WizardGroupItem.Name);
            this.comboBoxGroup.SelectionChangeCommitted += (sender, args) => this.OnChanged();

            // Data items are listed by name plus unit rather than by plain name.
            this.comboBoxDataItem.DisplayMember = nameof(WizardDataItem.NameWithUnit);
            this.comboBoxDataItem.SelectionChangeCommitted += (sender, args) => this.OnChanged();

            #region Enum types
            // The list of forced types for user-defined values. Name returns the CANopen type, so
            // the list shows entries such as INTEGER32, while XmlName is the text that GetOsciData
            // writes and SetOsciData matches.
            comboBoxType.DisplayMember = nameof(ForcedType.Name);
            comboBoxType.Items.Add(new ForcedType("REAL32", "float", "FLOAT", CastType.castFloat));
            comboBoxType.Items.Add(new ForcedType("INTEGER8", "int8", "INT8", CastType.castInt8));
            comboBoxType.Items.Add(new ForcedType("INTEGER16", "int16", "INT16", CastType.castInt16));
            // Kept in a variable so it can become the default selection below.
            var iType32 = new ForcedType("INTEGER32", "int32", "INT32", CastType.castInt32);
            comboBoxType.Items.Add(iType32);
            comboBoxType.Items.Add(new ForcedType("UNSIGNED8", "byte", "UINT8", CastType.castByte));
            comboBoxType.Items.Add(new ForcedType("UNSIGNED16", "word", "UINT16", CastType.castWord));
            comboBoxType.Items.Add(new ForcedType("UNSIGNED32", "dword", "UINT32", CastType.castDword));
            comboBoxType.Items.Add(new ForcedType("BOOLEAN", "bool", "BOOL", CastType.castBool));
            comboBoxType.SelectedItem = iType32;
            #endregion Enum types

            // OK saves and checks the typed values before closing; Cancel closes at once. Both act
            // only while ShowDialog is hosting the control.
            this.btnOK.Click += this.btnOK_Click;
            this.btnCancel.Click += this.btnCancel_Click;

            //init USER-DEFINED-VALUES
            tbValueAddress.Text = string.Empty;
            // Both text boxes share TextBox_KeyPressed; the handlers differ only in the digit
            // count they pass.
            tbValueAddress.KeyPress += TbValueAddress_KeyPressed;
            tbValueSubIndex.Text = string.Empty;
            tbValueSubIndex.KeyPress += TbValueSubIndex_KeyPressed;
        }
        #endregion Constructor

        /// <summary>
        /// Used by btnHelp_Click, which needs this property set. The dialog's title-bar help button
        /// creates its own provider instead.
        /// </summary>
        public HelpProvider HelpProvider { get; set; }

        /// <summary>
        /// Must run before the selection methods, since SelectDataItem filters items against
        /// _hwConfig. It leaves the placeholder device selected, so the dialog opens with nothing
        /// chosen.
        /// </summary>
        public void SetHardwareConfiguration(IHardwareConfiguration hwConfig)
        {
            _hwConfig = hwConfig;

            //Override standard behaviour to suppress all register
            //accesses for fixed modules compatible with CanOpen or EtherCAT:
            if (!string.IsNullOrEmpty(_fixModule))
            {
                // The found device is cast to IJetModule to read its module type; a device of
                // another type would throw InvalidCastException here.
                var module = hwConfig.MainController.FindDeviceByName(_fixModule);
                if(module != null)
                {
                    var axisType = AxisType.GetByName(((IJetModule)module).ModuleType);
                    if (axisType != null)
                    {
                        // Register access is hidden only when a fixed module is given, is found,
                        // has a known axis type, and that type is EtherCAT or CANopen compatible.
                        var compatibleHardware = (axisType.CompatibilityEtherCAT || axisType.CompatibilityCANopen);
                        _suppressRegisterAccess = !String.IsNullOrEmpty(_fixModule) && compatibleHardware;
                    }
                }
            }
            
            // Devices without groups are left out, because OnChanged calls device.Groups.First()
            // and would throw on an empty group list.
            var items =
                from item in WizardDeviceItem.GetDeviceItems(hwConfig, _wizardInfo, _fixModule, _controllerRegister)
                where item.Groups != null && item.Groups.Any()
                select item;
            
            comboBoxDevice.Items.Clear();
            // The placeholder goes in first so that it sits at index 0 and is selected below.
            comboBoxDevice.Items.Add(WizardDeviceItem.NO_DEVICE);
            foreach (var item in items)
            {
                comboBoxDevice.Items.Add(item);
            }
            // The placeholder was just added, so Count is at least 1 and index 0, the placeholder,
            // is always selected.
            comboBoxDevice.SelectedIndex = (comboBoxDevice.Items.Count == 0) ? -1 : 0;

            // No data item is selected yet, so this hides all address fields and disables OK while
            // the placeholder is selected.
            UpdateControls();
        }

        /// <summary>
        /// Writes the text box contents into a user-defined item first, so the result carries the
        /// typed address. An empty OsciDataItem is returned if the device, group or data item is
        /// missing.
        /// </summary>
        public OsciDataItem GetOsciData()
        {
            SaveUserDefinedValues();
            OsciDataItem result = null;
            WizardDeviceItem device = (WizardDeviceItem)comboBoxDevice.SelectedItem;
            WizardGroupItem group = (WizardGroupItem)comboBoxGroup.SelectedItem;
            WizardDataItem dataItem = (WizardDataItem)comboBoxDataItem.SelectedItem;
            if ((device == null) || (group == null) || (dataItem == null))
            {
                result = new OsciDataItem();
            }
            else
            {
                uint regNo = dataItem.RegisterNo;
                // uint.MaxValue marks an item without a register number and becomes an empty
                // string; for example, register 1000 becomes "1000".
                var type = (regNo == uint.MaxValue) ? string.Empty : Convert.ToString(regNo);

                // Stays "INT" for a user-defined item when no forced type is selected. Each case
                // below yields the same text as that type's XmlName, which SetOsciData later reads
                // back from RegisterType.
                var dataType = "INT";
                // USER DEFINED VALUES - FORCED TYPE 
                if(dataItem.ItemInfo.ID == "CO000000" || dataItem.ItemInfo.ID == "OS000000")
                {
                    if (comboBoxType.SelectedItem is ForcedType)
                    {
                        switch((comboBoxType.SelectedItem as ForcedType).CastType)
                        {
                            case CastType.castFloat:
                                dataType = "FLOAT";
                                break;
                            case CastType.castInt8:
                                dataType = "INT8";
                                break;
                            case CastType.castInt16:
                                dataType = "INT16";
                                break;
                            case CastType.castInt32:
                                dataType = "INT32";
                                break;
                            case CastType.castByte:
                                dataType = "UINT8";
                                break;
                            case CastType.castWord:
                                dataType = "UINT16";
                                break;
                            case CastType.castDword:
                                dataType = "UINT32";
                                break;
                            case CastType.castBool:
                                dataType = "BOOL";
                                break;
                        }
                    }
                }
                else
                {
                    // Items that are not user-defined use their own type name in upper case, for
                    // example "float" becomes "FLOAT".
                    dataType = dataItem.ItemInfo.Type.ToUpper();
                }

                string enumInfo = dataItem.EnumTooltipInfo;
                if (!string.IsNullOrEmpty(enumInfo))
                {
                    // Turns a multi-line enum description into one line. "0=Off\r\n1=On\r\n"
                    // becomes "0=Off, 1=On", and Trim removes the final line break so no comma is
                    // left at the end.
                    enumInfo = enumInfo.Trim().Replace("\r", string.Empty).Replace("\n", ", ");
                }

                result = new OsciDataItem(device.Name, device.Type, group.ID, dataItem.ItemID, dataItem.VisibleString, type, dataType, enumInfo, dataItem.AccessParameter);
            }
            return result;
        }

        /// <summary>
        /// Restores the combo boxes and text boxes from a stored item. Any exception, such as a
        /// missing or doubled access parameter or a non-numeric value, is caught and shown as text,
        /// and the controls keep whatever state they had reached.
        /// </summary>
        public void SetOsciData(OsciDataItem osciVariable)
        {
            try
            {
                //if there is no osci data available...
                if (osciVariable == null || !this.IsValidDevice(osciVariable.ObjName))
                {
                    // OnChanged removes the placeholder once a real device is chosen, so it is put
                    // back before being selected. The early return also skips UpdateControls.
                    if (!comboBoxDevice.Items.Contains(WizardDeviceItem.NO_DEVICE))
                    {
                        comboBoxDevice.Items.Insert(0, WizardDeviceItem.NO_DEVICE);
                    }

                    comboBoxDevice.SelectedItem = WizardDeviceItem.NO_DEVICE;
                    return;
                }
                else
                {
                    string deviceName = osciVariable.ObjName;
                    string groupID = osciVariable.GroupID;
                    string itemID = osciVariable.ItemID;
                    AccessType accessType = osciVariable.AccessType;

                    // SelectDataItem falls back to compatible or first entries, so the ItemID
                    // compare below tells an exact match from a fallback.
                    var itemInfo = SelectDataItem(deviceName, accessType, groupID, itemID);
                    if (itemInfo != null && object.Equals(itemID, itemInfo.ItemID))
                    {
                        // User-defined items take their address from the stored access parameters
                        // instead of from the item definition.
                        if (itemInfo.IsUserDefinded)
                        {
                            var parameterList = osciVariable.AccessParameter;

                            if (itemInfo is WizardDataItem.WizardDataItemProperty)
                            {
                                var item = (WizardDataItem.WizardDataItemProperty)itemInfo;
                                // Single throws if the key is absent or appears twice. A six-digit
                                // paramID is split into set and ID, so "041205" gives set 4 and ID
                                // 1205; any other length gives set 4 and ID 0.
                                var propertyId = parameterList.Single(p => object.Equals(p.Key, "paramID")).Value;
                                if (propertyId.Length == 6)
                                {
                                    item.PropertySet = int.Parse(propertyId.Substring(0, 2)); //PropertySet ist die Int32-Interpretation der ersten 2 Ziffern
                                    item.PropertyID = int.Parse(propertyId.Substring(2));     //PropertyID ist die Int32-Interpretation der restlichen 4 Ziffern
                                }
                                else
                                {
                                    item.PropertySet = 4;
                                    item.PropertyID = 0;
                                }
                                tbValueAddress.Text = Convert.ToString(item.PropertyID);
                            }
                            else if (itemInfo is WizardDataItem.WizardDataItemCANopen)
                            {
                                var item = (WizardDataItem.WizardDataItemCANopen)itemInfo;

                                item.ObjIndex = int.Parse(parameterList.Single(p => object.Equals(p.Key, "ObjIndex")).Value); 
                                // The index is masked to 16 bits and shown as four hex digits, so
                                // ObjIndex 24641 is shown as "0x6041".
                                tbValueAddress.Text = String.Format("0x{0:X4}", (item.ObjIndex & 0xFFFF));
                                item.SubIndex = int.Parse(parameterList.Single(p => object.Equals(p.Key, "SubIndex")).Value);  
                                // The sub index is masked to 8 bits and shown as two hex digits,
                                // so 1 is shown as "0x01".
                                tbValueSubIndex.Text = String.Format("0x{0:X2}", (item.SubIndex & 0xFF));
                            }
                            else if (itemInfo is WizardDataItem.WizardDataItemOsciSignal)
                            {
                                var item = (WizardDataItem.WizardDataItemOsciSignal)itemInfo;
                                item.SignalIndex = int.Parse(parameterList.Single(p => object.Equals(p.Key, "SignalIndex")).Value);
                                tbValueAddress.Text = String.Format("0x{0:X4}", (item.SignalIndex & 0xFFFF));
                                item.SignalSubIndex = int.Parse(parameterList.Single(p => object.Equals(p.Key, "SignalSubIndex")).Value);
                                tbValueSubIndex.Text = String.Format("0x{0:X2}", (item.SignalSubIndex & 0xFF));
                            }

                            //FORCED TYPE
                            var iType = comboBoxType.Items.OfType<ForcedType>().FirstOrDefault(t => t.XmlName == osciVariable.RegisterType);
                            // If no forced type has the stored RegisterType, this selects nothing,
                            // and GetOsciData then falls back to "INT".
                            comboBoxType.SelectedItem = iType;
                        }
                    }
                    else
                    {
                        // With no exact match, the item is looked up by ID across the whole
                        // device, which also finds compatible items and their group and access
                        // type.
                        itemInfo = SelectDataItem(deviceName, itemID);
                    }
                }
                // Refills the labels and text boxes from the item values just set, so the text
                // boxes end up in the label format; for example, property ID 5 becomes "005".
                UpdateControls();
            }
            catch(Exception e)
            {
                // The exception is shown as text and not thrown again, so the caller gets no sign
                // of the failure.
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Selects the named device and locks the device combo box, then OnChanged fills access
        /// type, group and item. A name not in the list selects nothing, and OnChanged then clears
        /// the lower lists.
        /// </summary>
        public void SelectDeviceFixed(string deviceName)
        {
            var item = comboBoxDevice.Items.OfType<WizardDeviceItem>().FirstOrDefault(m => m.Name.Equals(deviceName));                
            comboBoxDevice.SelectedItem = item;
            comboBoxDevice.Enabled = false;
            this.OnChanged();
        }

        private bool IsValidDevice(string deviceName)
        {
            // Only WizardDeviceItem entries are checked, by exact name match.
            return !String.IsNullOrEmpty(deviceName) && comboBoxDevice.Items.OfType<WizardDeviceItem>().Any(m => m.Name.Equals(deviceName));
        }

        /// <summary>
        /// Builds persisted XML for a module address without any UI. It returns false when the
        /// module is not found, the register index does not parse to a positive value, or the
        /// access type is unknown while checking groups. Otherwise it returns true, either with a
        /// matching data item or with a description built from the raw values.
        /// </summary>
        public static bool DetermineValue(IHardwareConfiguration hardwareConfig, string moduleUserName, string registerIndex, string subIndex, long addressType, ref string persistenceXML)
        {
            persistenceXML = String.Empty;

            // The module name also serves as the fixed module, so the list is built with that
            // module's settings and then matched by exact name.
            var moduleItem = WizardDeviceItem.GetDeviceItems(hardwareConfig, DeviceValueWizardInfo.Internal, moduleUserName, false).FirstOrDefault(d => d.Name == moduleUserName);
            if (moduleItem == null)
            {
                return false;
            }

            UInt32 regIdx;
            // A failed parse leaves 0, so empty, non-numeric, hex text such as "0x6041" and "0"
            // all make the method return false.
            UInt32.TryParse(registerIndex, out regIdx);
            if (regIdx == 0)
            {
                return false;
            }


            UInt32 subIdx;
            // A sub index that fails to parse is treated as 0.
            UInt32.TryParse(subIndex, out subIdx);

            // Holds the type label chosen in the last switch pass. The fallback below uses it for
            // Property and OsciSignal, and it stays empty if the module has no groups.
            string display_regIdx = "";
            foreach (WizardGroupItem g in moduleItem.Groups)
            {
                WizardDataItem di = null;
                switch ((AccessType)addressType)
                {
                    case AccessType.Register:
                        di = g.DataItems.FirstOrDefault(i => i.AccessType == AccessType.Register && i.RegisterNo == regIdx);
                        display_regIdx = "Register";
                        break;

                    case AccessType.Property:
                        // A property matches when its ID splits into index and sub index by 100,
                        // so index 12 with sub index 5 matches property ID 1205.
                        di = g.DataItems.FirstOrDefault(i => i.AccessType == AccessType.Property && (i as WizardDataItem.WizardDataItemProperty) != null && (i as WizardDataItem.WizardDataItemProperty).PropertyID / 100 == regIdx && (i as WizardDataItem.WizardDataItemProperty).PropertyID % 100 == subIdx);
                        display_regIdx = "Drive";
                        break;

                    case AccessType.CANopen:
                        di = g.DataItems.FirstOrDefault(i => i.AccessType == AccessType.CANopen && (i as WizardDataItem.WizardDataItemCANopen) != null && (i as WizardDataItem.WizardDataItemCANopen).ObjIndex == regIdx && (i as WizardDataItem.WizardDataItemCANopen).SubIndex == subIdx);
                        display_regIdx = "CANopen";
                        break;

                    case AccessType.OsciSignal:
                        di = g.DataItems.FirstOrDefault(i => i.AccessType == AccessType.OsciSignal && (i as WizardDataItem.WizardDataItemOsciSignal) != null && (i as WizardDataItem.WizardDataItemOsciSignal).SignalIndex == regIdx && (i as WizardDataItem.WizardDataItemOsciSignal).SignalSubIndex == subIdx);
                        display_regIdx = "OsciSignal";
                        break;

                    default:
                        return false;
                }

                // The first group that holds a match wins, and the XML is built from that item.
                if (di != null)
                {
                    var registerNo = di.RegisterNo;
                    var type = (registerNo == uint.MaxValue) ? string.Empty : Convert.ToString(registerNo);
                    // Unlike the fallback below, which always writes "FLOAT", a found item keeps
                    // its own type name in upper case.
                    var xmType = di.ItemInfo.Type.ToUpper();

                    string tooltip = di.EnumTooltipInfo;
                    if (!string.IsNullOrEmpty(tooltip))
                    {
                        tooltip = tooltip.Trim().Replace("\r", string.Empty).Replace("\n", ", ");
                    }

                    var xml = OsciDataItem.Serialize(new OsciDataItem(moduleItem.Name, moduleItem.Type, g.ID, di.ItemID, di.VisibleString, type, xmType, tooltip, di.AccessParameter));
                    // Only the serialized content is returned, through the ref parameter.
                    persistenceXML = xml.InnerXml;
                    return true;
                }
            }

            //case not found => we create straight what we know even so
            string desc = "";
            var param = new List<KeyValuePair<string, string>>();

            switch ((AccessType)addressType)
            {
                case AccessType.Register:
                    param.Add(new KeyValuePair<string, string>("type", "Register"));
                    param.Add(new KeyValuePair<string, string>("registerNo", registerIndex));
                    // The doubled braces write literal braces, so register 1000 gives a
                    // description such as "{<module> Reg:1000 (Reg.)}".
                    desc = String.Format("{{{0} Reg:{1} (Reg.)}}", moduleItem.Name, registerIndex);
                    break;
                case AccessType.Property:
                    // Stored as a user-defined property: set 4, property ID index times 100 plus sub index.
                    param.Add(new KeyValuePair<string, string>("type", display_regIdx));
                    param.Add(new KeyValuePair<string, string>("deviceID", Convert.ToString(moduleItem.DeviceId)));
                    // Index 12 with sub index 5 gives "041205", which SetOsciData splits back into
                    // set 4 and ID 1205. Values above 9999 give more than six digits, and
                    // SetOsciData then falls back to ID 0.
                    param.Add(new KeyValuePair<string, string>("paramID", String.Format("{0:00}{1:0000}", 4, regIdx * 100 + subIdx)));
                    desc = String.Format("{{{0} Drive property id:{1}}}", moduleItem.Name, regIdx * 100 + subIdx);
                    break;
                case AccessType.OsciSignal:
                    param.Add(new KeyValuePair<string, string>("type", display_regIdx));
                    param.Add(new KeyValuePair<string, string>("deviceID", Convert.ToString(moduleItem.DeviceId)));
                    param.Add(new KeyValuePair<string, string>("SignalIndex", Convert.ToString(regIdx)));
                    param.Add(new KeyValuePair<string, string>("SignalSubIndex", Convert.ToString(subIdx)));
                    desc = String.Format("{{{0} 0x{1:X4}/0x{2:X2} (Osci Signal)}}", moduleItem.Name, registerIndex, subIndex);
                    break;
                case AccessType.CANopen:
                    param.Add(new KeyValuePair<string, string>("type", "CANopen"));
                    param.Add(new KeyValuePair<string, string>("deviceID", Convert.ToString(moduleItem.DeviceId)));
                    // The CANopen index and sub index are stored as the caller's decimal text,
                    // which SetOsciData later reads with int.Parse.
                    param.Add(new KeyValuePair<string, string>("ObjIndex", Convert.ToString(registerIndex)));
                    param.Add(new KeyValuePair<string, string>("SubIndex", Convert.ToString(subIndex)));
                    desc = String.Format("{{{0} 0x{1:X4}/0x{2:X2} (CANopen)}}", moduleItem.Name, registerIndex, subIndex);
                    break;
            }
            
            // In this fallback the raw register index and sub index take the group ID and item ID
            // positions. The description is used as the visible text, the register number and enum
            // info are empty, and the data type is "FLOAT".
            var registerXml = OsciDataItem.Serialize(new OsciDataItem(moduleItem.Name, moduleItem.Type, registerIndex, subIndex, desc, "", "FLOAT", "", param));
            persistenceXML = registerXml.InnerXml;

            // Reaching here means no data item matched, but the XML built from the raw values
            // still counts as success.
            return true;
        }
        
        /// <summary>
        /// One forced data type for user-defined values. The combo box shows Name, and XmlName
        /// links the stored RegisterType to a list entry in SetOsciData.
        /// </summary>
        private class ForcedType
        {
            public ForcedType(string canOpenType, string stxType, string xmlName, CastType castType)
            {
                CanOpenType = canOpenType;
                StxType = stxType;
                XmlName = xmlName;
                CastType = castType;
            }
            public string Name { get { return CanOpenType; } }
            public string CanOpenType { get; private set; }
            public string StxType { get; private set; }
            public string XmlName { get; private set; }
            public CastType CastType { get; private set; }
        }
        /// <summary>
        /// GetOsciData switches on these values to choose the data type text.
        /// </summary>
        private enum CastType
        {
            castFloat = 1,
            castInt8 = 2,
            castInt16 = 3,
            castInt32 = 4,
            castByte = 5,
            castWord = 6,
            castDword = 7,
            castBool = 8
        }

        /// <summary>
        /// Returns the first entry matching the predicate, else the first entry of the collection,
        /// else default. So an unknown device name still selects entry 0 when the list is not
        /// empty, and every entry is cast to T along the way.
        /// </summary>
        private static T FindItem<T>(ComboBox.ObjectCollection collection, Predicate<T> predicate)
        {
            foreach (T t in collection)
            {
                if (predicate(t))
                {
                    return t;
                }
            }
            if (collection.Count != 0)
            {
                return (T)collection[0];
            }
            return default(T);
        }

        #region USER-DEFINED-VALUES
        private void TbValueAddress_KeyPressed(object sender, KeyPressEventArgs e)
        {
            // The address text box passes 4 as its digit count.
            TextBox_KeyPressed(sender, e, 4);
        }

        private void TbValueSubIndex_KeyPressed(object sender, KeyPressEventArgs e)
        {
            // The sub-index text box passes 2 as its digit count.
            TextBox_KeyPressed(sender, e, 2);
        }

        /// <summary>
        /// Control keys and decimal digits always pass. 'x' passes only when the caret is at
        /// position 1, right after a leading "0". Hex letters pass only once the text already
        /// starts with "0x", so "0x1F" can be typed but "1F" cannot. Any other key is swallowed by
        /// setting Handled.
        /// </summary>
        private void TextBox_KeyPressed(object sender, KeyPressEventArgs e, int digits)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                string sText = textBox.Text;
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    if (!(textBox.SelectionStart == 1 && e.KeyChar == 'x'))
                    {
                        // The regular expression tests the single typed character for a hex digit;
                        // the empty block lets the key through.
                        if (sText.StartsWith("0x") && Regex.IsMatch(e.KeyChar.ToString(System.Globalization.CultureInfo.InvariantCulture), @"\A\b[0-9a-fA-F]+\b\Z")) { }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Values are written even when outside the range, so CheckUserDefinedValues can report
        /// them. The range is 0..1000 for property IDs, 0..65535 for indexes and 0..255 for sub indexes.
        /// </summary>
        private void SaveUserDefinedValues()
        {
            // Only user-defined items carry typed addresses; other items keep the values from
            // their definition.
            var itemInfo = comboBoxDataItem.SelectedItem as WizardDataItem;
            if (itemInfo != null && itemInfo.IsUserDefinded)
            {
                var d1 = itemInfo as WizardDataItem.WizardDataItemProperty;
                var d2 = itemInfo as WizardDataItem.WizardDataItemCANopen;
                var d3 = itemInfo as WizardDataItem.WizardDataItemOsciSignal;
                
                if (d1 != null)
                {
                    int number;
                    // The return value of TryParseInt is not checked, so range checks in
                    // CheckUserDefinedValues work on whatever value it leaves in number.
                    NumberUtilities.TryParseInt(tbValueAddress.Text, out number);
                    // The property set is always 4, which matches the "04" prefix DetermineValue
                    // writes into paramID.
                    d1.PropertySet = 4;
                    d1.PropertyID = number;
                }
                else if (d2 != null)
                {
                    int number;
                    NumberUtilities.TryParseInt(tbValueAddress.Text, out number);
                    d2.ObjIndex = number;
                    // The same variable is reused for the sub index, parsed from the second text
                    // box.
                    NumberUtilities.TryParseInt(tbValueSubIndex.Text, out number);
                    d2.SubIndex = number;
                }
                else if (d3 != null)
                {
                    int number;
                    NumberUtilities.TryParseInt(tbValueAddress.Text, out number);
                    d3.SignalIndex = number;
                    NumberUtilities.TryParseInt(tbValueSubIndex.Text, out number);
                    d3.SignalSubIndex = number;
                }                
            }
        }

        /// <summary>
        /// Checks the values that SaveUserDefinedValues wrote and shows one warning for the first
        /// value out of range, with the index checked before the sub index. It returns false in
        /// that case, so btnOK_Click keeps the dialog open; items that are not user-defined always
        /// pass.
        /// </summary>
        private bool CheckUserDefinedValues()
        {
            var ok = true;
            var itemInfo = comboBoxDataItem.SelectedItem as WizardDataItem;
            if (itemInfo != null && itemInfo.IsUserDefinded)
            {
                var d1 = itemInfo as WizardDataItem.WizardDataItemProperty;
                var d2 = itemInfo as WizardDataItem.WizardDataItemCANopen;
                var d3 = itemInfo as WizardDataItem.WizardDataItemOsciSignal;

                if (d1 != null)
                {
                    // Property IDs must lie in 0..1000; for example, 1001 is rejected.
                    ok = (d1.PropertyID >= 0) && (d1.PropertyID <= 1000);
                    if (!ok)
                    {
                        MessageBox.Show(Solnolia.Motion.Properties.Resources.Wizard_Message_Invalid_ValueAddress, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (d2 != null)
                {
                    // Object indexes must fit in 16 bits (0..65535) and sub indexes in 8 bits
                    // (0..255).
                    ok = (d2.ObjIndex >= 0) && (d2.ObjIndex <= 65535);
                    if (ok)
                    {
                        ok = (d2.SubIndex >= 0) && (d2.SubIndex <= 255);
                        if (!ok)
                        {
                            MessageBox.Show(Solnolia.Motion.Properties.Resources.Wizard_Message_Invalid_CANopenSubIndex, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Solnolia.Motion.Properties.Resources.Wizard_Message_Invalid_CANopenObjectIndex, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (d3 != null)
                {
                    // Signal index and sub index use the same ranges as CANopen but share one
                    // message.
                    ok = (d3.SignalIndex >= 0) && (d3.SignalIndex <= 65535);
                    if (ok)
                    {
                        ok = (d3.SignalSubIndex >= 0) && (d3.SignalSubIndex <= 255);
                        if (!ok)
                        {
                            MessageBox.Show(Solnolia.Motion.Properties.Resources.Wizard_Message_Invalid_SignalNo, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Solnolia.Motion.Properties.Resources.Wizard_Message_Invalid_SignalNo, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            return ok;
        }
        #endregion USER-DEFINED-VALUES

        #region Events
        /// <summary>
        /// Runs after any user commit. It reads the four current selections and has SelectDataItem
        /// rebuild everything below the device. If a new group was chosen, the selected data item
        /// still belongs to the old group; SelectDataItem then finds no such ID and selects the new
        /// group's first item.
        /// </summary>
        private void OnChanged()
        {
            WizardDeviceItem device = (WizardDeviceItem)comboBoxDevice.SelectedItem;
            WizardAccessTypeItem accessTypeItem = (WizardAccessTypeItem)comboBoxAccessType.SelectedItem;
            WizardGroupItem groupItem = (WizardGroupItem)comboBoxGroup.SelectedItem;
            WizardDataItem dataItem = (WizardDataItem)comboBoxDataItem.SelectedItem;

            // The placeholder or an empty selection clears the three lower lists.
            if ((device == null) || Equals(device, WizardDeviceItem.NO_DEVICE))
            {
                comboBoxAccessType.Items.Clear();
                comboBoxGroup.Items.Clear();
                comboBoxDataItem.Items.Clear();
            }
            else
            {
                if (comboBoxDevice.Items.Contains(WizardDeviceItem.NO_DEVICE))
                {
                    // Once a real device is chosen the placeholder is removed, so it cannot be
                    // chosen again through the combo box.
                    comboBoxDevice.Items.Remove(WizardDeviceItem.NO_DEVICE);
                }

                //determine the selected groupItem - if no group
                //is selected, choos the first one
                if (groupItem == null)
                {
                    // Safe because SetHardwareConfiguration keeps only devices with at least one
                    // group.
                    groupItem = device.Groups.First();
                }

                //without a selected access type use the one of the group
                var accessType = (accessTypeItem == null) ? groupItem.AccessTypeItem.AccessType : accessTypeItem.AccessType;

                //if no data item is selected, choose the first one
                if (dataItem == null)
                {
                    // First throws if the group has no data items, so each group is expected to
                    // hold at least one.
                    dataItem = groupItem.DataItems.First();
                }
                
                // The returned item is not needed here; SelectDataItem has already updated the
                // combo boxes and the fields.
                SelectDataItem(device.Name, accessType, groupItem.ID, dataItem.ItemID);
            }
        }

        /// <summary>
        /// Selects the item with the given itemID of the device or else the first compatible item.
        /// </summary>
        /// <param name="deviceName">name of device in the comboBoxDevice, for example isystem</param>
        /// <param name="itemID">itemid related to device, for example IN00000135</param>
        private WizardDataItem SelectDataItem(string deviceName, string itemID)
        {
            //step 1: check if device is part of combobox
            var module = FindItem<WizardDeviceItem>(comboBoxDevice.Items, d => object.Equals(d.Name, deviceName));

            // FindItem falls back to the first entry, so module is null only when the device list
            // is empty, and an unknown name searches the first device.
            if (module != null)
            {
                //step 2: select item or compatible item
                var diItem = module.DataItems.FirstOrDefault(i => object.Equals(i.ItemID, itemID));
                                
                if (diItem == null)
                {
                    //try to find compatible item
                    diItem = module.FindCompatibleDataItems(itemID).FirstOrDefault();
                }
                if (diItem != null)
                {
                    WizardGroupItem group = diItem.Parent;
                    // The item's own group supplies the access type and group ID for the full
                    // selection.
                    return SelectDataItem(deviceName, group.AccessTypeItem.AccessType, group.ID, diItem.ItemID);
                }
            }
          return null;  
        }
        
        /// <summary>
        /// Selects device, access type, group and item; falls back to compatible or first entries.
        /// </summary>
        private WizardDataItem SelectDataItem(string deviceName, AccessType accessType, string groupID, string itemID)
        {
            // An unknown name falls back to the first device in the list, so the selection is
            // replaced rather than cleared.
            var deviceItem = FindItem<WizardDeviceItem>(comboBoxDevice.Items, d => object.Equals(d.Name, deviceName));

            comboBoxDevice.SelectedItem = deviceItem;

            // Reached only when the device list is empty; the lower lists are cleared so they
            // cannot show stale entries.
            if (deviceItem == null)
            {
                comboBoxAccessType.Items.Clear();
                comboBoxGroup.Items.Clear();
                comboBoxDataItem.Items.Clear();

                return null;
            }
            comboBoxAccessType.Items.Clear();

            // When _suppressRegisterAccess is set, Register is removed from the choices, so a
            // stored register selection falls back below.
            var accessTypeItems = from ati in deviceItem.AccessTypeItems
                                    where !_suppressRegisterAccess || ati.AccessType != AccessType.Register
                                    select ati;


            comboBoxAccessType.Items.AddRange(accessTypeItems.ToArray());
            // Nothing is selected if the requested access type is not among the offered ones.
            comboBoxAccessType.SelectedItem = comboBoxAccessType.Items.OfType<WizardAccessTypeItem>().FirstOrDefault(a => object.Equals(a.AccessType, accessType));

            var accessTypeItem = comboBoxAccessType.SelectedItem as WizardAccessTypeItem;
            // Without a selected access type the groups are asked for AccessType.Undefined.
            accessType = (accessTypeItem == null) ? AccessType.Undefined : accessTypeItem.AccessType;

            var groupItems = (deviceItem == null) ? new List<WizardGroupItem>() : deviceItem.GetGroups(accessType).ToList();
            
            // The group is picked by exact ID, then by compatible group ID, then as the first
            // group for this access type.
            var groupItem = groupItems.FirstOrDefault(g => object.Equals(g.ID, groupID));
            if (groupItem == null)
            {
                var compatibleGroupID = WizardGroupItem.GetCompatibleGroup(groupID);
                groupItem = groupItems.FirstOrDefault(g => object.Equals(WizardGroupItem.GetCompatibleGroup(g.ID), compatibleGroupID));
            }
            groupItem = groupItem ?? groupItems.FirstOrDefault();
            comboBoxGroup.Items.Clear();
            comboBoxGroup.Items.AddRange(groupItems.ToArray());
            comboBoxGroup.SelectedItem = groupItem;

            var dataItems = (groupItem == null) ? new List<WizardDataItem>() : groupItem.DataItems.ToList();

            comboBoxDataItem.Items.Clear();
            // Items the hardware configuration does not support are left out of the list, and null
            // entries are skipped.
            comboBoxDataItem.Items.AddRange((from i in dataItems where i != null && i.IsSupportedByHardwareConfig(_hwConfig) select i).ToArray());

            // The requested item is looked up only among the listed, supported items.
            var dataItem = comboBoxDataItem.Items.OfType<WizardDataItem>().FirstOrDefault(i => object.Equals(i.ItemID, itemID));
            if (dataItem == null)
            {
                // The index is based on the combo box, which holds only the supported items.
                comboBoxDataItem.SelectedIndex = (comboBoxDataItem.Items.Count > 0) ? 0 : -1;
            }
            else
            {
                // The exact item is found among the listed ones and is selected.
                comboBoxDataItem.SelectedItem = dataItem;
            }

            // Read back after the fallbacks, so this may differ from the requested itemID or be
            // null.
            WizardDataItem selectedDataItem = (WizardDataItem)comboBoxDataItem.SelectedItem;

            // The field layout is refreshed for whatever item ended up selected.
            UpdateControls();

            return selectedDataItem;
        }

        /// <summary>
        /// Shows the address fields that fit the selected item's kind and fills them from the item.
        /// Fixed items show their address in labels, while user-defined items show editable text
        /// boxes and the forced type list. It also enables OK only when a real device is selected.
        /// </summary>
        private void UpdateControls()
        {
            WizardDataItem itemInfo = (WizardDataItem)comboBoxDataItem.SelectedItem;
            if (itemInfo == null)
            {
                // With no item selected the tooltip is removed and every address field and the
                // forced type are hidden.
                _tooltip.SetToolTip(lblValueAddress, null);

                this.lblRegisterNo.Visible = false;
                this.lblDriveProperty.Visible = false;
                this.lblIndex.Visible = false;
                this.lblSignal.Visible = false;
                this.lblSubIndex.Visible = false;
                this.lblValueAddress.Visible = false;
                this.lblValueSubIndex.Visible = false;
                this.tbValueAddress.Visible = false;
                this.tbValueSubIndex.Visible = false;

                //FORCED TYPE
                this.labelType.Visible = false;
                this.comboBoxType.Visible = false;
            }
            else
            {
                _tooltip.SetToolTip(lblValueAddress, itemInfo.AddressTooltip);

                if (itemInfo is WizardDataItem.WizardDataItemRegister)
                {
                    this.lblRegisterNo.Visible = true;
                    this.lblDriveProperty.Visible = false;
                    this.lblIndex.Visible = false;
                    this.lblSignal.Visible = false;
                    this.lblSubIndex.Visible = false;
                    this.lblValueAddress.Visible = true;
                    this.lblValueSubIndex.Visible = false;
                    this.tbValueAddress.Visible = false;
                    this.tbValueSubIndex.Visible = false;
                    //FORCED TYPE
                    this.labelType.Visible = false;
                    this.comboBoxType.Visible = false;

                    this.comboBoxGroup.Enabled = true;
                    this.comboBoxDataItem.Enabled = true;

                    var d = itemInfo as WizardDataItem.WizardDataItemRegister;
                    // A register item shows only its register number, which stays empty when it
                    // holds uint.MaxValue.
                    lblValueAddress.Text = (d.RegisterNo == uint.MaxValue) ? string.Empty : Convert.ToString(d.RegisterNo);
                }
                else if (itemInfo is WizardDataItem.WizardDataItemProperty)
                {
                    this.lblRegisterNo.Visible = false;
                    // Fixed property IDs are shown only in developer mode; user-defined ones
                    // always get the text box.
                    this.lblDriveProperty.Visible = DeviceValueWizardInfo.IsDeveloperMode;
                    this.lblIndex.Visible = false;
                    this.lblSignal.Visible = false;
                    this.lblSubIndex.Visible = false;
                    this.lblValueAddress.Visible = DeviceValueWizardInfo.IsDeveloperMode && !itemInfo.IsUserDefinded;
                    this.lblValueSubIndex.Visible = false;

                    this.tbValueAddress.Visible = (itemInfo.IsUserDefinded);
                    this.tbValueSubIndex.Visible = false;
                    //FORCED TYPE
                    this.labelType.Visible  = (itemInfo.IsUserDefinded);
                    this.comboBoxType.Visible = (itemInfo.IsUserDefinded);

                    // The group combo box is enabled only when there is more than one group to
                    // choose from.
                    this.comboBoxGroup.Enabled = (this.comboBoxGroup.Items.Count > 1);
                    // For a user-defined item the data item combo box is locked, so only the
                    // address and type can be edited.
                    this.comboBoxDataItem.Enabled = (!itemInfo.IsUserDefinded);

                    var d = itemInfo as WizardDataItem.WizardDataItemProperty;
                    // The ID is padded to three digits, so 5 is shown as "005".
                    lblValueAddress.Text = string.Format("{0:000}", d.PropertyID);
                    if(itemInfo.IsUserDefinded)
                    {
                        // The text box starts from the item's current value so the user edits it
                        // rather than typing from scratch.
                        tbValueAddress.Text = lblValueAddress.Text;
                    }
                }
                else if (itemInfo is WizardDataItem.WizardDataItemCANopen)
                {
                    this.lblRegisterNo.Visible = false;
                    this.lblDriveProperty.Visible = false;
                    this.lblSignal.Visible = false;

                    this.lblIndex.Visible = true;
                    this.lblSubIndex.Visible = true;
                    this.lblValueAddress.Visible = !itemInfo.IsUserDefinded;
                    this.lblValueSubIndex.Visible = !itemInfo.IsUserDefinded;

                    this.tbValueAddress.Visible = (itemInfo.IsUserDefinded);
                    this.tbValueSubIndex.Visible = (itemInfo.IsUserDefinded);
                    //FORCED TYPE
                    this.labelType.Visible = (itemInfo.IsUserDefinded);
                    this.comboBoxType.Visible = (itemInfo.IsUserDefinded);

                    this.comboBoxGroup.Enabled = (this.comboBoxGroup.Items.Count > 1);
                    this.comboBoxDataItem.Enabled = (!itemInfo.IsUserDefinded);

                    var d = itemInfo as WizardDataItem.WizardDataItemCANopen;
                    // For example, ObjIndex 24641 is shown as "0x6041".
                    lblValueAddress.Text = String.Format("0x{0:X4}", d.ObjIndex);
                    // A sub index of -1 means the item has none, and the field stays empty.
                    if (d.SubIndex != -1)
                    {
                        lblValueSubIndex.Text = string.Format("0x{0:X2}", d.SubIndex);                        
                    }
                    else
                    {
                        lblValueSubIndex.Text = string.Empty;
                    }
                    if (itemInfo.IsUserDefinded)
                    {
                        tbValueAddress.Text = lblValueAddress.Text;
                        tbValueSubIndex.Text = lblValueSubIndex.Text;
                    }
                }
                else if (itemInfo is WizardDataItem.WizardDataItemOsciSignal)
                {
                    this.lblRegisterNo.Visible = false;
                    this.lblDriveProperty.Visible = false;
                    this.lblSignal.Visible = true;

                    this.lblIndex.Visible = false;
                    this.lblSubIndex.Visible = true;

                    this.lblValueAddress.Visible = !itemInfo.IsUserDefinded;
                    this.lblValueSubIndex.Visible = !itemInfo.IsUserDefinded;

                    this.tbValueAddress.Visible = (itemInfo.IsUserDefinded);
                    this.tbValueSubIndex.Visible = (itemInfo.IsUserDefinded);
                    //FORCED TYPE
                    this.labelType.Visible = (itemInfo.IsUserDefinded);
                    this.comboBoxType.Visible = (itemInfo.IsUserDefinded);

                    this.comboBoxGroup.Enabled = (this.comboBoxGroup.Items.Count > 1);
                    this.comboBoxDataItem.Enabled = (!itemInfo.IsUserDefinded);

                    var d = itemInfo as WizardDataItem.WizardDataItemOsciSignal;
                    // Signal indexes are shown in decimal, unlike the hex used for CANopen.
                    lblValueAddress.Text = Convert.ToString(d.SignalIndex);
                    if (d.SignalSubIndex != -1)
                    {
                        lblValueSubIndex.Text = Convert.ToString(d.SignalSubIndex);
                    }
                    else
                    {
                        lblValueSubIndex.Text = string.Empty;
                    }
                    if (itemInfo.IsUserDefinded)
                    {
                        tbValueAddress.Text = lblValueAddress.Text;
                        tbValueSubIndex.Text = lblValueSubIndex.Text;
                    }
                }
            }

            var device = comboBoxDevice.SelectedItem as WizardDeviceItem;
            // OK stays disabled while nothing or the placeholder is selected.
            btnOK.Enabled = (device != null && (!Equals(device, WizardDeviceItem.NO_DEVICE)));
        }
        #endregion Events

        #region Dialog box
        /// <summary>
        /// Set only while ShowDialog is running, so CloseForm does nothing outside a dialog.
        /// </summary>
        private Form form;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The typed values are saved first because CheckUserDefinedValues reads them from the
            // item, not from the text boxes.
            SaveUserDefinedValues();
            if (CheckUserDefinedValues())
            {
                CloseForm(DialogResult.OK);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseForm(DialogResult.Cancel);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // This throws if the HelpProvider property was never set.
            this.HelpProvider.ShowHelp(120039);
        }

        private void CloseForm(DialogResult result)
        {
            if (form != null)
            {
                form.DialogResult = result;
                form.Close();
            }
        }

        /// <summary>
        /// Hosts this control in a new fixed-size modal form sized to the control and returns the
        /// form's result. Each call builds a fresh form, so the control can be shown again after
        /// closing.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            form = new Form();

            form.SuspendLayout();
            form.Controls.Clear();
            form.Controls.Add(this);
            form.ResumeLayout();

            form.Text = _wizardInfo.DisplayName;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.Icon = ApplicationInfo.ApplicationIcon;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            // The title-bar help button raises HelpButtonClicked, handled by OnHelpButtonClicked.
            form.HelpButton = true;

            form.HelpButtonClicked += OnHelpButtonClicked;
            form.ClientSize = this.Size;
            // Enter and Escape click these buttons, so Enter still goes through the save and check
            // in btnOK_Click.
            form.AcceptButton = btnOK;
            form.CancelButton = btnCancel;

            // This blocks until CloseForm or the window's close box ends the dialog.
            DialogResult result = form.ShowDialog(owner);
            // The control is taken out before the form is disposed, so it is not disposed with
            // the form and a later ShowDialog call can host it in a new form.
            form.Controls.Remove(this);
            form.Dispose();
            form = null;
            return result;
        }

        private void OnHelpButtonClicked(object sender, EventArgs e)
        {
            // A new provider bound to the hosting form is created on each click to show the same
            // help topic as btnHelp_Click.
            var helpProvider = new HelpProvider(form);
            helpProvider.ShowHelp(120039);
        }
        #endregion Dialog box
    }
}
