/*
 * Loads enumeration definitions from an XML stream, builds one item per enum element together with
 * its option children, and stores the items in a map keyed by ID. A derived class passes the file
 * name, assembly and manifest resource, and the constructor fills the map before any lookup runs.
 * Display names of items and options are resolved through the resource manager on every Name read.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
#endregion

namespace Solnolia.Common.DataTypes
{
  public abstract class JetEnums : IJetEnums
  {
    /// <summary>
    /// Keyed by item ID with the default case-sensitive string comparer; a second enum element with
    /// the same name makes construction fail.
    /// </summary>
    private readonly Dictionary<string, IJetEnumItem> _enumMap = new Dictionary<string, IJetEnumItem>();

    protected JetEnums(string xmlFileName, Assembly assembly, string xmlManifestResource
                       , IJetResourceManager resourceManager)
    {
      var xmlDoc = new XmlDocument();
      using (Stream resourceStream = XmlUtilities.GetStream(xmlFileName, assembly, xmlManifestResource))
      {
        xmlDoc.Load(resourceStream);
      }
      AddEnums(xmlDoc, resourceManager);
    }

    protected void AddEnums(XmlDocument xmlDoc, IJetResourceManager resourceManager)
    {
      if (xmlDoc != null)
      {
        XmlNodeList enums = xmlDoc.SelectNodes("//enum");
        if (enums != null)
        {
          foreach (XmlNode xmlNode in enums)
          {
            JetEnumItem nextEnumItem = new JetEnumItem(xmlNode, resourceManager);
            AddEnumItem(nextEnumItem);
          }
        }
      }
    }

    protected void AddEnumItem(IJetEnumItem enumItem)
    {
      // Dictionary.Add throws ArgumentException for a duplicate ID and ArgumentNullException for a
      // null one, so either stops the load.
      _enumMap.Add(enumItem.ID, enumItem);
    }

    protected virtual IJetEnumItem CreateEnumItem(XmlNode xmlNode, IJetResourceManager resourceManager)
    {
      return new JetEnumItem(xmlNode, resourceManager);
    }

    public ICollection<IJetEnumItem> EnumItems => _enumMap.Values;

    public IJetEnumItem GetEnumItem(string enumName)
    {
      // Null, empty or unknown names yield null instead of throwing, e.g. GetEnumItem("") returns
      // null.
      if (string.IsNullOrEmpty(enumName) || !_enumMap.ContainsKey(enumName))
      {
        return null;
      }
      return _enumMap[enumName];
    }

    private class JetEnumOption : IJetEnumOption
    {
      private readonly IJetResourceManager _resourceManager;
      private readonly string _id;
      private readonly int _value;
      private readonly string _resxId;

      internal static IJetEnumOption Create(XmlNode xmlNode, IJetResourceManager resourceManager)
      {
        return new JetEnumOption(xmlNode, resourceManager);
      }

      private JetEnumOption(XmlNode optionNode, IJetResourceManager resourceManager)
      {
        _resourceManager = resourceManager;
        _id = XmlUtilities.GetValue<string>(optionNode, "@name");
        // The value text, with "0" passed as fallback, is turned into an int by
        // NumberUtilities.ParseInt.
        _value = NumberUtilities.ParseInt(XmlUtilities.GetValue<string>(optionNode, "@value", "0"));
        _resxId = XmlUtilities.GetValue<string>(optionNode, "@resxID", string.Empty);
      }

      public string ID => _id;

      public int Value => _value;

      /// <summary>
      /// Chooses the text by resxID: missing or empty gives a marker such as "* Stop (= 3) *" for
      /// name Stop, value 3; the literal "0" gives the bare number "3", formatted invariantly;
      /// anything else is looked up by string in the resource manager on each read.
      /// </summary>
      public string Name
      {
        get
        {
          string name = string.Empty;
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

      /// <summary>
      /// Hashes only the ID; since Equals also requires equal IDs, equal options always share a
      /// hash.
      /// </summary>
      public override int GetHashCode()
      {
        return _id.GetHashCode();
      }

      public override bool Equals(object obj)
      {
        bool result = false;
        if (obj is JetEnumOption)
        {
          JetEnumOption asJeto = obj as JetEnumOption;
          result = (_id.Equals(asJeto._id)
                    && _value == asJeto._value
                    && _resxId == asJeto._resxId);
        }

        return result;
      }

      public override string ToString()
      {
        return $"{ID} (= {Value})";
      }
    }

    private class JetEnumItem : IJetEnumItem
    {
      private readonly IJetResourceManager _resourceManager;
      private readonly string _id;
      private readonly string _resxId;
      private readonly List<IJetEnumOption> _optionList;

      public JetEnumItem(XmlNode enumNode, IJetResourceManager resourceManager)
      {
        this._resourceManager = resourceManager;
        this._id = XmlUtilities.GetValue<string>(enumNode, "@name");
        this._resxId = XmlUtilities.GetValue<string>(enumNode, "@resxID");
        this._optionList = new List<IJetEnumOption>();
        // Only direct option children are read, in document order, which fixes the order of
        // Options and which duplicate GetOption finds first.
        XmlNodeList opList = enumNode.SelectNodes("./option");
        if (opList != null)
        {
          foreach (XmlNode optionNode in opList)
          {
            IJetEnumOption option = JetEnumOption.Create(optionNode, resourceManager);
            this._optionList.Add(option);
          }
        }
      }

      public string ID => _id;

      public IEnumerable<IJetEnumOption> Options
      {
        get
        {
          // Returns a fresh copy each time, so callers can change the list without touching the
          // item's own options.
          var options = new List<IJetEnumOption>();
          options.AddRange(_optionList);
          return options;
        }
      }

      public string Name
      {
        get
        {
          // Only a null or empty lookup result brings in the marker, e.g. "* Mode (MODE_RES) *";
          // any other returned string is used as is.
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
        // Returns the first option in document order with that value, or null when none matches.
        return _optionList.FirstOrDefault(o => o.Value == value);
      }

      public IJetEnumOption GetOption(string id)
      {
        if (id == null) return null;
        // Compares IDs ordinally and case-sensitively through string equality; a null id returns
        // null before the search.
        return _optionList.FirstOrDefault(o => object.Equals(o.ID, id));
      }

      public override int GetHashCode()
      {
        return _id.GetHashCode();
      }

      public override bool Equals(object obj)
      {
        bool result = false;
        if (obj is JetEnumItem)
        {
          JetEnumItem asJeti = obj as JetEnumItem;
          result = (_id.Equals(asJeti._id)
                    && _resxId == asJeti._resxId
                    && _optionList.Equals(asJeti._optionList));
        }

        return result;
      }

      public override string ToString()
      {
        return $"{GetType().Name} '{Name}'";
      }
    }
  }
}
