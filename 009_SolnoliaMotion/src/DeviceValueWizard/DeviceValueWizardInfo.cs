using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Properties;

namespace Solnolia.Motion.DeviceValueWizard
{
    /// <summary>
    /// Class, which holds the Information of all the devices, which are to be shown in the Oscilloscope control menu.
    /// </summary>
    /// <remarks>The mapping of value types for each device is done using an XML file!</remarks>
    public class DeviceValueWizardInfo
    {
        #region Constants

        /// <summary>
        /// Ids of the expert groups built in code. They sit in ValueGroups like file groups, so
        /// IsValidGroupID also accepts them.
        /// </summary>
        private const string Group_DP_ExpertGroup = "DP_ExpertGroup";
        private const string Group_CO_ExpertGroup = "CO_ExpertGroup";
        private const string Group_SIG_ExpertGroup = "SIG_ExpertGroup";

        #endregion // Constants

        #region Fields
        /// <summary>
        /// Special option to show the "Developer mode" entries in the wizards.
        /// </summary>
        internal static readonly bool IsDeveloperMode = SpecialOptions.Motion.Eval.MotionSetupDeveloperMode;

        /// <summary>
        /// DeviceTypeInfos, as read from the XML file with all module families.
        /// </summary>
        private readonly IEnumerable<DeviceItemInfo> _deviceTypeInfos;

        #endregion // Fields

        #region Ctors

        /// <summary>
        /// The wizard info, holding all jet modules, which should be displayed.
        /// </summary>
        public static DeviceValueWizardInfo External = new DeviceValueWizardInfo(Solnolia.Motion.Properties.Resources.Wizard_CaptionOscilloscope, "DeviceValueWizardInfo_External.xml", WizardInfoKind.External);

        /// <summary>
        /// The wizard info for the internal oscilloscope.
        /// </summary>
        public static DeviceValueWizardInfo Internal = new DeviceValueWizardInfo(Solnolia.Motion.Properties.Resources.Wizard_CaptionOscilloscope_Internal, "DeviceValueWizardInfo_Internal.xml", WizardInfoKind.Internal);

        /// <summary>
        /// The wizard info for the setup.
        /// </summary>
        public static DeviceValueWizardInfo Setup = new DeviceValueWizardInfo(Solnolia.Motion.Properties.Resources.Wizard_CaptionSetup, "DeviceValueWizardInfo_Setup.xml", WizardInfoKind.Setup);
        
        /// <summary>
        /// Constructor must be private -> singelton pattern.
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="filename"></param>
        private DeviceValueWizardInfo(string displayName, string filename, WizardInfoKind eInfoKind)
        {
            this.DisplayName = displayName;
            // This runs from the static field initialisers, so each file is parsed once per
            // instance on first use of the class. Errors outside the per-module handling surface
            // from that initialisation.
            _deviceTypeInfos = ReadFromFile(filename);
            this.InfoKind = eInfoKind;
        }

        #endregion // Ctors

        #region Properties
        /// <summary>
        /// The wizard display name (tab name)
        /// </summary>
        public string DisplayName { get; private set; }

        public WizardInfoKind InfoKind { get; private set; }

        #endregion // Properties

        #region "Methods"

        /// <summary>
        /// Query whether the given device exists in the V/O configuration.
        /// </summary>
        /// <param name="jetModule">The module info as a searching criteria</param>
        /// <returns><value>true</value> only if V/O info entry for the given device exists.</returns>
        public bool Exists(IJetModule jetModule)
        {
            var modFamily = Solnolia.Common.Hardware.HardwareConfigurationUtilities.GetOsciGroup(jetModule);
            // Matches on the family from GetOsciGroup, not on the module itself. Different modules
            // of one family share one entry.
            return (_deviceTypeInfos.Any(d => Equals(d.ModuleFamily, modFamily)));
        }

        /// <summary>
        /// Query whether a group ID is existing in a given wizard info.
        /// </summary>
        /// <param name="groupID">The ID of the group.</param>
        /// <returns>true if the group exists in the given wizard info.</returns>
        public bool IsValidGroupID(string groupID)
        {
            // Searches every device and access type, so an id present for any module counts. A
            // null groupID yields false.
            return (_deviceTypeInfos.Any(device => device.ValueGroups.Any(group => group.ID.Equals(groupID))));
        }

