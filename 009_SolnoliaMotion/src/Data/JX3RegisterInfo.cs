/*
 * Builds, once and on first use, a read-only list of register data-item descriptions from an XML
 * resource embedded in the assembly, then answers lookups by ID and works out controller register
 * numbers. The first read of Items loads the XML, merges enums into it, turns each Register node
 * into an entry whose ID holds a module type and a register number, adds the virtual items and
 * expands the list. Later reads return the cached list.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using static Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using System.Reflection;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

namespace Solnolia.Motion.Data
{
	public class JX3RegisterInfo : ZenriLixDataItemInfos
	{
		#region - Xml Filename -
		private const string XML_FILENAME = "JX3RegisterInfo.xml";
		#endregion

		#region - Public Methods -
		private static volatile IEnumerable<IJetDataItemInfo> _items;
		public static IEnumerable<IJetDataItemInfo> Items
		{
			get
			{
				// Double-checked locking: the outer test skips the lock once the list is loaded,
				// and the inner test stops two threads from both loading it. The volatile field
				// makes the assigned list visible to other threads.
				if (_items == null)
				{
					lock (typeof(JX3RegisterInfo))
					{
						if (_items == null)
						{
							_items = LoadModuleRegisterInfo().AsReadOnly();
						}
					}
				}
				return _items;
			}
		}

		public static IJetDataItemInfo GetItem(string id)
		{
			// Returns null when no item, or more than one item, has this ID, so a duplicated ID is
			// never resolved to one of its entries.
			var result = Items.Where(i => Equals(i.ID, id)).ToList();
			if (result.Count() != 1)
				return null;
			else
				return result.ElementAt(0);
		}

		public static bool Exists(string id)
		{
			// A null or empty ID gives false without reading Items.
			return !string.IsNullOrEmpty(id) && Items.Any(i => Equals(i.ID, id));
		}
		#endregion

		#region - Constructor -
		private JX3RegisterInfo()
		{ }
		#endregion

		#region - Item -
		private static List<IJetDataItemInfo> LoadModuleRegisterInfo()
		{
			var resourceMgr = MotionResources.GetResourceManager(typeof(JX3RegisterInfo));
			var assembly = Assembly.GetExecutingAssembly();
			var resourceName = typeof(JX3RegisterInfo).Namespace + "." + XML_FILENAME;
			var moduleRegisterInfo = new List<JetDataItemInfo>();
			XmlDocument doc = new XmlDocument();
			using (var xmlStream = XmlUtilities.GetStream(XML_FILENAME, assembly, resourceName))
			{
				// The stream is disposed once the XML is loaded, and all later steps work on the
				// in-memory document.
				XmlUtilities.LoadXmlWithoutComments(doc, xmlStream);
			}
			ZenriLixEnums.MergeEnums(doc, resourceMgr);
			var registerNodeList = doc.SelectNodes("//Register");
			if (registerNodeList != null)
			{
				foreach (XmlNode registerNode in registerNodeList)
				{
					var info = new ModuleRegisterInfo(registerNode, resourceMgr);
					moduleRegisterInfo.Add(info);
				}
			}
			moduleRegisterInfo.AddRange(GetVirtualDataItems(doc, motionEnums, resourceMgr));
			
			return ExpandDataItemList(moduleRegisterInfo);
		}
		#endregion Item

		#region - Device Register -
		private class ModuleRegisterInfo : JetDataItemInfo
		{
			private readonly uint _register;
			private readonly string _jx3ModuleType;
			public uint Register => _register;

			public ModuleRegisterInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
				: base(xmlNode, resourceMgr, motionEnums)
			{
				// The ID must hold a '_' followed by digits. For example, "AB_CD_105.2" gives
				// module type "AB-CD" and register 105. Without a '_', Substring(0, -1) throws,
				// and uint.Parse throws on a part that is not a number.
				int idx = ID.LastIndexOf('_');
				_jx3ModuleType = ID.Substring(0, idx);
				_jx3ModuleType = _jx3ModuleType.Replace('_', '-');
				string[] st = ID.Substring(idx + 1).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
				_register = uint.Parse(st[0]);
			}
		}
		#endregion - Device Register -

		#region - Helper Method -
		public static uint GetRegisterNo(ControllerType controllerType, IJetDataItemInfo item, bool mapped, int gnn, int enn, int moduleIdx)
		{
			// uint.MaxValue is returned unchanged when the item is not a ModuleRegisterInfo or
			// controllerType is null, and no mapping is asked for.
			uint registerNo = uint.MaxValue;

			// if it's correcly formed and supported then take the decimal value directly
			if (controllerType != null && item is ModuleRegisterInfo)
				registerNo = ((ModuleRegisterInfo)item).Register;

			// when registernumber should be mapped for the controller
			if (mapped)
			{
				// gnn takes precedence over enn. For example, gnn 2, module 3 and register 105
				// give 1000000000 + 2000000 + 30000 + 105 = 1002030105. When gnn is 0 or less and
				// enn or moduleIdx is -1, the last formula applies.
				if (gnn > 0)
					registerNo = (uint)(1000000000 + (gnn * 1000000) + (moduleIdx * 10000) + registerNo);
				else if (enn != -1 && moduleIdx != -1)
					registerNo = (uint)(1200000000 + (enn * 1000000) + (moduleIdx * 10000) + registerNo);
				else
					registerNo = (uint)(100000000 + (moduleIdx * 10000) + registerNo);
			}

			return registerNo;
		}
		#endregion
	}
}
