/*
 * Loads enum definitions from an XML document and serves them by name. The constructor reads the
 * XML from a stream, then AddEnums turns every enum node into a JetEnumItem that holds one
 * JetEnumOption per option child. It stores each item in a dictionary keyed by its name attribute.
 * Item and option names are resolved through the resource manager each time they are read.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Motion.DataTypes.Serialization
{
	public abstract class JetEnums : IJetEnums
	{
		/// <summary>
		/// The stream is disposed once loaded; AddEnums can run here because _enumMap's field
		/// initializer executes before the constructor body.
		/// </summary>
		protected JetEnums(string xmlFileName, Assembly assembly, string xmlManifestResource, IJetResourceManager resourceManager)
		{
			var xmlDoc = new XmlDocument();
			using (Stream stream = XmlUtilities.GetStream(xmlFileName, assembly, xmlManifestResource))
			{
				xmlDoc.Load(stream);
			}
			AddEnums(xmlDoc, resourceManager);
		}

		protected void AddEnums(XmlDocument xmlDoc, IJetResourceManager resourceManager)
		{
			if (xmlDoc != null)
			{
				var enumNodes = xmlDoc.SelectNodes("//enum");
				if (enumNodes != null)
				{
					foreach (XmlNode enumNode in enumNodes)
					{
						IJetEnumItem enumItem = new JetEnumItem(enumNode, resourceManager);
						AddEnumItem(enumItem);
					}
				}
			}
		}

		protected void AddEnumItem(IJetEnumItem enumItem)
		{
			// Dictionary.Add throws ArgumentException on a duplicate enum name and
			// ArgumentNullException when the name is null.
			_enumMap.Add(enumItem.ID, enumItem);
		}

		protected virtual IJetEnumItem CreateEnumItem(XmlNode xmlNode, IJetResourceManager resourceManager)
		{
			return new JetEnumItem(xmlNode, resourceManager);
		}

		#region IEnums

		/// <summary>
		/// Returns the dictionary's live value collection, not a copy.
		/// </summary>
		public ICollection<IJetEnumItem> EnumItems { get { return _enumMap.Values; } }

		public IJetEnumItem GetEnumItem(string enumName)
		{
			// Null, empty and unknown names give null instead of throwing, and matching is
			// case-sensitive.
			if (string.IsNullOrEmpty(enumName) || !_enumMap.ContainsKey(enumName))
			{
				return null;
			}

			return _enumMap[enumName];
		}

		#endregion IEnums

		private readonly Dictionary<string, IJetEnumItem> _enumMap = new Dictionary<string, IJetEnumItem>();

		private class JetEnumOption : IJetEnumOption
		{
			internal static IJetEnumOption Create(XmlNode xmlNode, IJetResourceManager resourceManager)
			{
				return new JetEnumOption(xmlNode, resourceManager);
			}

			#region IJetEnumOption

			public string ID { get { return _id; } }
			public int Value { get { return _value; } }

			public string Name
			{
				get
				{
					string name = string.Empty;
					// Without a resxID the name is a marked placeholder such as "* Fast (= 2) *";
					// resxID "0" shows the plain number, e.g. "2"; otherwise the resource text is
					// used.
					if (string.IsNullOrEmpty(_resxId))
					{
						name = string.Format("* {0} (= {1}) *", _id, Value);
					}
					else if (_resxId.Equals("0"))
					{
						name = _value.ToString(CultureInfo.InvariantCulture);
					}
					else
					{
						name = _resourceManager.GetString(_resxId);
					}

					return name;
				}
			}

			#endregion IJetEnumOption

			#region Constructors

			private JetEnumOption(XmlNode optionNode, IJetResourceManager resourceManager)
			{
				_resourceManager = resourceManager;
				_id = XmlUtilities.GetValue<string>(optionNode, ("@name"));
				// A missing value attribute is parsed as "0".
				_value = NumberUtilities.ParseInt(XmlUtilities.GetValue<string>(optionNode, ("@value"), "0"));
				_resxId = XmlUtilities.GetValue<string>(optionNode, ("@resxID"), string.Empty);
			}

			#endregion Constructors

			/// <summary>
			/// The hash uses only the id, which stays consistent with Equals because equal options
			/// share the id.
			/// </summary>
			public override int GetHashCode()
			{
				return _id.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				bool isEq = false;
				if (obj is JetEnumOption)
				{
					var eqOpt = obj as JetEnumOption;
					isEq = _id.Equals(eqOpt._id) && _value == eqOpt._value && _resxId == eqOpt._resxId;
				}

				return isEq;
			}

			public override string ToString()
			{
				return string.Format("{0} (= {1})", ID, Value);
			}

			readonly private IJetResourceManager _resourceManager;
			readonly private string _id;
			readonly private int _value;
			readonly private string _resxId;
		}

		private class JetEnumItem : IJetEnumItem
		{
			#region IJetEnumItem

			public string ID { get { return _id; } }

			public IEnumerable<IJetEnumOption> Options
			{
				get
				{
					// Hands out a copy, so callers cannot change the stored options.
					var options = new List<IJetEnumOption>();
					options.AddRange(_optionList);
					return options;
				}
			}

			public string Name
			{
				get
				{
					// An empty lookup result yields a placeholder showing the name and resxID.
					string name = _resourceManager.GetString(_resxId);
					if (string.IsNullOrEmpty(name))
					{
						name = string.Format("* {0} ({1}) *", _id, _resxId);
					}

					return name;
				}
			}

			public IJetEnumOption GetOption(int value)
			{
				// When values repeat, the first option with this value wins; null when none
				// matches.
				return _optionList.FirstOrDefault(o => o.Value == value);
			}

			public IJetEnumOption GetOption(string id)
			{
				// IDs are compared with ordinal string equality; a null id returns null.
				return id != null ? _optionList.FirstOrDefault(o => object.Equals(o.ID, id)) : null;
			}

			#endregion IJetEnumItem

			#region Constructors
			
			public JetEnumItem(XmlNode enumNode, IJetResourceManager resourceManager)
			{
				_resourceManager = resourceManager;

				_id = XmlUtilities.GetValue<string>(enumNode, ("@name"));
				_resxId = XmlUtilities.GetValue<string>(enumNode, ("@resxID"));

				_optionList = new List<IJetEnumOption>();
				// Options keep document order, which decides which duplicate GetOption finds
				// first.
				var optionNodes = enumNode.SelectNodes("./option");
				if (optionNodes != null)
				{
					foreach (XmlNode optionNode in optionNodes)
					{
						IJetEnumOption enumOption = JetEnumOption.Create(optionNode, resourceManager);
						_optionList.Add(enumOption);
					}
				}
			}

			#endregion Constructors

			public override int GetHashCode()
			{
				return _id.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				bool isEq = false;
				if (obj is JetEnumItem)
				{
					var eqItem = obj as JetEnumItem;
					isEq = _id.Equals(eqItem._id) && _resxId == eqItem._resxId && _optionList.Equals(eqItem._optionList);
				}

				return isEq;
			}

			public override string ToString()
			{
				return string.Format("{0} '{1}'", GetType().Name, Name);
			}

			private readonly IJetResourceManager _resourceManager;
			private readonly string _id;
			private readonly string _resxId;
			private readonly List<IJetEnumOption> _optionList;

		}
	}
}
