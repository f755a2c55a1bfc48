/*
 * Builds a read-only catalogue of axis types from the Motion.xml file in the hardware directory
 * and answers lookups by name against it. The static constructor loads the file once, turning each
 * Axis node into one AxisType whose flags come from "Yes" child elements and boolean attributes.
 * Its drive type is picked from the name and group, with two evaluation options able to override
 * the choice. Failed lookups return one shared placeholder instance, so callers get a non-null
 * object and test it with IsUnknownAxisType. Derived properties classify an axis by comparing its
 * name with the constant names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Hardware
{
    public class AxisType : IComparable<AxisType>
    {
        /// <summary>
        /// These names are matched exactly and case-sensitively by the properties and
        /// IsPhysicalDevice below, except SystembusDummy, which the XML constructor matches
        /// ignoring case.
        /// </summary>
        public const string SystembusDummy = "Systembus-Dummy";
        public const string MCVirtualAxis = "MC-VirtualAxis";
        public const string MCShadowAxis = "MC-ShadowAxis";
        public const string MCExternalAxis = "MC-ExternalAxis";
        public const string MCExternalAxisJX2 = "MC-ExternalAxisJX2";
        public const string MCSenderAxis = "MC-SenderAxis";
        public const string MCReceiverAxis = "MC-ReceiverAxis";

        #region Constructors

        /// <summary>
        /// Runs after the static field initializers, so oemIDs and NO_AXIS already exist when
        /// LoadXml builds entries; Items is assigned only when the file exists.
        /// </summary>
        static AxisType()
        {
            var fileMotionXml = Path.Combine(ApplicationInfo.HardwareDir.FullName, "Motion.xml");
            if (File.Exists(fileMotionXml))
            {
                LoadXml(fileMotionXml);
            }
        }

        /// <summary>
        /// Entries keep document order; if loading returns null, Items becomes an empty collection
        /// rather than staying unset.
        /// </summary>
        private static void LoadXml(string fileMotionXml)
        {
            var axisTypes = new List<AxisType>();

            var xmlData = XmlUtilities.LoadXmlWithoutComments(fileMotionXml);
            if (xmlData != null)
            {
                foreach (XmlNode axisNode in xmlData.SelectNodes("/motion_xml/Axes/Axis"))
                {
                    var axisType = new AxisType(axisNode);
                    axisTypes.Add(axisType);
                }
            }

            Items = new ReadOnlyCollection<AxisType>(axisTypes);
        }

        /// <summary>
        /// GetByName maps null, empty and unmatched names to the placeholder, so the name is
        /// unknown when it resolves to the placeholder or to a disabled entry; AxisType does not
        /// override Equals, so the placeholder test is by reference.
        /// </summary>
        public static bool IsUnknownAxisType(string axisType)
        {
            var type = GetByName(axisType);
            return type == null || Equals(type, NO_AXIS) || type.IsDisabled;
        }

        public static bool IsUnknownAxisType(AxisType axisType)
        {
            return axisType == null || Equals(axisType, NO_AXIS) || axisType.IsDisabled;
        }

        #endregion

        public static ICollection<AxisType> Items
        {
            get; private set;
        }

        /// <summary>
        /// Matching ignores case, so "mc-virtualaxis" finds "MC-VirtualAxis" and the result carries
        /// the catalogue spelling that the name properties compare exactly; SingleOrDefault throws
        /// if two entries differ only in case.
        /// </summary>
        public static AxisType GetByName(string name)
        {
            AxisType type = null;
            if (!string.IsNullOrEmpty(name))
            {
                type = Items.SingleOrDefault(item => item.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
            }
            return type ?? NO_AXIS;
        }

        /// <summary>
        /// Placeholder with permissive defaults: all three bus compatibilities true, a copy of the
        /// OEM controller list, one version 0.0 and the "NoDrive" drive; SetupGroup and OsciGroup
        /// stay null.
        /// </summary>
        private AxisType()
        {
            Name = "Unknown Axis Type";
            ModuleFamily = "???";
            OSID = string.Empty;
            IsMotionControlSupported = true;
            IsHardware = false;
            IsSystembusDummy = false;
            IsUnitConfigurationSupported = false;
            IsSimulationSupported = false;
            IsModuloDirectionSupported = false;
            ShowVersion = true;
            ShowDesign = true;
            OSVersions = new List<Version>{new Version(0,0)};
            EthernetControllers = new List<ControllerID>(oemIDs);
            CompatibilityJX2 = true;
            CompatibilityEtherCAT = true;
            CompatibilityCANopen = true;
            UnitChoiceEntries = UnitChoice.Instance;
            DriveType = DriveType.Get("NoDrive");
            _internalId = string.Empty;
        }

        /// <summary>
        /// Element flags are true only for the exact string "Yes"; ShowVersion and ShowDesign
        /// default to "Yes" when absent, and both group attributes fall back to the module family.
        /// </summary>
        private AxisType(XmlNode axisNode)
        {
            Name = XmlUtilities.GetValue<string>(axisNode, "Name");
            ModuleFamily = XmlUtilities.GetValue<string>(axisNode, "Group");
            OSID = XmlUtilities.GetValue<string>(axisNode, "OSID");
            IsMotionControlSupported = XmlUtilities.GetValue<string>(axisNode, "MotionControl").Equals("Yes");
            IsHardware = XmlUtilities.GetValue<string>(axisNode, "Hardware").Equals("Yes");
            IsSystembusDummy = Name.Equals(SystembusDummy, StringComparison.InvariantCultureIgnoreCase);
            IsUnitConfigurationSupported = XmlUtilities.GetValue<string>(axisNode, "Units").Equals("Yes");
            IsSimulationSupported = XmlUtilities.GetValue<string>(axisNode, "Simulation").Equals("Yes");
            IsModuloDirectionSupported = XmlUtilities.GetValue<string>(axisNode, "ModuloDirection").Equals("Yes");
            ShowVersion = XmlUtilities.GetValue<string>(axisNode, "ShowVersion", "Yes").Equals("Yes");
            ShowDesign = XmlUtilities.GetValue<string>(axisNode, "ShowDesign", "Yes").Equals("Yes");
            SetupGroup = XmlUtilities.GetValue<string>(axisNode, "@setup", ModuleFamily);
            OsciGroup = XmlUtilities.GetValue<string>(axisNode, "@osci", ModuleFamily);

            var versions = new List<Version>();
            // Each Number text is parsed by the Version constructor, which throws on malformed
            // text such as a bare major number.
            var versionNodes = axisNode.SelectNodes("./Versions/Version/Number");
            if (versionNodes != null)
            {
                foreach (XmlNode versionNode in versionNodes)
                {
                    var version = new Version(versionNode.InnerText);
                    versions.Add(version);
                }
            }
            OSVersions = new ReadOnlyCollection<Version>(versions);

            CompatibilityJX2 = XmlUtilities.GetValue<bool>(axisNode, "@jx2", false);
            CompatibilityEtherCAT = XmlUtilities.GetValue<bool>(axisNode, "@ethcat", false);
            CompatibilityCANopen = XmlUtilities.GetValue<bool>(axisNode, "@canopen", false);
            CompatibilityJX4 = XmlUtilities.GetValue<bool>(axisNode, "@jx4", false);
            IsOnlyAxisModule = XmlUtilities.GetValue<bool>(axisNode, "@moduleOnly", false);
            IsMultiAxis = XmlUtilities.GetValue<bool>(axisNode, "@multiAxis", false);
            IsDisabled = XmlUtilities.GetValue<bool>(axisNode, "Disabled", false);

            var ctrlIDs = new List<ControllerID>();
            // "@eth" set to true grants all three OEM controller IDs; otherwise the list is empty
            // and CompatibilityEth is false.
            if (XmlUtilities.GetValue<bool>(axisNode, "@eth", false))
            {
                ctrlIDs.AddRange(oemIDs);
            }
            EthernetControllers = ctrlIDs.AsEnumerable();

            // Name and IsHardware are already set, so the name-based checks below work; the JX2
            // external axis is tested first, so it gets its encoder drive even when it is not
            // hardware.
            string extensionModuleName;        
            if (IsExternalAxisJX2)
            {
                extensionModuleName = "JM1xxEncoder";
            }
            else if (IsSystembusDummy || !IsHardware)
            {
                extensionModuleName = "NoDrive";
            }
            else
            {
                // A hardware axis named "MC-X" asks DriveType for "X"; a name without that prefix
                // is used unchanged.
                extensionModuleName = Name.StartsWith("MC-") ? Name.Substring("MC-".Length) : Name;
            }
            // Applies after the name-based choice and only when the group is exactly "MC-JM3xx".
            if (SpecialOptions.Motion.Eval.TestJM300 && ModuleFamily.Equals("MC-JM3xx"))
            {
                extensionModuleName = "JM300";
            }
            DriveType = DriveType.Get(extensionModuleName);

            // A JMxxxx drive stays disabled if the XML disabled it, and is also disabled while its
            // shared info is unconfigured; the enable-all option is only consulted for other
            // drives and then overrides the XML flag.
            if ((DriveType.Name == "JMxxxx"))
            {
                IsDisabled |= !DriveType.JMxxxxInfo.Instance.IsConfigured;
            }

            else if (SpecialOptions.Motion.Eval.TestEnableAllAxes)
            {
                IsDisabled = false;
            }

            UnitChoiceEntries = UnitChoice.Instance;
            // Stays null when the attribute is absent; XmlData uses it for its lookup.
            _internalId = XmlUtilities.GetValue<string>(axisNode, "@id", null);
        }

        /// <summary>
        /// Declared before NO_AXIS on purpose, because the placeholder constructor copies this
        /// array during static initialization.
        /// </summary>
        private static readonly ControllerID[] oemIDs = { ControllerID.OEM, ControllerID.JC_310_JM, ControllerID.JM_200_ETH };
        private static readonly AxisType NO_AXIS = new AxisType();
        private readonly string _internalId;

        public string Name { get; private set; }

        /// <summary>
        /// Resolved through the service provider on every access, not cached; the placeholder asks
        /// with an empty id.
        /// </summary>
        public XmlHardwareData XmlData
        {
            get
            {
                return ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(_internalId);
            }
        }

        public string ModuleFamily { get; private set; }

        public DriveType DriveType { get; private set; }

        public string OSID { get; private set; }

        public bool IsMotionControlSupported { get; private set; }

        public bool IsHardware { get; private set; }

        public bool IsSystembusDummy { get; private set; }

        public bool IsUnitConfigurationSupported { get; private set; }

        public bool IsSimulationSupported { get; private set; }

        public bool IsModuloDirectionSupported { get; private set; }

        public IEnumerable<Version> OSVersions { get; private set; }
        
        public bool ShowVersion { get; private set; }
       
        public bool ShowDesign { get; private set; }
      
        public IEnumerable<ControllerID> EthernetControllers { get; private set; }
    
        public bool CompatibilityEth { get { return EthernetControllers.Any(); } }
 
        public bool CompatibilityJX2 { get; private set; }
       
        public bool CompatibilityEtherCAT { get; private set; }
     
        public bool CompatibilityCANopen { get; private set; }

        /// <summary>The axis runs on a JX4 (Modbus TCP) bus ("@jx4" of the catalogue; 009's consistency check).</summary>
        public bool CompatibilityJX4 { get; private set; }

        public bool IsOnlyAxisModule { get; private set; }
    
        public bool IsMultiAxis { get; private set; }

        public UnitChoice UnitChoiceEntries { get; private set; }

        public bool IsDisabled { get; private set; }

        public string SetupGroup { get; private set; }

        public string OsciGroup { get; private set; }

        public bool IsMC
        {
            get { return (IsMotionControlSupported && !IsSystembusDummy); }
        }

        public bool IsVirtualAxis
        {
            get { return Name.Equals(MCVirtualAxis); }
        }

        /// <summary>
        /// Sender and receiver axes count as shadow axes, so IsExternallyControlled is true for all
        /// five external and shadow names.
        /// </summary>
        public bool IsShadowAxis
        {
            get
            {
                return Name.Equals(MCShadowAxis) || IsReceiverAxis || IsSenderAxis ;
            }
        }

        public bool IsSenderAxis
        {
            get
            {
                return Equals(Name, MCSenderAxis);
            }
        }
        public bool IsReceiverAxis
        {
            get
            {
                return Equals(Name, MCReceiverAxis);
            }
        }
        
        public bool IsExternalAxis
        {
            get { return Name.Equals(MCExternalAxis); }
        }

        public bool IsExternalAxisJX2
        {
            get { return Name.Equals(MCExternalAxisJX2); }
        }

        public bool IsExternallyControlled
        {
            get { return (IsShadowAxis || IsExternalAxis || IsExternalAxisJX2 || IsSenderAxis || IsReceiverAxis); }
        }

        /// <summary>
        /// Compares the module type string case-sensitively; only virtual, shadow and system bus
        /// dummy types count as non-physical, so sender, receiver and external axes count as
        /// physical.
        /// </summary>
        public static bool IsPhysicalDevice(IJetModule module)
        {
            var type = module.ModuleType;
            return !((type == MCVirtualAxis) || (type == MCShadowAxis) || (type == SystembusDummy));
        }

        public override string ToString()
        {
            // The last slot prints the disabled flag as True or False.
            return string.Format("{0}: {1} ({2} - {3})", GetType().Name, Name, ModuleFamily, IsDisabled);
        }

        /// <summary>
        /// Ordinal order, so "MC-Z" sorts before "MC-a" because uppercase letters have lower code
        /// points.
        /// </summary>
        public int CompareTo(AxisType other)
        {
            return string.Compare(Name, other.Name, StringComparison.Ordinal);
        }
    }
}
