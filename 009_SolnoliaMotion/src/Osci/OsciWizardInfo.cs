/*
 * Loads an XML file from the installation directory once, in the static constructor, describing
 * which registers the scope wizard offers per module family, and answers lookups from the
 * resulting dictionary. ReadXml walks each Groups element (one per axis type), its Group elements
 * and their space-separated member IDs. It resolves each ID to a Register element for its name and
 * bit list, and to data item info through a prefix mapping. Exists and Get look up by module
 * family, while the ID checks search every family. If loading fails in the static constructor,
 * every use of the type throws TypeInitializationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;


namespace Solnolia.Motion.Osci
{
	public class OsciWizardInfo
	{
		private const string xmlFileName = @"Wizard\Motion\ScopeWizard\JSMotionScopeWizard.xml";

		/// <summary>
		/// Keyed by module family; a second Groups element with the same family makes Add throw
		/// during loading.
		/// </summary>
		private static readonly Dictionary<string, OsciModuleInfo> map;

		static OsciWizardInfo()
		{
			map = new Dictionary<string, OsciModuleInfo>();

			ReadXml();
		}

		public static bool Exists(IJetModule jetModule)
		{
			return map.ContainsKey(jetModule.ModuleFamily);
		}

		/// <summary>
		/// Returns null for an empty or unknown module family instead of throwing.
		/// </summary>
		public static OsciModuleInfo Get(IJetModule jetModule)
		{
			string moduleFamily = jetModule.ModuleFamily;
			if (string.IsNullOrEmpty(moduleFamily) || !map.ContainsKey(moduleFamily))
				return null;
			return map[moduleFamily];
		}

		public static IEnumerable<OsciModuleInfo> Items
		{
			get { return map.Values.AsEnumerable(); }
		}

		/// <summary>
		/// Searches all families, so an ID valid for any module family counts as valid.
		/// </summary>
		public static bool IsValidGroupID(string groupID)
		{
			return map.Values.Any(module => module.Groups.Any(group => group.ID.Equals(groupID)));
		}

		public static bool IsValidItemID(string itemID)
		{
			return map.Values.Any(module => module.Groups.Any(group => group.Items.Any(item => item.ID.Equals(itemID))));
		}

		/// <summary>
		/// Writes one trace line per item, prefixed by its group name, under a header for each
		/// family.
		/// </summary>
		private static void Dump()
		{
			var sb = new StringBuilder();
			foreach (var module in map)
			{
				sb.AppendLine("=== Module Family: " + module.Key + " ===");
				foreach (var group in module.Value.Groups)
				{
					foreach (var item in group.Items)
					{
						sb.AppendLine(string.Format("- {0} - {1}", group.Name, item.Name));
					}
				}
			}

			System.Diagnostics.Trace.WriteLine(sb.ToString());
		}

		private static void ReadXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(ApplicationInfo.InstallationDir.FullName, xmlFileName));
			foreach (XmlNode groupsNode in doc.SelectNodes("/MotionScopeWizard/Groups"))
			{
				string axisType = XmlUtilities.GetValue<string>(groupsNode, "@axisType");
				// "MC-Tec" is stored under family "MC-Techno"; every other axis type is used
				// unchanged. OsciModuleInfo keeps both values.
				string moduleFamily = axisType.Equals("MC-Tec") ? "MC-Techno" : axisType;
				List<OsciItemGroup> items = new List<OsciItemGroup>();
				foreach (XmlNode groupNode in groupsNode.SelectNodes("./Group"))
				{
					string groupId = XmlUtilities.GetValue<string>(groupNode, "@id", string.Empty);
					string groupName = XmlUtilities.GetValue<string>(groupNode, "@name", string.Empty);
					List<OsciItem> oscis = new List<OsciItem>();
					foreach (XmlNode membersNode in groupNode.SelectNodes("./Members"))
					{
						string memberIDs = XmlUtilities.GetValue<string>(membersNode, "@memberIDs", string.Empty);
						string[] memberArray = memberIDs.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						foreach (string id in memberArray)
						{
							// The member ID is inserted into the XPath as is; the register's name
							// and bits come from this element.
							XmlNode registerNode = doc.SelectSingleNode(string.Format("/MotionScopeWizard/Registers/Register[@id='{0}']", id));
							IJetDataItemInfo jdii = GetJetDataItemInfo(id);
							List<IJetBitItemInfo> jbis = new List<IJetBitItemInfo>();
							foreach (XmlNode bitNode in registerNode.SelectNodes("./Bits/Bit"))
							{
								// A Bit element without a bit attribute yields -1.
								int bit = XmlUtilities.GetValue<int>(bitNode, "@bit", -1);
								IJetBitItemInfo jbi = GetJetDataItemInfo(jdii, bit);
								jbis.Add(jbi);
							}
							string name = XmlUtilities.GetValue<string>(registerNode, "@name", string.Empty);
							oscis.Add(new OsciItem(id, name, jbis)); 
						}
					}
					items.Add(new OsciItemGroup(groupId, groupName, oscis.AsReadOnly()));
				}

				var module = new OsciModuleInfo(axisType, moduleFamily, items);
				map.Add(module.ModuleFamily, module);
			}
		}

		/// <summary>
		/// Maps wizard prefixes to data item prefixes, for example "JM2xx_123" to "DR123", and then
		/// picks the table by the new prefix. Replace rewrites every occurrence, not only a leading
		/// one. IDs matching no prefix yield null.
		/// </summary>
		private static IJetDataItemInfo GetJetDataItemInfo(string osciID)
		{
			var registerID = osciID;
			registerID = registerID.Replace("JM2xx_", "DR");
			registerID = registerID.Replace("JM1xxx_", "DP");
			registerID = registerID.Replace("MC_AX_", "MC01");
			registerID = registerID.Replace("MC_TAX_", "MC02");
			registerID = registerID.Replace("MC_GEO_", "MC03");
			IJetDataItemInfo info = null;
			if (registerID.StartsWith("DR"))
			{
				info = DriveDataItemInfo.GetItem(registerID);
			}
			else if (registerID.StartsWith("DP"))
			{
				info = DriveParameterInfo.GetItem(registerID);
			}
			else if (registerID.StartsWith("MC"))
			{
				info = MCDataItemInfo.GetItem(registerID);
			}
			return info;
		}

		/// <summary>
		/// Builds the bit ID as "parent.bit", for example "DR123.4". A found item must be an
		/// IJetBitItemInfo or the cast throws; null passes through.
		/// </summary>
		private static IJetBitItemInfo GetJetDataItemInfo(IJetDataItemInfo parent, int bit)
		{
			var bitID = string.Format("{0}.{1}", parent.ID, bit);
			IJetDataItemInfo info = null;
			if (bitID.StartsWith("DR"))
			{
				info = DriveDataItemInfo.GetItem(bitID);
			}
			else if (bitID.StartsWith("DP"))
			{
				info = DriveParameterInfo.GetItem(bitID);
			}
			else if (bitID.StartsWith("MC"))
			{
				info = MCDataItemInfo.GetItem(bitID);
			}
			return (IJetBitItemInfo)info;
		}

		public class OsciItem
		{
			public OsciItem(string id, string name, IEnumerable<IJetBitItemInfo> bits)
			{
				ID = id;
				Name = name;
				Bits = bits;
				// Info is resolved again from the ID through the same prefix mapping used during
				// loading.
				Info = GetJetDataItemInfo(id);
				// An item counts as an enum only when the info, its value info and its enum item
				// are all present.
				IsEnum = this.Info != null && this.Info.ValueInfo != null && this.Info.ValueInfo.EnumItem != null;
			}

			public string ID { get; private set; }

			public string Name { get; private set; }

			public IJetDataItemInfo Info { get; private set; }

			public bool IsEnum { get; private set; }

			public IEnumerable<IJetBitItemInfo> Bits { get; private set; }
		}

		public class OsciItemGroup
		{
			public OsciItemGroup(string id, string name, IEnumerable<OsciItem> items)
			{
				ID = id;
				Name = name;
				Items = items;
			}

			public string ID { get; private set; }

			public string Name { get; private set; }

			public IEnumerable<OsciItem> Items { get; private set; }
		}

		public class OsciModuleInfo
		{
			public OsciModuleInfo(string id, string moduleFamily, IEnumerable<OsciItemGroup> groups)
			{
				ID = id;
				ModuleFamily = moduleFamily;
				Groups = groups;
			}

			public string ID { get; private set; }

			public string ModuleFamily { get; private set; }

			public IEnumerable<OsciItemGroup> Groups { get; private set; }
		}
	}
}
