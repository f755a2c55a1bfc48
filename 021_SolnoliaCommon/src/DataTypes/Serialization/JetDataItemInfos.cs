/*
 * Builds data item descriptions from XML nodes and flattens each base item into itself plus
 * derived bit and status items. A JetDataItemInfo reads its attributes, a NameInfo, a ValueInfo
 * and one BitInfo per Bit child, wrapping each bit in a JetBitItemInfo through overridable factory
 * methods; options of its value's enumeration become JetStatusItemInfo entries on demand. Display
 * names are resolved through the resource manager on each read, with fallbacks and simple markup
 * replacement. Virtual items are a subclass whose IDs must carry the VIRT. prefix.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

#endregion

namespace Solnolia.Common.DataTypes.Serialization
{
  public class JetDataItemInfos
  {
    /// <summary>
    /// NameInfo treats a resource text starting with this prefix as a failed lookup.
    /// </summary>
    public const string ErrorPrefix = "*** ERROR ";
    /// <summary>
    /// extract bit items and status items out of base data item list
    /// </summary>
    protected static List<IJetDataItemInfo> ExpandDataItemList<T>(List<T> dataItems) where T : JetDataItemInfo
    {
      // Order is each base item, then its bits, then its status items; e.g. an item with two Bit
      // nodes and a three-option enumeration contributes six entries. StatusItemInfos builds new
      // objects on each call, so the returned list holds fresh instances.
      var result = new List<IJetDataItemInfo>();
      foreach (var item in dataItems)
      {
        result.Add(item);
        result.AddRange(item.BitItemInfos);
        result.AddRange(item.StatusItemInfos);
      }
      return result;
    }

    public static bool IsVirtualDataItem(IJetDataItemInfo itemInfo)
    {
      return (itemInfo is VirtualDataItemInfo);
    }

    protected static List<JetDataItemInfo> GetVirtualDataItems(System.Xml.XmlDocument xmlDoc, IJetEnums enums
      , IJetResourceManager resourceMgr)
    {
      var result = new List<JetDataItemInfo>();

      // Matches VirtualDataItem elements at any depth; one whose ID lacks the prefix throws and
      // aborts the whole list.
      foreach (System.Xml.XmlNode node in xmlDoc.SelectNodes("//VirtualDataItem"))
      {
        var item = new VirtualDataItemInfo(node, enums, resourceMgr);
        result.Add(item);
      }

      return result;
    }

    #region Nested Types
    protected class VirtualDataItemInfo : JetDataItemInfo
    {
      private const string ID_PREFIX = "VIRT.";

      /// <param name="xmlNode">Data item description</param>
      /// <param name="enums">Enumerations used in data item description</param>
      /// <param name="resourceMgr">Resources used to get language dependend texts </param>
      public VirtualDataItemInfo(System.Xml.XmlNode xmlNode, IJetEnums enums, IJetResourceManager resourceMgr)
        : base(xmlNode, resourceMgr, enums)
      {
        // Runs after the base constructor has read the id attribute; the comparison is
        // culture-sensitive, and a null ID throws NullReferenceException.
        if (!ID.StartsWith(ID_PREFIX))
        {
          throw new ArgumentException("ID of virtual data item must start with 'VIRT.'");
        }
      }
    }

    protected abstract class JetDataItemInfo : IJetDataItemInfo
    {
      /// <summary>
      /// Static, so every construction of any data item overwrites it for all instances; it holds
      /// the manager passed last.
      /// </summary>
      protected static IJetResourceManager ResourceManager { get; private set; }

      private readonly string _id;
      private readonly string _type;
      private readonly string _unit;
      private readonly bool _isReadOnly;
      private readonly bool _osci;
      private readonly NameInfo _nameInfo;
      private readonly ValueInfo _valueInfo;
      protected string _group;
      private readonly List<string> _dependentUpon;
      private readonly List<IJetBitItemInfo> _bitInfo;


      /// <summary>
      /// Constructor of jet data item
      /// </summary>
      /// <param name="xmlNode">Data item description</param>
      /// <param name="resourceManager">Resources used to get language dependend texts </param>
      /// <param name="enums">Enumerations used in data item description</param>
      protected JetDataItemInfo(System.Xml.XmlNode xmlNode, IJetResourceManager resourceManager, IJetEnums enums)
      {
        ResourceManager = resourceManager;
        try
        {
          _id = XmlUtilities.GetValue<string>(xmlNode, "@id");      // CI ID of data item
          _type = XmlUtilities.GetValue<string>(xmlNode, "@type");
          _unit = XmlUtilities.GetValue<string>(xmlNode, "@unit");
          _isReadOnly = XmlUtilities.GetValue<bool>(xmlNode, "@readonly");
          _osci = XmlUtilities.GetValue<bool>(xmlNode, "@osci");
          _nameInfo = new NameInfo(xmlNode.SelectSingleNode("Name"), resourceManager);
          // The declared type picks the default min and max limits applied when the Value node
          // omits them.
          _valueInfo = new ValueInfo(xmlNode.SelectSingleNode("Value"), enums, _type);
          _group = XmlUtilities.GetValue<string>(xmlNode, "Group", string.Empty);
          _dependentUpon = new List<string>();
          string dependentUponStr = XmlUtilities.GetValue<string>(xmlNode, "DependentUpon");
          if (!string.IsNullOrEmpty(dependentUponStr))
          {
            // Splits on commas and drops empty parts without trimming, e.g. "A,,B" gives A and B,
            // while "A, B" keeps the leading space in " B".
            _dependentUpon.AddRange(dependentUponStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
          }

          _bitInfo = new List<IJetBitItemInfo>();
          System.Xml.XmlNodeList bitList = xmlNode.SelectNodes("./Bit");
          if (bitList != null)
          {
            foreach (System.Xml.XmlNode bitNode in bitList)
            {
              // Both factories are virtual and run inside this base constructor, so overrides
              // execute before a subclass constructor body and must not rely on fields it sets.
              var bitInfo = CreateBitInfo(bitNode, resourceManager, enums);
              var bitItem = CreateBitItemInfo(bitInfo) as IJetBitItemInfo;
              _bitInfo.Add(bitItem);
            }
          }

          // Runs last because it needs the finished bit list and value info.
          this.CheckDefaultValueConsistency();
        }
        catch (System.Exception e)
        {
          // _id may still be null here if reading it failed; the exception is logged with its
          // stack trace and rethrown unchanged.
          Trace.TraceError("Invalid Config for item {0}. {1}", _id, e.StackTrace);
          throw;
        }
      }

      /// <summary>
      /// Builds a bit mask from the bit items' defaults: only the exact text "1" sets a bit, so
      /// bits 0 and 3 defaulting to "1" give 9, while "true" or "0" leave the bit clear. The base
      /// default is then parsed with int.Parse, which throws FormatException for text such as "1.5"
      /// and so fails the constructor.
      /// </summary>
      private void CheckDefaultValueConsistency()
      {
        if (_bitInfo.Count == 0)
        {
          return;
        }

        int bitPattern = 0;
        foreach (JetBitItemInfo b in _bitInfo)
        {
          int bitValue = 0;
          var defValue = b.ValueInfo?.DefaultValue;
          if (string.IsNullOrEmpty(defValue) || defValue.Equals("0"))
          {
            bitValue = 0;
          }
          else if (defValue.Equals("1"))
          {
            bitValue = 1;
          }
          if (bitValue == 1)
          {
            // C# masks the shift count to its low five bits, so a bit number of 32 sets bit 0.
            bitPattern |= (1 << b.Bit);
          }
        }

        if (_valueInfo != null)
        {
          string baseDefValue = _valueInfo.DefaultValue;
          if (!string.IsNullOrEmpty(baseDefValue))
          {
            int baseVal = int.Parse(baseDefValue);
          }
        }
      }

      /// <summary>
      /// create bit info object
      /// </summary>
      protected virtual BitInfo CreateBitInfo(System.Xml.XmlNode bitNode, IJetResourceManager resourceManager, IJetEnums enums)
      {
        return new BitInfo(bitNode, resourceManager, enums);
      }

      /// <summary>
      /// create bit item in heritant types
      /// </summary>
      protected virtual IJetDataItemInfo CreateBitItemInfo(BitInfo bitInfo)
      {
        return new JetBitItemInfo(this, bitInfo);
      }

      /// <summary>
      /// create status item in heritant types
      /// </summary>
      protected virtual IJetStatusItemInfo CreateStatusItemInfo(IJetEnumOption enumOption)
      {
        return new JetStatusItemInfo(this, enumOption);
      }

      #region IJetDataItemInfo Members

      public virtual string ID => this._id;
      public virtual string Type => this._type;
      public virtual string Unit => this._unit;
      public virtual bool IsReadOnly => this._isReadOnly;
      /// <summary>
      /// Resolved on each read, so the text follows the resource manager's current answer.
      /// </summary>
      public virtual string Name => this._nameInfo.Name;
      public virtual bool Osci => this._osci;

      public virtual string Group => this._group;

      public virtual string SymbolicName => this._nameInfo.SymbolicName;

      public virtual IValueInfo ValueInfo => this._valueInfo;

      /// <summary>
      /// Read-only wrappers stop callers from changing the lists while sharing their contents.
      /// </summary>
      public IEnumerable<string> DependentUpon => this._dependentUpon.AsReadOnly();

      public IEnumerable<IJetBitItemInfo> BitItemInfos => this._bitInfo.AsReadOnly();

      /// <summary>
      /// Builds one status item per option of the value's enumeration each time it is read; an item
      /// with no enumeration yields an empty list.
      /// </summary>
      public List<IJetDataItemInfo> StatusItemInfos
      {
        get
        {
          var statusInfos = new List<IJetDataItemInfo>();
          if (this.ValueInfo.EnumItem != null)
          {
            foreach (var option in this.ValueInfo.EnumItem.Options)
            {
              var nsi = CreateStatusItemInfo(option);
              statusInfos.Add(nsi);
            }
          }
          return statusInfos;
        }
      }
      #endregion IJetDataItemInfo Members
    }

    /// <summary>
    /// Presents one bit of a base item as its own boolean data item, taking ID, name, read-only
    /// flag and value info from the BitInfo and fixed values for the rest.
    /// </summary>
    protected class JetBitItemInfo : IJetBitItemInfo, IJetDerivedDataItemInfo
    {
      private readonly IJetDataItemInfo _baseItem;
      private readonly BitInfo _bitInfo;
      private readonly List<string> _depUponList;

      public JetBitItemInfo(IJetDataItemInfo baseItem, BitInfo bitInfo)
      {
        this._baseItem = baseItem;
        this._bitInfo = bitInfo;
        this._depUponList = new List<string>();
        // Copies the bit's dependencies once; BitInfo.DependentUpon already returns a new list.
        this._depUponList.AddRange(bitInfo.DependentUpon);
      }
      public IJetDataItemInfo BaseItem => this._baseItem;

      public string ID => this._bitInfo.ID;

      public string Type => "bool";

      public string Unit => "";

      public string Name => this._bitInfo.NameInfo.Name;

      public string SymbolicName => null;

      public bool IsReadOnly => this._bitInfo.IsReadOnly;

      public bool Osci => false;

      public string Group => "";

      public IValueInfo ValueInfo => this._bitInfo.ValueInfo;

      public int Bit => this._bitInfo.Bit;

      public IEnumerable<string> DependentUpon => this._depUponList.AsReadOnly();

      /// <summary>
      /// A bit has no bits of its own, so a new empty list is returned on each read.
      /// </summary>
      public IEnumerable<IJetBitItemInfo> BitItemInfos => new List<IJetBitItemInfo>();
    }

    /// <summary>
    /// Represents one enumeration option of a base item as a read-only boolean item without value
    /// info.
    /// </summary>
    protected class JetStatusItemInfo : IJetStatusItemInfo
    {
      public JetStatusItemInfo(IJetDataItemInfo baseItem, IJetEnumOption enumOption)
      {
        this._baseItem = baseItem;
        this._enumOption = enumOption;
        this._depUponList = new List<string>();
      }

      public IJetDataItemInfo BaseItem => this._baseItem;

      public IJetEnumOption EnumOption => this._enumOption;

      /// <summary>
      /// Joins base ID and option value, e.g. base 1234 and value 2 give "1234=2".
      /// </summary>
      public string ID => this._baseItem.ID + "=" + this._enumOption.Value;

      public string Type => "bool";

      public string Unit => "";

      public string Name => this._enumOption.Name;

      public string SymbolicName => null;

      public bool IsReadOnly => true;

      public bool Osci => false;

      public string Group => "";

      public IValueInfo ValueInfo => null;

      public IEnumerable<string> DependentUpon => this._depUponList.AsReadOnly();

      public IEnumerable<IJetBitItemInfo> BitItemInfos => new List<IJetBitItemInfo>();

      #region Data Members
      private readonly IJetDataItemInfo _baseItem;
      private readonly IJetEnumOption _enumOption;
      private readonly List<string> _depUponList;
      #endregion
    }

    protected class BitInfo
    {
      private readonly string _id;
      private readonly bool _isReadOnly;
      private readonly NameInfo _nameInfo;
      private readonly ValueInfo _valueInfo;
      private readonly int _bit;
      private readonly List<string> _dependentUpon;

      public BitInfo(System.Xml.XmlNode bitNode, IJetResourceManager resourceManager, IJetEnums enums)
      {
        _id = XmlUtilities.GetValue<string>(bitNode, "@id");
        _isReadOnly = XmlUtilities.GetValue<bool>(bitNode, "@readonly");
        _nameInfo = new NameInfo(bitNode.SelectSingleNode("Name"), resourceManager);
        // The two-argument overload passes type int, which has no default limits, so min and max
        // come only from the node.
        _valueInfo = new ValueInfo(bitNode.SelectSingleNode("Value"), enums);
        _dependentUpon = new List<string>();
        string dependentUponStr = XmlUtilities.GetValue<string>(bitNode, "DependentUpon");
        if (!string.IsNullOrEmpty(dependentUponStr))
        {
          _dependentUpon.AddRange(dependentUponStr.Split(new char[] { ',' }
                                                         , StringSplitOptions.RemoveEmptyEntries));
        }
        // The bit number is the text after the last dot, e.g. "1234.5" gives 5; an ID with no dot
        // is parsed whole, so "7" gives 7, and a non-numeric suffix throws.
        _bit = int.Parse(_id.Substring(_id.LastIndexOf('.') + 1));
      }

      #region Readonly Properties
      public string ID => _id;
      public bool IsReadOnly => _isReadOnly;
      public int Bit => _bit;

      public NameInfo NameInfo => _nameInfo;
      public ValueInfo ValueInfo => _valueInfo;

      /// <summary>
      /// Returns a copy, so JetBitItemInfo and other callers cannot alter the stored list.
      /// </summary>
      public List<string> DependentUpon => new List<string>(_dependentUpon);

      #endregion Readonly Properties
    }

    protected class NameInfo
    {
      protected readonly IJetResourceManager ResourceManager;
      private readonly int _labelNo;
      private readonly string _resxId;
      private readonly string _defaultName;

      public NameInfo(System.Xml.XmlNode nameNode, IJetResourceManager resourceManager)
      {
        ResourceManager = resourceManager;
        // Falls back to -1 when there is no labelNo; Name looks up only numbers of 1 or more.
        _labelNo = XmlUtilities.GetValue<int>(nameNode, "@labelNo", -1);
        _resxId = XmlUtilities.GetValue<string>(nameNode, "@resxID", string.Empty);
        // The element's own text serves as the fallback name.
        _defaultName = XmlUtilities.GetValue<string>(nameNode, ".");
        SymbolicName = XmlUtilities.GetValue<string>(nameNode, "@symbName", string.Empty);
      }

      public virtual string Name
      {
        get
        {
          string name = string.Empty;
          try
          {
            // resxID takes precedence over labelNo; with neither, name stays empty and drops to
            // the fallback.
            if (!string.IsNullOrEmpty(_resxId) || _labelNo >= 1)
            {
              name = string.IsNullOrEmpty(_resxId)
                ? ResourceManager.GetString(_labelNo)
                : ResourceManager.GetString(_resxId);
            }
            // Failed lookups use the element text marked with "!!!", e.g. "Speed!!!"; with no
            // element text the empty or error string is returned as it came.
            if (string.IsNullOrEmpty(name) || name.StartsWith(ErrorPrefix))
            {
              if (!string.IsNullOrEmpty(_defaultName))
              {
                name = _defaultName + "!!!";
              }
            }
            else
            {
              // Converts simple markup in order: "U<sub>DC</sub>" becomes "U[DC]", and
              // "m<sup>2</sup>" becomes "m^2 " then "m² "; the squared step depends on <sup> being
              // replaced first.
              name = name.Replace("<sub>", "[");
              name = name.Replace("</sub>", "]");
              name = name.Replace("<sup>", "^");
              name = name.Replace("</sup>", " ");
              name = name.Replace("^2", "²");
            }
          }
          catch
          {
            // Any exception from the resource manager yields a marker such as "* Speed (Missing
            // Resource) *".
            name = string.Format("* {0} (Missing Resource) *", _defaultName);
          }
          return name;
        }
      }

      /// <summary>
      /// SymbolicName
      /// </summary>
      public string SymbolicName { get; private set; }
    }

    protected class ValueInfo : IValueInfo
    {
      private readonly string _defaultValue;
      private readonly string _minValue;
      private readonly string _maxValue;
      private readonly string _format;
      private readonly IJetEnumItem _enumItem;

      public ValueInfo(System.Xml.XmlNode optionNode, IJetEnums enums) :
        this(optionNode, enums, "int")
      {
      }

      /// <summary>
      /// Default limits exist only for int8, int16, uint8 and uint16, matched case-sensitively; for
      /// any other type, such as int32 or float, min and max come only from the node.
      /// </summary>
      public ValueInfo(System.Xml.XmlNode optionNode, IJetEnums enums, string type)
      {
        string minDefaultValue = null;
        string maxDefaultValue = null;
        switch (type)
        {
          case "int8":
            minDefaultValue = ((sbyte)(-128)).ToString(CultureInfo.InvariantCulture);
            maxDefaultValue = ((sbyte)(127)).ToString(CultureInfo.InvariantCulture);
            break;
          case "int16":
            minDefaultValue = ((short)(-32768)).ToString(CultureInfo.InvariantCulture);
            maxDefaultValue = ((short)(32767)).ToString(CultureInfo.InvariantCulture);
            break;
          case "uint8":
            minDefaultValue = ((byte)0).ToString(CultureInfo.InvariantCulture);
            maxDefaultValue = ((byte)255).ToString(CultureInfo.InvariantCulture);
            break;
          case "uint16":
            minDefaultValue = ((ushort)(0)).ToString(CultureInfo.InvariantCulture);
            maxDefaultValue = ((ushort)(65535)).ToString(CultureInfo.InvariantCulture);
            break;
        }
        _defaultValue = XmlUtilities.GetValue<string>(optionNode, "@default");
        _minValue = XmlUtilities.GetValue<string>(optionNode, "@min", minDefaultValue);
        _maxValue = XmlUtilities.GetValue<string>(optionNode, "@max", maxDefaultValue);
        _format = XmlUtilities.GetValue<string>(optionNode, "@format");
        string enumItemName = XmlUtilities.GetValue<string>(optionNode, "@enum");
        // GetEnumItem returns null for a missing or unknown name, so EnumItem is null for values
        // without an enumeration.
        _enumItem = enums != null ? enums.GetEnumItem(enumItemName) : null;
      }

      public string DefaultValue => _defaultValue;

      public string MinValue => _minValue;

      public string MaxValue => _maxValue;

      public string Format => _format;

      public IJetEnumItem EnumItem => _enumItem;
    }

    #endregion Nested Types
  }
}
