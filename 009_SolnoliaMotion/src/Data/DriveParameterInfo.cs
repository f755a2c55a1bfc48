/*
 * Loads drive parameter definitions from an embedded XML resource into a lazily built, read-only
 * item list and offers lookups over it. Each Parameter node becomes a DriveParameterDataItemInfo
 * whose numeric ID splits into a parameter set and a property ID, and a nested enum turns these
 * items into selectable options. Static rule tables decide availability per drive family and OS
 * version, and editability per connection and operating state. A last-calc table links some
 * parameters to virtual items so GetValueInfo can build range and last-value text. EnumInstance's
 * field initializer reads Items, so loading already happens during type initialization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using DriveType = Solnolia.Common.Hardware.DriveType;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

namespace Solnolia.Motion.Data
{
	/// <summary>
	/// Static-only catalog of drive parameter metadata; the private constructor below prevents
	/// instances.
	/// </summary>
	public class DriveParameterInfo : ZenriLixDataItemInfos
	{
		private DriveParameterInfo() { }

		/// <summary>
		/// Runs after all static field initializers, so the dictionaries the Init methods fill
		/// already exist when they are called.
		/// </summary>
		static DriveParameterInfo()
		{
			InitAvailableMap();
			InitEditableMap();
			InitLastCalcMap();
		}

		/// <summary>
		/// Builds the full item list once; called only from the Items getter under its lock.
		/// </summary>
		private static List<IZenriLixDataItemInfo> LoadAnyDriveParameterInfo()
		{
			var resourceMgr = new MotionResources.JetResourceManager(DriveParameterInfoResx.ResourceManager);
			var exec = Assembly.GetExecutingAssembly();
			// The manifest resource name is the class namespace plus the file name, so moving the
			// class to another namespace changes the name looked up.
			var res = typeof(DriveParameterInfo).Namespace + ".DriveParameterInfo.xml";
			var infos = new List<ZenriLixDataItemInfos.ZenriLixDataItemInfo>();

			var xmlDoc = new XmlDocument();
			// A null resolver stops the XML loader from fetching external DTDs or entities while
			// parsing the resource.
			xmlDoc.XmlResolver = null;
			using (var stream = XmlUtilities.GetStream("DriveParameterInfo.xml", exec, res))
			{
				xmlDoc.Load(stream);
			}

			// The XPath matches every Parameter element at any depth, in document order, so option
			// order follows the XML.
			foreach (XmlNode xmlNode in xmlDoc.SelectNodes("//Parameter"))
			{
				var paramInfo = new DriveParameterDataItemInfo(xmlNode, resourceMgr);
				infos.Add(paramInfo);
			}

			// Virtual items are appended after the real parameters, and the base helper's expanded
			// list is what Items finally exposes.
			infos.AddRange(ZenriLixDataItemInfos.GetVirtualDataItems(xmlDoc));

			return ZenriLixDataItemInfos.ExpandDataItemList(infos);
		}

		// =====================================================================
		// PUBLIC ENUM INSTANCES

		public static readonly IJetEnumItem EnumInstance = new DriveParameterEnum();

		// =====================================================================
		// DATA ITEM INFOS

		private class DriveParameterDataItemInfo : ZenriLixDataItemInfos.ZenriLixDataItemInfo
		{
			/// <summary>
			/// Only the length of this prefix is used: the first two characters of ID are cut off
			/// whatever they are.
			/// </summary>
			private static readonly string ID_PREFIX = "DP";

			private readonly int id;
			private readonly string paramGroup;
			private readonly bool requiresReboot;

			/// <summary>
			/// Optional XML content falls back to defaults: requiresReboot to false when the
			/// attribute is missing, Group to an empty string.
			/// </summary>
			public DriveParameterDataItemInfo(XmlNode xmlNode, IJetResourceManager resourceMgr) : base(xmlNode, resourceMgr, motionEnums)
			{
				// attributes
				requiresReboot = XmlUtilities.GetValue(xmlNode, "@requiresReboot", false);

				// elements
				paramGroup = XmlUtilities.GetValue(xmlNode, "Group", string.Empty);

				// set id
				var idParts = ID.Substring(ID_PREFIX.Length).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
				// Only the part before the first dot is parsed. Example: "DP030105.2" becomes
				// "030105" and then 30105; int.Parse throws if that part is not a plain integer.
				this.id = int.Parse(idParts[0]);
			}

			/// <summary>
			/// The set is the digits above the last four. Example: 30105 gives set 3 and, below,
			/// PropertyID 105.
			/// </summary>
			public int PropertySet { get { return this.id / 10000; } }
			public int PropertyID { get { return this.id % 10000; } }
			public string Group { get { return this.paramGroup; } }
		}

		/// <summary>
		/// Name that prefers a localized resource entry keyed by the parameter ID and keeps the XML
		/// text as fallback.
		/// </summary>
		protected class DriveParameterNameInfo : JetDataItemInfos.NameInfo
		{
			private readonly string id;
			private readonly string defaultName;

			public DriveParameterNameInfo(string ID, XmlNode nameNode, IJetResourceManager resourceManager) : base(nameNode, resourceManager)
			{
				id = ID;
				defaultName = XmlUtilities.GetValue<string>(nameNode, ".");
			}

			public override string Name
			{
				get
				{
					// A missing or empty resource entry falls through to the node's own text, so
					// untranslated parameters still show a name.
					var value = DriveParameterInfoResx.ResourceManager.GetString(id);
					if (!string.IsNullOrEmpty(value)) return value;
					return defaultName;
				}
			}
		}

		// =====================================================================
		// ENUM

		private class DriveParameterEnum : IJetEnumItem
		{
			public DriveParameterEnum()
			{
				// Options are built once, in Items order; entries of Items that are not
				// DriveParameterDataItemInfo, such as items added by other helpers, get no option.
				var options = DriveParameterInfo.Items.OfType<DriveParameterDataItemInfo>().Select(i => new Option(i));
				Options = options.ToList().AsReadOnly();
			}

			public string ID { get { return "DriveParameterEnum"; } }
			public string Name { get { return ID; } }
			public IEnumerable<IJetEnumOption> Options { get; private set; }

			public IJetEnumOption GetOption(string id)
			{
				// Returns null when no option has this ID.
				return Options.FirstOrDefault(e => e.ID == id);
			}

			public IJetEnumOption GetOption(int value)
			{
				// Option values are PropertyID only, so parameters from different sets can share a
				// value; FirstOrDefault then returns the first of them.
				return Options.FirstOrDefault(e => e.Value == value);
			}

			private class Option : IJetEnumOption
			{
				private readonly string displayName;

				public Option(DriveParameterDataItemInfo info)
				{
					ID = info.ID;
					Name = info.Name;
					Value = info.PropertyID;

					// Example shape: "Group.Name - Type (= 105)", with every "!" removed from the
					// name and surrounding spaces trimmed; the value shown is PropertyID, not the
					// full ID.
					displayName = string.Format("{0}.{1} - {2} (= {3})", info.Group, info.Name.Replace("!", string.Empty).Trim(), info.Type, Value);
				}

				public string ID { get; private set; }
				public string Name { get; private set; }
				public int Value { get; private set; }

				public override string ToString()
				{
					return displayName;
				}
			}
		}

		/// <summary>
		/// Filters by ID text, not by PropertySet. Example: parameterSet 3 gives prefix "DP03",
		/// matching IDs such as "DP030105"; a set above 99 formats as three digits.
		/// </summary>
		public static IEnumerable<IJetEnumOption> GetEnumOptions(int parameterSet)
		{
			string prefix = string.Format("DP{0:00}", parameterSet);
			return EnumInstance.Options.Where(o => o.ID.StartsWith(prefix)).ToList();
		}

		// =====================================================================
		// PUBLIC PROPERTIES

		private static IEnumerable<IZenriLixDataItemInfo> items;
		/// <summary>
		/// Double-checked lazy load: the outer null test skips the lock once loaded, and the inner
		/// test stops a second thread that waited on the lock from loading again.
		/// </summary>
		public static IEnumerable<IZenriLixDataItemInfo> Items
		{
			get
			{
				if (items == null)
				{
					lock (typeof(DriveDataItemInfo))
					{
						if (items == null)
						{
							var list = LoadAnyDriveParameterInfo();
							items = list.AsReadOnly();
						}
					}
				}
				return items;
			}
		}

		/// <summary>
		/// Returns null both when the ID is unknown and when several items share it; Count
		/// enumerates the whole filtered sequence.
		/// </summary>
		public static IZenriLixDataItemInfo GetItem(string id)
		{
			var items = Items.Where(i => i.ID.Equals(id));
			if (items.Count() != 1)
				return null;
			else
				return items.ElementAt(0);
		}

		public static bool Exists(string id)
		{
			return Items.Any(i => i.ID.Equals(id));
		}

		// =====================================================================
		// AVAILABLE MAP

		private static readonly Dictionary<string, Func<DriveType, Version, bool>> availableMapJM1xxx = new Dictionary<string, Func<DriveType, Version, bool>>();
		private static readonly Dictionary<string, Func<DriveType, Version, bool>> availableMapJM3xxx = new Dictionary<string, Func<DriveType, Version, bool>>();

		private static void InitAvailableMap()
		{
		}

		/// <summary>
		/// Null or empty input yields false. With no map entry the result is true only for JetMove
		/// 1xxx or 3xxx drives; a map entry replaces that default with its own check. If a drive
		/// reports both families, the 1xxx map wins when it has the ID.
		/// </summary>
		public static bool IsAvailable(string jetID, DriveType driveType, Version osVersion)
		{
			if (driveType == null || osVersion == null || string.IsNullOrEmpty(jetID))
				return false;

			var isSupported = driveType.IsJetMove1xxx || driveType.IsJetMove3xxx; // default value
			if (driveType.IsJetMove1xxx && availableMapJM1xxx.ContainsKey(jetID))
			{
				var jm1xxxAvailableMethod = availableMapJM1xxx[jetID];
				isSupported = jm1xxxAvailableMethod(driveType, osVersion);
			}
			else if (driveType.IsJetMove3xxx && availableMapJM3xxx.ContainsKey(jetID))
			{
				var jm3xxxAvailableMethod = availableMapJM3xxx[jetID];
				isSupported = jm3xxxAvailableMethod(driveType, osVersion);
			}

			return isSupported;
		}

		/// <summary>
		/// Checks each warning type against an availability entry named "DR581.&lt;value&gt;";
		/// example: value 7 is looked up as "DR581.7".
		/// </summary>
		public static List<IJetEnumOption> GetSupportedWarnings(Common.Hardware.IAxis axis, Version osVersion)
		{
			var warningTypesEnum = ZenriLixEnums.Get().GetEnumItem("WarningTypes");
			var list = new List<IJetEnumOption>();

			foreach (var enumOption in warningTypesEnum.Options)
				if (IsAvailable(string.Format("DR581.{0}", enumOption.Value), axis.Info.DriveType, osVersion))
					list.Add(enumOption);

			return list;
		}

		public static bool IsWarningSupported(Common.Hardware.IAxis axis, int warning)
		{
			// No OS version is known here, so the lowest version is used.
			return IsAvailable(string.Format("DR581.{0}", warning), axis.Info.DriveType, new Version());
		}

		// =====================================================================
		// EDITABLE MAP

		private static void InitEditableMap()
		{
		}

		/// <summary>
		/// Shared predicates for editableMap entries; each gets the item, connection state and
		/// operating state and ignores what it does not need.
		/// </summary>
		private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Always = (info, conn, opState) => { return true; };
		private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Never = (info, conn, opState) => { return false; };
		private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Online = (info, conn, opState) => { return conn != JetConnectionState.Offline; };
		private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Offline = (info, conn, opState) => { return conn == JetConnectionState.Offline; };
		private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> OfflineOrDisabled = (info, conn, opState) => { return conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled; };
		private static readonly Dictionary<string, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool>> editableMap = new Dictionary<string, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool>>();

		/// <summary>
		/// Read-only items are never editable; a map entry is only consulted for otherwise editable
		/// items, so it can withdraw editability but never grant it.
		/// </summary>
		public static bool IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
		{
			var editable = !itemInfo.IsReadOnly;
			if (editable && editableMap.ContainsKey(itemInfo.ID))
			{
				var editableMethod = editableMap[itemInfo.ID];
				editable = editableMethod(itemInfo, connectionState, operatingState);
			}
			return editable;
		}

		// =====================================================================
		// LAST CALC

		private static readonly Dictionary<string, string> lastCalcMap = new Dictionary<string, string>();

		private static void InitLastCalcMap()
		{
			// Maps a drive parameter ID to the virtual item holding the value last calculated for
			// it, read by GetValueInfo.
			lastCalcMap.Add("DR118", "VIRT.LastCalc.MaximumMotorSpeed");
			lastCalcMap.Add("DR124", "VIRT.LastCalc.SpeedControllerKp");
			lastCalcMap.Add("DR127", "VIRT.LastCalc.CurrentLimitation");
			lastCalcMap.Add("DR503", "VIRT.LastCalc.CurrentControllerKp");
			lastCalcMap.Add("DR504", "VIRT.LastCalc.CurrentControllerTn");
			lastCalcMap.Add("DR618", "VIRT.LastCalc.NominalCurrent");
			lastCalcMap.Add("DR619", "VIRT.LastCalc.OverloadFactor");
			lastCalcMap.Add("DR628", "VIRT.LastCalc.MomentOfInertia");
		}

		// =====================================================================
		// VALUE INFO

		/// <summary> Returns information about min, max, and default values for the specified IJetDataItem. </summary>
		public static string GetValueInfo(IJetDataItemBase item)
		{
			var sb = new StringBuilder();

			// min
			if (item is IJetNumericDataItem<double>)
			{
				// Bounds equal to the type's extreme values count as unbounded and print "-".
				// Example: min double.MinValue, max 10, default 2 gives "min: -, max: 10, default:
				// 2".
				var numItem = (IJetNumericDataItem<double>)item;
				var min = (double)Convert.ChangeType(numItem.MinValue, typeof(double));
				var max = (double)Convert.ChangeType(numItem.MaxValue, typeof(double));
				var def = (double)Convert.ChangeType(numItem.DefaultValue, typeof(double));
				var info = string.Format("min: {0}, max: {1}, default: {2}",
						 (min == double.MinValue ? "-" : min.ToString()),
						(max == double.MaxValue ? "-" : max.ToString()),
						def);
				sb.AppendLine(info);
			}
			else if (item is IJetNumericDataItem<int>)
			{
				// Same layout for integer items; items of any other numeric type get no range
				// line.
				var numItem = (IJetNumericDataItem<int>)item;
				var min = (int)Convert.ChangeType(numItem.MinValue, typeof(int));
				var max = (int)Convert.ChangeType(numItem.MaxValue, typeof(int));
				var def = (int)Convert.ChangeType(numItem.DefaultValue, typeof(int));
				var info = string.Format("min: {0}, max: {1}, default: {2}",
						 (min == int.MinValue ? "-" : min.ToString()),
						(max == int.MaxValue ? "-" : max.ToString()),
						def);
				sb.AppendLine(info);
			}

			// last calc
			var jetID = item.ItemInfo.ID;
			// The DR561 and DR621 branches below are else-branches of this test, so they only
			// apply to IDs absent from lastCalcMap.
			if (lastCalcMap.ContainsKey(jetID))
			{
				var jetIDLastCalc = lastCalcMap[jetID];
				// Line layout is "<label> <value> (<motor type>)"; an ID not matched in the chain
				// below leaves the value null, which string.Format writes as empty text.
				var lastCalcInfo = MotionResources.Strings.GetString(3005);

				// motor
				var motorType = GetValue<string>("VIRT.LastCalc.MotorType");

				// last calculated value
				string lastCalcValue = null;
				if (jetID.Equals("DR118")) lastCalcValue = GetValueAsString<double>(jetIDLastCalc);
				else if (jetID.Equals("DR127")) lastCalcValue = GetValueAsString<double>(jetIDLastCalc);
				else if (jetID.Equals("DR503")) lastCalcValue = GetValueAsString<double>(jetIDLastCalc);
				else if (jetID.Equals("DR504")) lastCalcValue = GetValueAsString<double>(jetIDLastCalc);
				else if (jetID.Equals("DR618")) lastCalcValue = GetValueAsString<double>(jetIDLastCalc);
				else if (jetID.Equals("DR619")) lastCalcValue = GetValueAsString<double>(jetIDLastCalc);
				else if (jetID.Equals("DR628")) lastCalcValue = GetValueAsString<double>(jetIDLastCalc);

				var info = string.Format("{0} {1} ({2})", lastCalcInfo, lastCalcValue, motorType);
				sb.AppendLine(info);
			}

			// DR561
			else if (jetID.Equals("DR561"))
			{
				var maxSetpoint = MotionResources.Strings.GetString(2125);
				// Symbolic bounds: the localized setpoint text appears twice with signs, e.g.
				// "min: -X, max: +X, default: -".
				var info = string.Format("min: -{0}, max: +{0}, default: -", maxSetpoint);
				sb.AppendLine(info);
			}

			// DR621
			else if (jetID.Equals("DR621"))
			{
				var maxSetpoint = MotionResources.Strings.GetString(2125);
				var ratedCurrent = MotionResources.Strings.GetString(2126);
				// Same as DR561, but each bound is shown as the setpoint text multiplied by the
				// rated-current text.
				var info = string.Format("min: -{0} * {1}, max: +{0} * {1}, default: -", maxSetpoint, ratedCurrent);
				sb.AppendLine(info);
			}

			return sb.ToString();
		}

		private static string GetValueAsString<T>(string jetID)
		{
			string valueText = null;
			// Doubles go through NumberUtilities.DoubleToString; any other type uses its own
			// ToString.
			if (typeof(T) == typeof(double))
			{
				var value = GetValue<double>(jetID);
				valueText = NumberUtilities.DoubleToString(value);
			}
			else
				valueText = GetValue<T>(jetID).ToString();
			return valueText;
		}

		private static T GetValue<T>(string jetID)
		{
			return default(T);
		}
	}
}