        /// <summary>
        /// Query whether an id of a value item is existing in a given wizard info.
        /// </summary>
        /// <param name="itemID">The ID of the item.</param>
        /// <returns>true if the value item exists in the given wizard info.</returns>
        public bool IsValidItemID(string itemID)
        {
            // Item ids are checked across all devices and groups, including the expert-mode items.
            return (_deviceTypeInfos.Any(device => device.ValueGroups.Any(group => group.Items.Any(item => item.ID.Equals(itemID)))));
        }

        /// <summary>
        /// Get the <see cref="DeviceItemInfo"/> which matches the given jet module.
        /// </summary>
        /// <param name="jetModule">The module info to look for.</param>
        /// <returns><see cref="DeviceItemInfo"/> instance of matching entry or <value>null</value> if no  matching entry could be found.</returns>
        public DeviceItemInfo Get(IJetModule jetModule)
        {
            var modFamily = Solnolia.Common.Hardware.HardwareConfigurationUtilities.GetOsciGroup(jetModule);
            // With duplicate families in the file, the first one in file order wins. Returns null
            // when no family matches.
            return _deviceTypeInfos.FirstOrDefault(d => Equals(d.ModuleFamily, modFamily));
        }

        /// <summary>
        /// All device infos existing in the V/O configuration.
        /// </summary>
        public IEnumerable<DeviceItemInfo> Items
        {
            get { return _deviceTypeInfos; }
        }

        public string GetSymbolicName(string itemID)
        {
            foreach (var deviceTypeInfo in _deviceTypeInfos)
            {
                foreach (var valueGroup in deviceTypeInfo.ValueGroups)
                {
                    // The static Equals also copes with a null itemID. The first match in file
                    // order wins, even if later devices reuse the id with another symbolic name.
                    var itemInfo = valueGroup.Items.FirstOrDefault(i => Equals(i.ID, itemID));
                    if (itemInfo != null)
                        return itemInfo.SymbolicName;
                }
            }
            // Null when the id is found in no group of any device.
            return null;
        }
        #endregion

        #region Private helpers

