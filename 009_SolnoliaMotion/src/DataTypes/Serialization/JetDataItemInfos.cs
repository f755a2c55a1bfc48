/*
 * Turns XML item descriptions into read-only IJetDataItemInfo objects for derived classes. Each
 * JetDataItemInfo constructor reads its node's attributes, builds NameInfo and ValueInfo helpers,
 * and creates one bit item per Bit child through overridable factories. Names are resolved through
 * a resource manager on every read. Status items, one per enum option, are created on demand
 * rather than stored. GetVirtualDataItems parses every VirtualDataItem node, and
 * ExpandDataItemList flattens items together with their bit and status items.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Motion.DataTypes.Serialization
{
	public class JetDataItemInfos
	{
		#region Constants

		/// <summary>
		/// NameInfo.Name treats a resource lookup that returns text starting with this prefix as
		/// failed and falls back to the XML default name.
		/// </summary>
		public const string ErrorPrefix = "*** ERROR ";

		#endregion Constants

		#region JetDataItemInfos

		/// <summary>
		/// Each item is followed by its bit items and then its status items; for example two items,
		/// the first with two bits and an enum of three options, give 1+2+3+1 = 7 entries, and
		/// StatusItemInfos builds fresh status objects on each call.
		/// </summary>
		protected static List<IJetDataItemInfo> ExpandDataItemList<T>(List<T> dataItems)
			where T : JetDataItemInfo
		{
			var itemList = new List<IJetDataItemInfo>();
			foreach (var item in dataItems)
			{
				itemList.Add(item);
				itemList.AddRange(item.BitItemInfos);
				itemList.AddRange(item.StatusItemInfos);
			}

			return itemList;
		}

		/// <summary>
		/// True only for VirtualDataItemInfo instances, such as those GetVirtualDataItems creates.
		/// </summary>
		public static bool IsVirtualDataItem(IJetDataItemInfo itemInfo)
		{
			return itemInfo is VirtualDataItemInfo;
		}

		protected static List<JetDataItemInfo> GetVirtualDataItems(
			XmlDocument xmlDoc,
			IJetEnums enums,
			IJetResourceManager resourceMgr
		)
		{
			var items = new List<JetDataItemInfo>();
			// The XPath matches VirtualDataItem nodes at any depth; a constructor that throws
			// aborts the whole call, so no partial list is returned.
			foreach (XmlNode xmlNode in xmlDoc.SelectNodes("//VirtualDataItem"))
			{
				var itemInfo = new VirtualDataItemInfo(xmlNode, enums, resourceMgr);
				items.Add(itemInfo);
			}

			return items;
		}

		#endregion JetDataItemInfos

		#region VirtualDataItemInfo

		protected class VirtualDataItemInfo : JetDataItemInfo
		{
			private const string ID_PREFIX = "VIRT.";

			public VirtualDataItemInfo(XmlNode xmlNode, IJetEnums enums, IJetResourceManager resourceMgr)
				: base(xmlNode, resourceMgr, enums)
			{
				// The base constructor has already parsed the whole node, so XML errors surface
				// before this case-sensitive prefix check.
				if (!ID.StartsWith(ID_PREFIX))
				{
					throw new ArgumentException("ID of virtual data item must start with 'VIRT.'");
				}
			}
		}

		#endregion VirtualDataItemInfo

		#region JetDataItemInfo

		protected abstract class JetDataItemInfo : IJetDataItemInfo
		{
			private readonly string _id;
			private readonly string _type;
			private readonly string _unit;
			private readonly bool _isReadOnly;
			private readonly bool _osci;
			/// <summary>
			/// Protected and not readonly, so derived classes can replace the group; it is empty
			/// when the node has no Group.
			/// </summary>
			protected string _group;
			private readonly NameInfo _nameInfo;
			private readonly ValueInfo _valueInfo;
			private readonly List<string> _dependentUpon;
			private readonly List<IJetBitItemInfo> _bitInfo;

			protected JetDataItemInfo(XmlNode xmlNode, IJetResourceManager resourceManager, IJetEnums enums)
			{
				// ResourceManager is static, so each constructed item replaces the manager shared
				// by all items, while NameInfo keeps its own reference for names.
				ResourceManager = resourceManager;
				try
				{
					_id = XmlUtilities.GetValue<string>(xmlNode, ("@id"));
					_type = XmlUtilities.GetValue<string>(xmlNode, ("@type"));
					_unit = XmlUtilities.GetValue<string>(xmlNode, ("@unit"));
					_isReadOnly = XmlUtilities.GetValue<bool>(xmlNode, ("@readonly"));
					_osci = XmlUtilities.GetValue<bool>(xmlNode, ("@osci"));
					_nameInfo = new NameInfo(xmlNode.SelectSingleNode("Name"), resourceManager);
					// _type must be read first because ValueInfo uses it to choose default min and
					// max bounds.
					_valueInfo = new ValueInfo(xmlNode.SelectSingleNode("Value"), enums, _type);
					_group = XmlUtilities.GetValue<string>(xmlNode, ("Group"), string.Empty);

					_dependentUpon = new List<string>();
					string dependents = XmlUtilities.GetValue<string>(xmlNode, ("DependentUpon"));
					if (!string.IsNullOrEmpty(dependents))
					{
						// Commas split the list and empty entries are dropped, but spaces are
						// kept: "a,,b" gives two entries, while "a, b" gives "a" and " b".
						_dependentUpon.AddRange(dependents.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
					}

					_bitInfo = new List<IJetBitItemInfo>();
					var bitItemNodes = xmlNode.SelectNodes("./Bit");
					if (bitItemNodes != null)
					{
						foreach (XmlNode bitNode in bitItemNodes)
						{
							// These virtual factories run inside the base constructor, so an
							// override runs before the derived constructor body and must not rely
							// on fields that body sets.
							BitInfo bitInfo = CreateBitInfo(bitNode, resourceManager, enums);
							// CheckDefaultValueConsistency later casts every entry to
							// JetBitItemInfo, so an override must return that type or a subclass.
							var bitItemInfo = CreateBitItemInfo(bitInfo) as IJetBitItemInfo;
							_bitInfo.Add(bitItemInfo);
						}
					}

					CheckDefaultValueConsistency();
				}
				catch (Exception ex)
				{
					// _id may still be null when reading the id itself failed; the exception is
					// rethrown unchanged after tracing.
					Trace.TraceError("Invalid Config for item {0}. {1}", _id, ex.StackTrace);
					throw;
				}
			}

			/// <summary>
			/// Does nothing without Bit children; otherwise the item's own default, when present,
			/// must parse as an int, e.g. "12" passes while "1.5" throws FormatException into the
			/// constructor's catch.
			/// </summary>
			private void CheckDefaultValueConsistency()
			{
				if (_bitInfo.Count == 0)
				{
					return;
				}

				int defaultValue = 0;
				foreach (JetBitItemInfo bitItem in _bitInfo)
				{
					int bitDefaultValue = 0;
					if (bitItem.ValueInfo != null)
					{
						string s = bitItem.ValueInfo.DefaultValue;
						if (string.IsNullOrEmpty(s) || s.Equals("0"))
						{
							bitDefaultValue = 0;
						}
						else if (s.Equals("1"))
						{
							bitDefaultValue = 1;
						}
					}

					if (bitDefaultValue == 1)
					{
						defaultValue |= (1 << bitItem.Bit);
					}
				}

				if (_valueInfo != null && !string.IsNullOrEmpty(_valueInfo.DefaultValue))
				{
					int.Parse(_valueInfo.DefaultValue);
				}
			}

			protected virtual BitInfo CreateBitInfo(XmlNode bitNode, IJetResourceManager resourceManager, IJetEnums enums)
			{
				return new BitInfo(bitNode, resourceManager, enums);
			}

			protected virtual IJetDataItemInfo CreateBitItemInfo(BitInfo bitInfo)
			{
				return new JetBitItemInfo(this, bitInfo);
			}

			protected virtual IJetStatusItemInfo CreateStatusItemInfo(IJetEnumOption enumOption)
			{
				return new JetStatusItemInfo(this, enumOption);
			}

			public virtual string ID { get { return _id; } }
			public virtual string Type { get { return _type; } }
			public virtual string Unit { get { return _unit; } }
			public virtual bool IsReadOnly { get { return _isReadOnly; } }
			public virtual string Name { get { return _nameInfo.Name; } }
			public virtual bool Osci { get { return _osci; } }
			public virtual string Group { get { return _group; } }
			public virtual string SymbolicName { get { return _nameInfo.SymbolicName; } }
			public virtual IValueInfo ValueInfo { get { return _valueInfo; } }
			public IEnumerable<string> DependentUpon { get { return _dependentUpon.AsReadOnly(); } }
			public IEnumerable<IJetBitItemInfo> BitItemInfos { get { return _bitInfo.AsReadOnly(); } }

			/// <summary>
			/// Built anew on each read: one status item per option of the value's enum, or an empty
			/// list when the value has no enum.
			/// </summary>
			public List<IJetDataItemInfo> StatusItemInfos
			{
				get
				{
					var infoList = new List<IJetDataItemInfo>();
					if (ValueInfo.EnumItem != null)
					{
						foreach (IJetEnumOption option in ValueInfo.EnumItem.Options)
						{
							IJetStatusItemInfo statusInfo = CreateStatusItemInfo(option);
							infoList.Add(statusInfo);
						}
					}

					return infoList;
				}
			}

			public override string ToString()
			{
				return ID + " - " + Name + " (" + GetType().Name + ")";
			}

			protected static IJetResourceManager ResourceManager { get; private set; }
		}

		#endregion JetDataItemInfo

		#region JetBitItemInfo

		/// <summary>
		/// Presents one bit of a base item as its own bool item: ID, name, read-only flag, value
		/// info and bit index come from the BitInfo, while unit, group and symbolic name are fixed
		/// as empty or null.
		/// </summary>
		protected class JetBitItemInfo : IJetBitItemInfo
		{
			private readonly IJetDataItemInfo _baseItem;
			private readonly BitInfo _bitInfo;
			private readonly List<string> _depUponList;

			public JetBitItemInfo(IJetDataItemInfo baseItem, BitInfo bitInfo)
			{
				_baseItem = baseItem;
				_bitInfo = bitInfo;
				_depUponList = new List<string>();
				_depUponList.AddRange(bitInfo.DependentUpon);
			}

			public IJetDataItemInfo BaseItem { get { return _baseItem; } }
			public string ID { get { return _bitInfo.ID; } }
			public string Type { get { return "bool"; } }
			public string Unit { get { return ""; } }
			public string Name { get { return _bitInfo.NameInfo.Name; } }
			public string SymbolicName { get { return null; } }
			public bool IsReadOnly { get { return _bitInfo.IsReadOnly; } }
			public bool Osci { get { return false; } }
			public string Group { get { return ""; } }
			public IValueInfo ValueInfo { get { return _bitInfo.ValueInfo; } }
			public int Bit { get { return _bitInfo.Bit; } }
			public IEnumerable<string> DependentUpon { get { return _depUponList.AsReadOnly(); } }
			/// <summary>
			/// A bit has no sub-bits, so each call returns a new empty list.
			/// </summary>
			public IEnumerable<IJetBitItemInfo> BitItemInfos { get { return new List<IJetBitItemInfo>(); } }
		}

		#endregion JetBitItemInfo

		#region JetStatusItemInfo

		/// <summary>
		/// Presents one enum option of a base item as a read-only bool item with no value info and
		/// no dependencies.
		/// </summary>
		protected class JetStatusItemInfo : IJetStatusItemInfo
		{
			private readonly IJetDataItemInfo _baseItem;
			private readonly IJetEnumOption _enumOption;
			private readonly List<string> _depUponList;

			public JetStatusItemInfo(IJetDataItemInfo baseItem, IJetEnumOption enumOption)
			{
				_baseItem = baseItem;
				_enumOption = enumOption;
				_depUponList = new List<string>();
			}

			public IJetDataItemInfo BaseItem { get { return _baseItem; } }
			public IJetEnumOption EnumOption { get { return _enumOption; } }
			/// <summary>
			/// Joins the base ID and the option's numeric value: base "Mode" with option value 3
			/// gives "Mode=3".
			/// </summary>
			public string ID { get { return _baseItem.ID + "=" + _enumOption.Value; } }
			public string Type { get { return "bool"; } }
			public string Unit { get { return ""; } }
			public string Name { get { return _enumOption.Name; } }
			public string SymbolicName { get { return null; } }
			public bool IsReadOnly { get { return true; } }
			public bool Osci { get { return false; } }
			public string Group { get { return ""; } }
			public IValueInfo ValueInfo { get { return null; } }
			public IEnumerable<string> DependentUpon { get { return _depUponList.AsReadOnly(); } }
			public IEnumerable<IJetBitItemInfo> BitItemInfos { get { return new List<IJetBitItemInfo>(); } }
		}

		#endregion JetStatusItemInfo

		#region BitInfo

		protected class BitInfo
		{
			public BitInfo(XmlNode bitNode, IJetResourceManager resourceManager, IJetEnums enums)
			{
				_id = XmlUtilities.GetValue<string>(bitNode, ("@id"));
				_isReadOnly = XmlUtilities.GetValue<bool>(bitNode, ("@readonly"));
				_nameInfo = new NameInfo(bitNode.SelectSingleNode("Name"), resourceManager);
				// The two-argument ValueInfo constructor passes "int", which supplies no default
				// min or max.
				_valueInfo = new ValueInfo(bitNode.SelectSingleNode("Value"), enums);

				_dependentUpon = new List<string>();
				string dependents = XmlUtilities.GetValue<string>(bitNode, ("DependentUpon"));
				if (!string.IsNullOrEmpty(dependents))
				{
					_dependentUpon.AddRange(dependents.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
				}

				// The bit index is the text after the last '.' of the id: "Status.5" gives 5; with
				// no '.' LastIndexOf returns -1 and the whole id is parsed; a non-numeric tail
				// throws FormatException.
				_bit = int.Parse(_id.Substring(_id.LastIndexOf('.') + 1));
			}

			public string ID { get { return _id; } }
			public bool IsReadOnly { get { return _isReadOnly; } }
			public int Bit { get { return _bit; } }
			public NameInfo NameInfo { get { return _nameInfo; } }
			public ValueInfo ValueInfo { get { return _valueInfo; } }
			public List<string> DependentUpon { get { return new List<string>(_dependentUpon); } }

			private readonly string _id;
			private readonly bool _isReadOnly;
			private readonly NameInfo _nameInfo;
			private readonly ValueInfo _valueInfo;
			private readonly int _bit;
			private readonly List<string> _dependentUpon;
		}

		#endregion BitInfo

		#region NameInfo

		protected class NameInfo
		{
			public NameInfo(XmlNode nameNode, IJetResourceManager resourceManager)
			{
				ResourceManager = resourceManager;
				// -1 marks a missing label number; Name treats any value below 1 as absent.
				_labelNo = XmlUtilities.GetValue<int>(nameNode, ("@labelNo"), -1);
				_resxId = XmlUtilities.GetValue<string>(nameNode, ("@resxID"), string.Empty);
				_defaultName = XmlUtilities.GetValue<string>(nameNode, ("."));

				SymbolicName = XmlUtilities.GetValue<string>(nameNode, "@symbName", string.Empty);
			}

			#region Properties

			public virtual string Name
			{
				get
				{
					string name = string.Empty;
					try
					{
						// A lookup happens when a resxID exists or the label number is 1 or more,
						// and the resxID wins when both are set.
						if (!(string.IsNullOrEmpty(_resxId) && _labelNo < 1))
						{
							name = string.IsNullOrEmpty(_resxId) ? ResourceManager.GetString(_labelNo) : ResourceManager.GetString(_resxId);
						}

						// An empty or error-prefixed result falls back to the default text with
						// "!!!" appended; without default text the empty or error string is
						// returned as is.
						if (string.IsNullOrEmpty(name) || name.StartsWith(ErrorPrefix))
						{
							if (!string.IsNullOrEmpty(_defaultName))
							{
								name = _defaultName + "!!!";
							}
						}
						else
						{
							// The order matters so carets made from <sup> can then turn "^2" into
							// a superscript two: "m<sup>2</sup>" becomes "m^2 " and then "m² ".
							name = name.Replace("<sub>", "[");
							name = name.Replace("</sub>", "]");
							name = name.Replace("<sup>", "^");
							name = name.Replace("</sup>", " ");
							name = name.Replace("^2", "²");
						}
					}
					catch
					{
						// Any exception from the resource manager yields a marked placeholder
						// built from the default text.
						name = string.Format("* {0} (Missing Resource) *", _defaultName);
					}

					return name;
				}
			}

			public string SymbolicName { get; private set; }

			#endregion Properties

			/// <summary>
			/// Separate from JetDataItemInfo's static ResourceManager; each NameInfo keeps the
			/// manager it was built with.
			/// </summary>
			protected readonly IJetResourceManager ResourceManager;

			private readonly int _labelNo;
			private readonly string _resxId;
			private readonly string _defaultName;
		}

		#endregion NameInfo

		#region ValueInfo

		protected class ValueInfo : IValueInfo
		{
			#region Constructors

			public ValueInfo(XmlNode optionNode, IJetEnums enums)
				: this(optionNode, enums, "int")
			{
			}

			public ValueInfo(XmlNode optionNode, IJetEnums enums, string type)
			{
				string defaultMinValue = null;
				string defaultMaxValue = null;

				// Only these four types get default bounds, e.g. "int8" gives "-128" and "127";
				// any other type, including "int", leaves both null, so a missing @min or @max
				// stays null.
				switch (type)
				{
					case "int8":
						defaultMinValue = sbyte.MinValue.ToString(CultureInfo.InvariantCulture);
						defaultMaxValue = sbyte.MaxValue.ToString(CultureInfo.InvariantCulture);
						break;

					case "int16":
						defaultMinValue = short.MinValue.ToString(CultureInfo.InvariantCulture);
						defaultMaxValue = short.MaxValue.ToString(CultureInfo.InvariantCulture);
						break;

					case "uint8":
						defaultMinValue = byte.MinValue.ToString(CultureInfo.InvariantCulture);
						defaultMaxValue = byte.MaxValue.ToString(CultureInfo.InvariantCulture);
						break;

					case "uint16":
						defaultMinValue = ushort.MinValue.ToString(CultureInfo.InvariantCulture);
						defaultMaxValue = ushort.MaxValue.ToString(CultureInfo.InvariantCulture);
						break;
				}

				_defaultValue = XmlUtilities.GetValue<string>(optionNode, ("@default"));
				_minValue = XmlUtilities.GetValue<string>(optionNode, ("@min"), defaultMinValue);
				_maxValue = XmlUtilities.GetValue<string>(optionNode, ("@max"), defaultMaxValue);
				_format = XmlUtilities.GetValue<string>(optionNode, ("@format"));

				string enumStr = XmlUtilities.GetValue<string>(optionNode, ("@enum"));
				// Without an enums source the enum is null; with JetEnums a missing or unknown
				// @enum also yields null.
				_enumItem = enums != null ? enums.GetEnumItem(enumStr) : null;
			}

			#endregion Constructors

			#region Properties

			public string DefaultValue { get { return _defaultValue; } }
			public string MinValue { get { return _minValue; } }
			public string MaxValue { get { return _maxValue; } }
			public string Format { get { return _format; } }
			public IJetEnumItem EnumItem { get { return _enumItem; } }

			#endregion Properties

			#region Fields

			private readonly string _defaultValue;
			private readonly string _minValue;
			private readonly string _maxValue;
			private readonly string _format;
			private readonly IJetEnumItem _enumItem;

			#endregion Fields
		}

		#endregion ValueInfo
	}
}
