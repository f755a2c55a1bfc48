/*
 * Builds a read-only catalog of CANopen object data items from an embedded XML resource. Each
 * object element, or each sub-object of an element that has a subNumber attribute, becomes one
 * item whose ID combines the prefix, the hex index and the sub-index. Virtual items from the same
 * document are appended, and the list is then expanded. The static constructor fills per-ID
 * availability and editability rules, and the static accessors read the stored CANopen index,
 * sub-index and data type back from items built here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using static Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

namespace Solnolia.Motion.Data
{
	public class CANopenObjectInfo : ZenriLixDataItemInfos
	{
		#region inner classes

		/// <summary>
		/// One CANopen object or sub-object parsed from XML. Besides the usual data item
		/// properties, it keeps the numeric object index, sub-index and data type code.
		/// </summary>
		private class CANopenObjectDataItemInfo : JetDataItemInfo
		{
			private const string ID_PREFIX = "CO";

			private readonly string _id;

			private readonly string _type;

			private readonly string _unit;

			private readonly bool _isReadOnly;

			private readonly int _objIndex;

			private readonly int _subIndex;

			private readonly int _dataType;

			private readonly bool _osci;

			private readonly NameInfo _nameInfo;

			/// <summary>
			/// Turns a CANopen data type code into the type name used by the data item. All integer
			/// widths collapse to "int", both real widths to "double", and codes without a mapping
			/// give "null". For example, 0x07 gives "int" and 0x11 gives "double".
			/// </summary>
			private static string GetDataType(int canOpenDataType)
			{
				switch (canOpenDataType)
				{
					case 0x01: // bool
						return "bool";

					case 0x02: // int8
					case 0x03: // int16
					case 0x04: // int32
					case 0x05: // uint8
					case 0x06: // uint16
					case 0x07: // uint32
						return "int";

					case 0x08: // real32
						return "double";

					case 0x09: // visiblestring
					case 0x0A: // octetstring
					case 0x0B: // unicodestring
						return "string";

					case 0x0C: // time of day
					case 0x0D: // time difference
					case 0x0E:
					case 0x0F: // domain (do not use)
						return "null";

					case 0x10: // int24
						return "int";

					case 0x11: // real64
						return "double";

					case 0x12: // int40
					case 0x13: // int48
					case 0x14: // int56
					case 0x15: // int64
					case 0x16: // uint24
						return "int";

					case 0x17: // reserved
						return "null";

					case 0x18: // uint40
					case 0x19: // uint48
					case 0x1A: // uint56
					case 0x1B: // uint64
						return "int";

					default:
						return "null";
				}
			}

			/// <summary>
			/// Convenience ctor to be called by parent class.
			/// </summary>
			public CANopenObjectDataItemInfo(XmlElement xmlElement, IJetResourceManager resourceManager)
				: base(xmlElement, resourceManager, motionEnums)
			{
				// A sub-object takes its index from its parent object element; a plain object uses
				// its own index and sub-index "00".
				var ecatSubObject = xmlElement.Name.Equals("CANopenSubObject");
				var parentNode = ecatSubObject ? (XmlElement)xmlElement.ParentNode : xmlElement;

				var indexStr = parentNode.GetAttribute("index");
				var subIndexStr = ecatSubObject ? xmlElement.GetAttribute("subIndex") : "00";
				// When no dataType attribute is present the code is "04", which parses to 4 and
				// maps to "int".
				var dataTypeStr = XmlUtilities.GetValue(xmlElement, "@dataType", "04");

				// Index, sub-index and data type are parsed as hexadecimal, so index "607A" gives
				// 0x607A; a value that is not valid hex throws FormatException.
				_objIndex = int.Parse(indexStr, System.Globalization.NumberStyles.HexNumber);
				_subIndex = ecatSubObject ? int.Parse(subIndexStr, System.Globalization.NumberStyles.HexNumber) : 0;
				_dataType = int.Parse(dataTypeStr, System.Globalization.NumberStyles.HexNumber);

				// The ID reuses the attribute text as written. For example, index "607A" with no
				// sub-object gives "CO607A00", and sub-object "01" gives "CO607A01".
				_id = string.Format("{0}{1}{2}", ID_PREFIX, indexStr, subIndexStr);
				_type = GetDataType(_dataType);
				_unit = XmlUtilities.GetValue(xmlElement, "@unit", string.Empty);
				// Read-only when accessType is missing or equals "ro"; any other value makes the
				// item writable.
				_isReadOnly = XmlUtilities.GetValue(xmlElement, "@accessType", "ro").Equals("ro");
				_osci = XmlUtilities.GetValue<bool>(xmlElement, "@osci");
				_nameInfo = new NameInfo(xmlElement.SelectSingleNode("Name"), ResourceManager);
				if (ecatSubObject)
				{
					// Only sub-objects take a group, read from the parent object's Group element.
					_group = XmlUtilities.GetValue(parentNode, "Group", string.Empty);
				}
			}

			public override string ID
			{
				get { return _id; }
			}

			public override string Type
			{
				get { return _type; }
			}

			public override string Unit
			{
				get { return _unit; }
			}

			public override string Name
			{
				get { return _nameInfo.Name; }
			}

			public override bool Osci
			{
				get { return _osci; }
			}

			public override bool IsReadOnly
			{
				get { return _isReadOnly; }
			}

			public int CanOpenObjectIndex
			{
				get { return _objIndex; }
			}

			public int CanOpenSubIndex
			{
				get { return _subIndex; }
			}

			public int CanOpenDataType
			{
				get { return _dataType; }
			}
		}

		#endregion inner classes

		private delegate bool FctIsAvailable(IJetModule module, Version osVersion);

		private delegate bool FctCanEdit(IJetDataItemInfo itemInfo,
									    JetConnectionState connectionState);

		#region member

		private const string XML_FILENAME = "CANopenObjectInfo.xml";

		private static volatile IEnumerable<IJetDataItemInfo> _items;

		#endregion member

		#region static ctor

		static CANopenObjectInfo()
		{
			// Both predicates ignore the OS version and return false for any module that is not an
			// IAxis.
			IsJM1xxx = (module, osVersion) =>
			{
				var axis = module as IAxis;
				return axis != null && axis.Info.DriveType.IsJetMove1xxx;
			};
			IsEtherCATDrive = (module, osVersion) =>
			{
				var axis = module as IAxis;
				return axis != null && axis.Info.DriveType.IsEthetCAT;
			};
			availableMap = new Dictionary<string, FctIsAvailable>();

			// Must be assigned before InitEditableMap runs, because Add stores the field's current
			// value.
			Always = (info, conn) =>
			{
				return true;
			};
			editableMap = new Dictionary<string, FctCanEdit>();

			InitAvailableMap();
			InitEditableMap();
		}

		#endregion static ctor

		#region public methods

		public static IEnumerable<IJetDataItemInfo> Items
		{
			get
			{
				// Double-checked lock on the class type: only the first caller parses the XML, and
				// the volatile field publishes the finished list.
				if (_items == null)
				{
					lock (typeof(CANopenObjectInfo))
					{
						if (_items == null)
						{
							_items = LoadCANopenObjectInfo().AsReadOnly();
						}
					}
				}

				return _items;
			}
		}

		public static IJetDataItemInfo GetItem(string id)
		{
			// Returns null when the ID matches no item or several items.
			var itemList = Items.Where(i => object.Equals(i.ID, id)).ToList();
			if (itemList.Count() != 1)
			{
				return null;
			}

			return itemList.ElementAt(0);
		}

		public static bool Exists(string id)
		{
			return !string.IsNullOrEmpty(id) && Items.Any(i => object.Equals(i.ID, id));
		}

		/// <summary>
		/// Returns -1 for any item not built by this class, including virtual items and null. The
		/// same holds for GetObjIndex and GetSubIndex.
		/// </summary>
		public static int GetDataType(IJetDataItemInfo itemInfo)
		{
			var canOpenInfo = itemInfo as CANopenObjectDataItemInfo;
			if (canOpenInfo != null)
			{
				return canOpenInfo.CanOpenDataType;
			}

			return -1;
		}

		public static int GetObjIndex(IJetDataItemInfo itemInfo)
		{
			var canOpenInfo = itemInfo as CANopenObjectDataItemInfo;
			if (canOpenInfo != null)
			{
				return canOpenInfo.CanOpenObjectIndex;
			}

			return -1;
		}

		public static int GetSubIndex(IJetDataItemInfo itemInfo)
		{
			var canOpenInfo = itemInfo as CANopenObjectDataItemInfo;
			if (canOpenInfo != null)
			{
				return canOpenInfo.CanOpenSubIndex;
			}

			return -1;
		}

		#endregion public methods

		#region private methods

		private CANopenObjectInfo()
		{
		}

		private static List<IJetDataItemInfo> LoadCANopenObjectInfo()
		{
			var resourceManager = MotionResources.GetResourceManager(typeof(CANopenObjectInfo));

			var thisExeAssembly = Assembly.GetExecutingAssembly();
			// The resource name is the namespace of JM2xxRegisterInfo followed by the XML file
			// name.
			var fileName = typeof(JM2xxRegisterInfo).Namespace + "." + XML_FILENAME;
			var dataItemInfos = new List<JetDataItemInfo>();

			var xmlDoc = new XmlDocument();
			using (var stream = XmlUtilities.GetStream(XML_FILENAME,
					  thisExeAssembly,
					  fileName))
				XmlUtilities.LoadXmlWithoutComments(xmlDoc, stream);

			var objectNodes = xmlDoc.SelectNodes("//CANopenObject");
			if (objectNodes != null)
			{
				foreach (XmlElement xmlElement in objectNodes)
				{
					// An object with a subNumber attribute is not added itself; instead, each of
					// its CANopenSubObject children becomes an item.
					if (xmlElement.HasAttribute("subNumber"))
					{
						foreach (XmlElement subObjectNode in xmlElement.SelectNodes("./CANopenSubObject"))
						{
							var dataItemInfo = new CANopenObjectDataItemInfo(subObjectNode, resourceManager);
							dataItemInfos.Add(dataItemInfo);
						}
					}
					else
					{
						var dataItemInfo = new CANopenObjectDataItemInfo(xmlElement, resourceManager);
						dataItemInfos.Add(dataItemInfo);
					}
				}
			}

			// add virtual items
			dataItemInfos.AddRange(
				GetVirtualDataItems(xmlDoc, motionEnums, resourceManager));

			// resolve array items
			return ExpandDataItemList(dataItemInfos);
		}

		#endregion private methods

		#region availability

		private static readonly FctIsAvailable IsJM1xxx;
		private static readonly FctIsAvailable IsEtherCATDrive;
		private static readonly Dictionary<string, FctIsAvailable> availableMap;
		
		private static readonly FctCanEdit Always;
		private static readonly Dictionary<string, FctCanEdit> editableMap;

		private static void InitAvailableMap()
		{
			// Keys are object-level IDs (prefix plus four-character index), so one rule covers
			// every sub-index of that object.
			availableMap.Add("CO1017", (module, osVersion) => true);
			availableMap.Add("CO212E", IsJM1xxx);
			availableMap.Add("CO214C", IsJM1xxx);
			availableMap.Add("CO219B", IsJM1xxx);
		}

		public static bool IsAvailable(string jetID, IJetModule module)
		{
			if (module == null || !Exists(jetID))
			{
				return false;
			}

			// The version stays null; none of the registered predicates reads it.
			Version version = null;

			// Cuts the ID down to its object part, so "CO212E01" is looked up as "CO212E".
			string jetGroup = jetID.Substring(0, 6);
			// Unlike the axis special items, objects without a rule default to available.
			var availability = true;
			if (availableMap.ContainsKey(jetGroup))
			{
				availability = availableMap[jetGroup](module, version);
			}

			return availability;
		}

		private static void InitEditableMap()
		{
			editableMap.Add("CO1017", Always);
		}

		public static bool IsEditable(IJetDataItemInfo itemInfo,
									  JetConnectionState connectionState)
		{
			// A read-only item is never editable. For writable items, a registered rule can
			// override the result, and "CO1017" is always editable.
			bool isEditable = !itemInfo.IsReadOnly;

			if (isEditable)
			{
				if (editableMap.ContainsKey(itemInfo.ID))
				{
					isEditable = editableMap[itemInfo.ID](itemInfo, connectionState);
				}
			}

			return isEditable;
		}

		#endregion availability
	}
}
