/*
 * Builds a read-only catalog of axis virtual data items from an embedded XML resource, and keeps
 * per-ID rules for whether an item is available on a drive and whether it may be edited. The
 * static constructor fills both rule maps before any lookup runs. The first read of Items loads
 * the XML once, merges its enums into the shared enum set and caches the expanded list. GetItem,
 * Exists and IsAvailable all search that cached list.
 */
using System;
using System.Collections.Generic;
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
	public class AxisSpecialDataItemInfo : ZenriLixDataItemInfos
	{
		/// <summary>
		/// Key under which this item is registered in both the availability map and the editability
		/// map.
		/// </summary>
		public const string VIRT_AXIS_REQUIREDMOTORTORQUE = "VIRT.Axis.RequiredMotorTorque";

		#region inner classes

		/// <summary>
		/// Wraps a VirtualDataItem XML node so that it resolves against the shared motion enums,
		/// which also receive any enums merged from this file's XML.
		/// </summary>
		private class AxisTempDataItemInfo : VirtualDataItemInfo
		{
			public AxisTempDataItemInfo(XmlNode xmlNode,
						  IJetResourceManager resourceMgr)
				: base(xmlNode, motionEnums, resourceMgr)
			{
			}
		}

		#endregion inner classes

		private delegate bool FctIsAvailable(DriveType driveType, Version osVersion);

		private delegate bool FctCanEdit(IJetDataItemInfo itemInfo,
										JetConnectionState connectionState,
										MotionOperatingStates operatingState);

		#region member
		private const string XML_FILENAME = "AxisSpecialDataItemInfo.xml";

		/// <summary>
		/// Null until the first read of Items. Volatile so that a thread passing the unlocked null
		/// check sees the fully built list.
		/// </summary>
		private static volatile IEnumerable<IJetDataItemInfo> _items;

		#endregion member

		#region static ctor

		static AxisSpecialDataItemInfo()
		{
			// The predicates must be assigned before InitAvailableMap and InitEditableMap run,
			// because Add stores the field's current value; called earlier, the maps would hold
			// null delegates.
			IsEtherCAT =
				(driveType, version) =>
				{
					return driveType.IsEthetCAT;
				};
			availableMap = new Dictionary<string, FctIsAvailable>();

			Never = (_, __, ___) => false;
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
				// Double-checked lock: only the first caller loads the XML, and later callers skip
				// the lock entirely.
				if (_items == null)
				{
					lock (typeof(ConfigDataItemInfo))
					{
						if (_items == null)
						{
							_items = LoadDataItemInfo().AsReadOnly();
						}
					}
				}

				return _items;
			}
		}

		/// <summary>
		/// Returns null both when no item has the ID and when several do, so a duplicated ID is
		/// treated as unknown.
		/// </summary>
		public static IJetDataItemInfo GetItem(string id)
		{
			var itemList = Items.Where(i => object.Equals(i.ID, id)).ToList();
			if (itemList.Count() != 1)
			{
				return null;
			}

			return itemList.ElementAt(0);
		}

		public static bool Exists(string id)
		{
			// A null or empty ID is rejected before the list is searched.
			return !string.IsNullOrEmpty(id) && Items.Any(i => object.Equals(i.ID, id));
		}

		#endregion public methods

		#region private methods

		private AxisSpecialDataItemInfo()
		{
		}

		private static List<IJetDataItemInfo> LoadDataItemInfo()
		{
			var resourceManager = MotionResources.GetResourceManager(typeof(AxisSpecialDataItemInfo));

			var thisExeAssembly = Assembly.GetExecutingAssembly();
			// The resource name is the namespace of ConfigDataItemInfo followed by the XML file
			// name.
			var fileName = typeof(ConfigDataItemInfo).Namespace + "." + XML_FILENAME;
			var dataItemInfos = new List<JetDataItemInfo>();

			var xmlDoc = new XmlDocument();
			using (var stream = XmlUtilities.GetStream(XML_FILENAME,
													   thisExeAssembly,
													   fileName))
				XmlUtilities.LoadXmlWithoutComments(xmlDoc, stream);

			// merge additional enums to motionEnums
			ZenriLixEnums.MergeEnums(xmlDoc, resourceManager);

			// Only VirtualDataItem nodes become items here; the document's enums are merged into
			// the shared set first, so these items can resolve them.
			var virtualItemNodes = xmlDoc.SelectNodes("//VirtualDataItem");
			if (virtualItemNodes != null)
			{
				foreach (XmlNode node in virtualItemNodes)
				{
					var dataItemInfo = new AxisTempDataItemInfo(node, resourceManager);
					dataItemInfos.Add(dataItemInfo);
				}
			}

			// resolve array items
			return ExpandDataItemList(dataItemInfos);
		}

		#endregion private methods

		#region availability

		private static readonly FctIsAvailable IsEtherCAT;
		private static readonly Dictionary<string, FctIsAvailable> availableMap;
		private static readonly FctCanEdit Never;
		private static readonly Dictionary<string, FctCanEdit> editableMap;

		private static void InitAvailableMap()
		{
			availableMap.Add(VIRT_AXIS_REQUIREDMOTORTORQUE, IsEtherCAT);
		}

		public static bool IsAvailable(string jetID, DriveType driveType, Version osVersion)
		{
			// Missing drive or OS information, or an unknown ID, yields false.
			if (driveType == null || osVersion == null || !Exists(jetID))
			{
				return false;
			}

			// IDs without an entry in availableMap default to unavailable. For
			// VIRT.Axis.RequiredMotorTorque the result depends only on whether the drive is
			// EtherCAT.
			var availability = false;
			if (availableMap.ContainsKey(jetID))
			{
				availability = availableMap[jetID](driveType, osVersion);
			}

			return availability;
		}

		private static void InitEditableMap()
		{
			editableMap.Add(VIRT_AXIS_REQUIREDMOTORTORQUE, Never);
		}

		public static bool IsEditable(IJetDataItemInfo itemInfo,
									  JetConnectionState connectionState,
									  MotionOperatingStates operatingState)
		{
			// The only registered rule is Never, and unmapped IDs stay false, so every item
			// reports not editable whatever the connection or operating state.
			var isEditable = false;

			if (editableMap.ContainsKey(itemInfo.ID))
			{
				isEditable = editableMap[itemInfo.ID](itemInfo, connectionState, operatingState);
			}

			return isEditable;
		}

		#endregion availability
	}
}