        /// <summary>
        /// Read the configuration from the embedded xml file (from <paramref name="filename"/>).
        /// </summary>
        /// <returns>The readonly data of the configuration stored as a varying list of <see cref="DeviceItemInfo"/>.</returns>
        private static IEnumerable<DeviceItemInfo> ReadFromFile(string filename)
        {
            var deviceTypeInfosTmp = new List<DeviceItemInfo>();

            var resManager = MotionResources.GetResourceManager(typeof(DeviceValueWizardInfo));
            var assembly = Assembly.GetExecutingAssembly();
            // Manifest resource name, e.g.
            // "Solnolia.Motion.DeviceValueWizard.DeviceValueWizardInfo_Setup.xml" for the setup
            // file.
            var fullname = typeof(DeviceValueWizardInfo).Namespace + "." + filename;

            var doc = new XmlDocument();
            using (var stream = XmlUtilities.GetStream(filename, assembly, fullname))
            {
                XmlUtilities.LoadXmlWithoutComments(doc, stream);
            }

            var nodelist = doc.SelectNodes("//Module");
            if (nodelist != null) foreach (XmlElement node in nodelist)
                {
                    // Any exception while reading one Module element drops that whole module,
                    // including groups already built for it. The remaining modules are still
                    // loaded.
                    try
                    {
                        var typeName = XmlUtilities.GetValue<string>(node, "@type");
                        var valueGroups = new List<GroupItemInfo>();

                        XmlNodeList valueAccesses = node.SelectNodes("./ValueAccess");
                        if (valueAccesses == null)
                            continue;

                        foreach (XmlElement valueAccess in valueAccesses)
                        {
                            if (valueAccess == null)
                                continue;

                            // Enum.Parse throws for a type attribute that is no AccessType name or
                            // is missing, which discards the whole module entry.
                            var accessType = ((AccessType) Enum.Parse(typeof (AccessType), XmlUtilities.GetValue<string>(valueAccess, "@type")));
                          
                          var valueGroupNodes = valueAccess.SelectNodes("./ValueGroup");
                          if (valueGroupNodes != null)
                          {
                          foreach (XmlElement valueGroup in valueGroupNodes)
                              {
                                  var items = new List<DataItemInfo>();
                                
                                  // Outside developer mode only items without a devOnly attribute
                                  // or with devOnly="false" are read, so any other value such as
                                  // "true" hides the item. In developer mode every item is read.
                                  var itemNodes = valueGroup.SelectNodes("./Item" + (IsDeveloperMode ? string.Empty : "[not(@devOnly) or @devOnly=\"false\"]"));
                                  if (itemNodes != null)
                                      foreach (XmlElement item in itemNodes)
                                      {
                                          // An item without an id gets "???". The symbolic name
                                          // falls back to the id.
                                          var id = XmlUtilities.GetValue<string>(item, "@id", "???");
                                          var symbolicName = XmlUtilities.GetValue<string>(item, "@symbolicName", id);

                                            {
                                               var itemInfo = DataItemInfo.Create(id, accessType, symbolicName);
                                               items.Add(itemInfo);
                                            }
                                      }

                                  var groupId = XmlUtilities.GetValue<string>(valueGroup, "@id", "???");
                                  var resxId = XmlUtilities.GetValue<string>(valueGroup, "@resxID", "???");
                                  var groupName = string.Empty;
                                  if (!string.IsNullOrEmpty(resxId))

                                      groupName = resManager.GetString(resxId);
                                
                                  // A group whose items were all filtered out or absent is not
                                  // added, so the wizard never shows empty file groups.
                                  if (items.Any())
                                  {
                                      var valueGroupInfo = new GroupItemInfo(groupId, groupName, accessType, items);
                                      valueGroups.Add(valueGroupInfo);
                                  }
                              }

                             
                          // Add User defined properties & CANopen and Property Administration "Group"
                            if (accessType == AccessType.CANopen)
                            {
                                // Expert groups are appended after the groups read from the file,
                                // so each is the last group of its access block.
                                var ValueGroupItems = new List<DataItemInfo> {DataItemInfo.UserDefCANopen};

                                var valueGroupInfoUddCanOpen = new GroupItemInfo(Group_CO_ExpertGroup, resManager.GetString("ValueGroup_ExpertMode"),accessType, ValueGroupItems);
                                valueGroups.Add(valueGroupInfoUddCanOpen);
                            }

                            // The Property expert group is added only in developer mode. The
                            // CANopen and OsciSignal expert groups are added whenever that access
                            // type occurs.
                            if ((accessType == AccessType.Property) && (IsDeveloperMode))
                            {
                                var ValueGroupItems = new List<DataItemInfo> {DataItemInfo.UserDefProperty};
                                var valueGroupInfo = new GroupItemInfo(Group_DP_ExpertGroup, resManager.GetString("ValueGroup_ExpertMode"),accessType, ValueGroupItems);
                                valueGroups.Add(valueGroupInfo);
                            }

                            if (accessType == AccessType.OsciSignal)
                            {
                                var ValueGroupItems = new List<DataItemInfo> {DataItemInfo.UserDefOsciSignal};
                                var valueGroupInfo = new GroupItemInfo(Group_SIG_ExpertGroup, resManager.GetString("ValueGroup_ExpertMode"), accessType, ValueGroupItems);
                                valueGroups.Add(valueGroupInfo);
                            }
                          }
                        }

                        var deviceInfo = new DeviceItemInfo(typeName, typeName, valueGroups);
                        deviceTypeInfosTmp.Add(deviceInfo);
                    }
                    catch (Exception)
                    {

                    }
                }

            // Wrapped read-only so callers of Items cannot change the shared static configuration.
            return deviceTypeInfosTmp.AsReadOnly();
        } 

        #endregion //Private helpers

        #region Test helpers

        /// <summary>
        /// Dump the configuration to the file "c:\OsciWizardConfig.txt"
        /// </summary>
        private void DumpOsciConfiguration()
        {
            var txt = new StringBuilder();
            foreach (var deviceItemInfo in _deviceTypeInfos)
            {
                txt.AppendLine("------------------------------------");
                txt.AppendLine("Module Familiy: " + deviceItemInfo.ModuleFamily);
                txt.AppendLine("------------------------------------");

                foreach (var mFValueGroupInfo in deviceItemInfo.ValueGroups.ToList())
                {
                    txt.AppendLine(" ");
                    txt.AppendLine(string.Format("Value Group '{0}'", mFValueGroupInfo.Name));

                    foreach (var mFValueInfo in mFValueGroupInfo.Items.ToList())
                        txt.AppendLine(string.Format("- Item '{0}'): {1}", mFValueInfo.ID, mFValueInfo.Name));
                }
                txt.AppendLine(" ");
                txt.AppendLine(" ");
            }

            File.WriteAllText("c:\\OsciWizardConfig.txt", txt.ToString());
        }
        #endregion //Test helpers

        #region Nested Types

        /// <summary>
        /// Selects which of the three static instances, and thus which embedded file, a wizard
        /// works with.
        /// </summary>
        public enum WizardInfoKind
        {
            External,
            Internal,
            Setup
        }

        #endregion // Nested Types
    }
}
