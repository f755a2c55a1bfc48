namespace Solnolia.Motion.DeviceValueWizard
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using Solnolia.Common.DataTypes.Serialization;
    using Solnolia.Common.Hardware;

    /// <summary>
    /// Represents an Oscilloscope variable.
    /// </summary>
    public class OsciDataItem
    {
        private const string XpathTempl = "//Persistence/P[N='{0}']/V";

        /// <summary>
        /// Deserializes a string into an object.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <returns>An <see cref="OsciDataItem"/> instance.</returns>
        public static OsciDataItem Deserialize(string xmlString)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null or empty string is read as the empty template, which yields an item whose
            // fields are all empty.
            xmlDoc.LoadXml(string.IsNullOrEmpty(xmlString) ? CreateEmptyXml() : xmlString);

            return Deserialize(xmlDoc);
        }

        /// <summary>
        /// Deserializes an XML document into an object.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        /// <returns>An <see cref="OsciDataItem"/> instance.</returns>
        public static OsciDataItem Deserialize(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
            {
                return null;
            }

            // Missing entries fall back to an empty string. ItemID is filled through XmlItemID, so
            // XML prefixes are mapped back to the stored form.
            OsciDataItem osciVariable = new OsciDataItem
            {
                ObjName = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "AxisName"), string.Empty),
                ObjType = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "AxisType"), string.Empty),
                GroupID = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "GroupID"), string.Empty),
                XmlItemID = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "ItemID"), string.Empty),
                VisibleString = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "VisibleString"), string.Empty),
                RegisterNo = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "RegisterAddress"), string.Empty),
                RegisterType = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "RegisterType"), string.Empty),
                ToolTip = XmlUtilities.GetValue(xmlDoc.DocumentElement, string.Format(XpathTempl, "TooltipText"), string.Empty)
            };

            List<KeyValuePair<string, string>> accessParameter = new List<KeyValuePair<string, string>>();
            XmlNode remoteAccessNode = xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "RemoteAccess"));
            if (remoteAccessNode != null)
            {
                // Every attribute of every child of RemoteAccess becomes one key/value pair, in
                // document order. Duplicate keys are kept as separate pairs.
                accessParameter.AddRange(remoteAccessNode.ChildNodes.Cast<XmlNode>().SelectMany(childNode => childNode.Attributes.Cast<XmlNode>(), (childNode, attribute) => new KeyValuePair<string, string>(attribute.Name, attribute.Value)));
            }

            osciVariable.AccessParameter = accessParameter;

            return osciVariable;
        }

        /// <summary>
        /// Serializes an <see cref="OsciDataItem"/> instance into an XML document.
        /// </summary>
        /// <param name="osciVariable">The Oscilloscope variable.</param>
        /// <returns>An XML document.</returns>
        public static XmlDocument Serialize(OsciDataItem osciVariable)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(CreateEmptyXml());
            if (osciVariable != null)
            {
                // The empty template always contains every P/N entry, so SelectSingleNode cannot
                // return null here.
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "AxisName")).InnerText = osciVariable.ObjName;
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "AxisType")).InnerText = osciVariable.ObjType;
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "GroupID")).InnerText = osciVariable.GroupID;
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "ItemID")).InnerText = osciVariable.XmlItemID;
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "VisibleString")).InnerText = osciVariable.VisibleString;
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "RegisterAddress")).InnerText = osciVariable.RegisterNo;
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "RegisterType")).InnerText = osciVariable.RegisterType;
                xmlDoc.DocumentElement.SelectSingleNode(string.Format(XpathTempl, "TooltipText")).InnerText = osciVariable.ToolTip;

                // Each pair is written as an attribute of an AccessParameter element. Values are
                // escaped by the DOM. A repeated key starts a further AccessParameter element.
                XmlElement remoteAccess = (XmlElement)xmlDoc.DocumentElement
                    .SelectSingleNode(string.Format(XpathTempl, "RemoteAccess"));
                XmlElement accessElement = (XmlElement)remoteAccess.AppendChild(xmlDoc.CreateElement("AccessParameter"));
                foreach (KeyValuePair<string, string> keyValuePair in osciVariable.AccessParameter)
                {
                    if (accessElement.HasAttribute(keyValuePair.Key))
                    {
                        accessElement = (XmlElement)remoteAccess.AppendChild(xmlDoc.CreateElement("AccessParameter"));
                    }

                    accessElement.SetAttribute(keyValuePair.Key, keyValuePair.Value);
                }
            }

            return xmlDoc;
        }

        private static string CreateEmptyXml()
        {
            string[] xpathElements = new string[] { "AxisName", "AxisType", "GroupID", "ItemID", "VisibleString", "RegisterAddress", "RegisterType", "TooltipText", "RemoteAccess" };
            StringBuilder sb = new StringBuilder();
            foreach (string xpath in xpathElements)
            {
                // The order of the names fixes the order of the P entries. Serialize and
                // Deserialize look up each entry by name, so they depend on this list containing
                // every field.
                sb.Append(string.Format("<P><N>{0}</N><V></V></P>", xpath));
            }

            return string.Format("<Persistence>{0}</Persistence>", sb);
        }

        /// <summary>
        /// This constructor creates an item with every field empty and no access parameters.
        /// </summary>
        internal OsciDataItem()
            : this(string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the OsciDataItem class.
        /// </summary>
        private OsciDataItem(string objectName, string objectType, string osciGroup, string osciItemID)
            : this(objectName, objectType, osciGroup, osciItemID, string.Empty, string.Empty, string.Empty, string.Empty, new List<KeyValuePair<string, string>>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the OsciDataItem class.
        /// </summary>
        public OsciDataItem(string objectName, string objectType, string osciGroup, string osciItemID, string visibleString, string regNo, string regType, string tooltip, IEnumerable<KeyValuePair<string, string>> accessParameter)
        {
            // ItemID is stored as given, with no prefix mapping; only XmlItemID maps prefixes.
            this.ObjName = objectName;
            this.ObjType = objectType;
            this.GroupID = osciGroup;
            this.ItemID = osciItemID;
            this.VisibleString = visibleString;
            this.RegisterNo = regNo;
            this.RegisterType = regType;
            this.ToolTip = tooltip;
            this.AccessParameter = accessParameter;
        }

        /// <summary>
        /// Gets the name of the object.
        /// </summary>
        /// <value>The name of the object.</value>
        public string ObjName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the object's type.
        /// </summary>
        /// <value>The object type.</value>
        public string ObjType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the group ID.
        /// </summary>
        /// <value>The group ID.</value>
        public string GroupID
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the item ID.
        /// </summary>
        /// <value>The item ID.</value>
        public string ItemID
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the XmlItemID of the item. Mapps from DR<Index> to JM2xx_<Index> or MC_AX_<Index> respectivly.
        /// </summary>
        /// <value>The item ID.</value>
        private string XmlItemID
        {
            get
            {
                // Stored IDs use the short prefixes DR and MC01/MC02/MC03, while the XML holds
                // JM2xx_, MC_AX_, MC_TAX_ and MC_GEO_. For example, "DR12" becomes "JM2xx_12" and
                // "MC0205" becomes "MC_TAX_05".
                if (this.ItemID.StartsWith("DR"))
                {
                    // Replace acts on every "DR" in the ID, not just the prefix.
                    return this.ItemID.Replace("DR", "JM2xx_");
                }

                if (this.ItemID.StartsWith("MC"))
                {
                    return this.ItemID.Replace("MC01", "MC_AX_").Replace("MC02", "MC_TAX_").Replace("MC03", "MC_GEO_");
                }

                return this.ItemID;
            }

            set
            {
                // The setter is the inverse of the getter, so "JM2xx_12" is read back as "DR12".
                // Any other value is kept as it is. A null value throws here.
                if (value.StartsWith("JM2xx_"))
                {
                    this.ItemID = value.Replace("JM2xx_", "DR");
                }
                else if (value.StartsWith("MC_"))
                {
                    this.ItemID = value.Replace("MC_AX_", "MC01").Replace("MC_TAX_", "MC02").Replace("MC_GEO_", "MC03");
                }
                else
                {
                    this.ItemID = value;
                }
            }

        }

        /// <summary>
        /// Gets the visible string.
        /// </summary>
        /// <value>The visible string.</value>
        public string VisibleString
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the register no.
        /// </summary>
        /// <value>The register no.</value>
        public string RegisterNo
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the type of the register.
        /// </summary>
        /// <value>The type of the register.</value>
        public string RegisterType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        public string ToolTip
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the access parameter.
        /// </summary>
        /// <value>The access parameter.</value>
        public IEnumerable<KeyValuePair<string, string>> AccessParameter
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the type of the access.
        /// </summary>
        /// <value>The type of the access.</value>
        public AccessType AccessType
        {
            get
            {
                AccessType accessType = AccessType.Undefined;
                if (this.AccessParameter != null)
                {
                    // Only the first "type" key counts. A missing key gives a default pair whose
                    // Value is null, which leaves the result Undefined.
                    var entry = this.AccessParameter.FirstOrDefault(p => object.Equals(p.Key, "type"));
                    if (!string.IsNullOrEmpty(entry.Value))
                    {
                        switch (entry.Value)
                        {
                            case "Register":
                                accessType = AccessType.Register;
                                break;
                            case "Drive":
                                // The stored value "Drive" maps to Property, not to a Drive
                                // member.
                                accessType = AccessType.Property;
                                break;
                            case "CANopen":
                                accessType = AccessType.CANopen;
                                break;
                            case "OsciSignal":
                                accessType = AccessType.OsciSignal;
                                break;
                        }
                    }
                }
                
                return accessType;
            }
        }

        /// <summary>
        /// Updates the variable name according to controller configuration.
        /// </summary>
        /// <param name="hwConfig">The configuration.</param>
        /// <param name="osciVariable">The old Oscilloscope variable.</param>
        /// <param name="deviceInternal">if set to <c>true</c> [deviceInternal].</param>
        /// <param name="controllerRegister">if set to <c>true</c> [controllerRegister].</param>
        /// <returns>The updated variable.</returns>
        public static OsciDataItem UpdateVariable(IHardwareConfiguration hwConfig, OsciDataItem osciVariable, bool deviceInternal, bool controllerRegister)
        {
            // Rebuilds the variable from the live configuration. The old item is returned when the
            // device or group cannot be resolved or is expert, and an empty item when the item
            // itself has disappeared.
            string selectedDevice = string.Empty;
            if (deviceInternal)
            {
                // Only device-internal variables pass their object name as the selected device.
                // External ones pass an empty string.
                selectedDevice = osciVariable.ObjName;
            }

            DeviceValueWizardInfo deviceValueType = deviceInternal ? DeviceValueWizardInfo.Internal : DeviceValueWizardInfo.External;
            WizardDeviceItem wizardDevice = WizardDeviceItem.GetDeviceItem(hwConfig, deviceValueType, selectedDevice, controllerRegister, osciVariable.ObjName);
            // If the device is not in the current configuration, the old variable is kept
            // unchanged.
            if (wizardDevice == null)
            {
                return osciVariable;
            }

            List<WizardGroupItem> groups = wizardDevice.Groups.Where(g => object.Equals(g.ID, osciVariable.GroupID)).ToList();

            // Add all compatible groups, e.g. DR01a and DR01 or INTERNAl and MOTOR1.
            string compatibleGroupID = WizardGroupItem.GetCompatibleGroup(osciVariable.GroupID);
            // Groups whose compatible ID equals that of the stored group are appended after any
            // exact match. An exact match also passes this filter, so it can appear twice in the
            // list; only order matters below, not duplicates.
            groups.AddRange(wizardDevice.Groups.Where(g => object.Equals(WizardGroupItem.GetCompatibleGroup(g.ID), compatibleGroupID)).ToList());

            // The variable is returned unchanged when no group matches or when any matching group
            // is an expert group, so expert selections survive a change of configuration.
            if (groups.Count == 0 || groups.FirstOrDefault(g => g.IsExpertGroup) != null)
            {
                return osciVariable;
            }

            List<WizardDataItem> dataItems = groups.Select(g => g.DataItems.FirstOrDefault(i => object.Equals(i.ItemID, osciVariable.ItemID))).Where(s => s != null).ToList();
            // A group exists but no longer holds the item, so an empty variable is returned
            // instead of the old one. This tells the caller the selection is gone.
            if (!dataItems.Any())
            {
                return new OsciDataItem(string.Empty, string.Empty, string.Empty, string.Empty);
            }

            // Only the first matching item is used, and groups[0] gives the group ID. Exact-ID
            // matches were added before compatible ones, so an item found in the exact group wins
            // over one from a compatible group.
            uint noValue = dataItems[0].RegisterNo;
            // uint.MaxValue means the item has no register number, and it becomes an empty string.
            // For example, 1000 becomes "1000".
            string registerNo = noValue == uint.MaxValue ? string.Empty : System.Convert.ToString(noValue);
            string registerType = dataItems[0].ItemInfo.Type.ToUpper();
            string toolTip = dataItems[0].EnumTooltipInfo;
            if (!string.IsNullOrEmpty(toolTip))
            {
                // Line breaks are flattened so the tooltip fits on one line. "A\r\nB" becomes "A,
                // B": the "\r" is dropped and the "\n" is replaced by ", ".
                toolTip = toolTip.Trim().Replace("\r", string.Empty).Replace("\n", ", ");
            }

            return new OsciDataItem(wizardDevice.Name, wizardDevice.Type, groups[0].ID, dataItems[0].ItemID, dataItems[0].VisibleString, registerNo, registerType, toolTip, dataItems[0].AccessParameter);
        }
    }
}
