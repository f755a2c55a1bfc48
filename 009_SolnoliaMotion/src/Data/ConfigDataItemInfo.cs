/*
 * Holds the definitions of virtual configuration and debug data items, which are loaded once and
 * lazily from an XML file through the Items property. Loading merges enum definitions into the
 * document and wraps each VirtualDataItem node in a ConfigDataInfo, which rejects unexpected ID
 * prefixes. The list is then expanded and made read-only. GetItem and Exists search that list. A
 * static constructor fills a table of editing conditions that IsEditable consults by item ID. The
 * other public members are ID constants and a mapping from format tags to format item IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Jet32;

using Solnolia.Common.DataTypes;

// Interesting method(s) in this file:
//   static ConfigDataItemInfo()
//   LoadDataItemInfo()
//   InitEditableMap()

namespace Solnolia.Motion.Data
{

  public class ConfigDataItemInfo : ZenriLixDataItemInfos
  {
    #region Fields

    private const string XML_FILENAME = "ConfigDataItemInfo.xml";

    // "Miscellaneous" items - some of them need to stay for now to make surrounding code
    // compile or to centralize persistence of data
    public const string TEMP_LAST_DOWNLOADED_INIFILEPATH = "VIRT.Config.LastDownloadedIniFilePath";
    public const string DEBUG_BOARD_MODULE_SLAVE = "VIRT.Debug.BoardModuleSlave";
    public const string DEBUG_BASE_REGISTER_DRIVE = "VIRT.Debug.BaseRegisterDrive";
    public const string DEBUG_BASE_REGISTER_MC = "VIRT.Debug.BaseRegisterMC";
    public const string OPERATING_STATE = "VIRT.OperatingState";  //OperatingState not used => WA53855

    // Some general operation
    public const string CONFIG_UPDATECYCLE = "VIRT.Config.UpdateCycle";
    public const string CONFIG_CURRENTPAGE = "VIRT.Config.CurrentPage";

    // Formats
    public const string FORMAT_GEAR = "VIRT.Config.Format.Gear";
    public const string FORMAT_RATIO = "VIRT.Config.Format.Ratio";
    public const string FORMAT_POSITION = "VIRT.Config.Format.Position";
    public const string FORMAT_ORIENTATION = "VIRT.Config.Format.Orientation";
    public const string FORMAT_SPEED = "VIRT.Config.Format.Speed";
    public const string FORMAT_ACCELERATION = "VIRT.Config.Format.Acceleration";
    public const string FORMAT_JERK = "VIRT.Config.Format.Jerk";
    public const string FORMAT_CURRENT = "VIRT.Config.Format.Current";

    // Axis configuration
    public const string AXIS_DEVICEID = "VIRT.Config.Axis.DeviceID";
    public const string AXIS_AXISNAME = "VIRT.Config.Axis.AxisName";
    public const string AXIS_AXISMODE = "VIRT.Config.Axis.AxisMode";
    public const string AXIS_AXISTYPE = "VIRT.Config.Axis.AxisType";
    public const string AXIS_DRIVETYPE = "VIRT.Config.Axis.DriveType";
    public const string AXIS_MECHANISM = "VIRT.Config.Axis.Mechanism";
    public const string AXIS_MODULOTYPE = "VIRT.Config.Axis.ModuloType";
    public const string AXIS_OSVERSION = "VIRT.Config.Axis.OSVersion";
    public const string AXIS_ENC2_EXTERNAL = "VIRT.Config.Axis.Encoder2AsExternalAxis";

    // Units
    public const string UNIT_POSITION = "VIRT.Config.Unit.Position";
    public const string UNIT_SPEED = "VIRT.Config.Unit.Speed";
    public const string UNIT_ACCELERATION = "VIRT.Config.Unit.Acceleration";
    public const string UNIT_JERK = "VIRT.Config.Unit.Jerk";

    // Dimension
    public const string DIM_SPEED = "VIRT.Config.Dimension.Speed";
    public const string DIM_ACCELERATION = "VIRT.Config.Dimension.Acceleration";

    // Controller
    public const string CONTROLLER_OSVERSION = "VIRT.Config.Controller.OSVersion";

    /// <summary>
    /// Volatile so that a thread reading it outside the lock in Items sees either null or the fully
    /// built list.
    /// </summary>
    private static volatile IEnumerable<IJetDataItemInfo> _items = null;

    private delegate bool FctCanEdit(IJetDataItemInfo itemInfo,
                                     JetConnectionState connectionState,
                                     MotionOperatingStates operatingState);

    /// <summary>
    /// An anonymous method without a parameter list fits the FctCanEdit signature and ignores all
    /// three arguments.
    /// </summary>
    private static readonly FctCanEdit Always = delegate
    {
      return true;
    };

    /// <summary>
    /// Keyed by item ID; an ID with no entry counts as not editable.
    /// </summary>
    private static readonly Dictionary<string, FctCanEdit> editableMap = new Dictionary<string, FctCanEdit>();

    #endregion Fields

    #region Public methods
    /// <summary>
    /// Static Constructor
    /// </summary>
    static ConfigDataItemInfo()
    {
      InitEditableMap();
    }

    public static string GetFormatItemID(string format)
    {
      // A null argument is turned into an empty string, which falls to the default case.
      format = format ?? String.Empty;
      // The match is ordinal and case-sensitive, and only these seven tags map to an ID. For
      // example, "[Speed]" gives FORMAT_SPEED, while "[speed]" or "[Orientation]" gives null.
      switch (format)
      {
        case "[Gear]":
          return FORMAT_GEAR;
        case "[Ratio]":
          return FORMAT_RATIO;
        case "[Position]":
          return FORMAT_POSITION;
        case "[Speed]":
          return FORMAT_SPEED;
        case "[Acceleration]":
          return FORMAT_ACCELERATION;
        case "[Jerk]":
          return FORMAT_JERK;
        case "[Current]":
          return FORMAT_CURRENT;
        default:
          return null;
      }
    }
    #endregion Public methods

    # region Public properties
    public static IEnumerable<IJetDataItemInfo> Items
    {
      get
      {
        // Double-checked locking: the second null test stops two threads that both passed the
        // first one from loading twice. If loading throws, _items stays null and the next access
        // tries again.
        if (_items == null)
        {
          lock (typeof(ConfigDataItemInfo))
          // Very important: https://msdn.microsoft.com/en-us/library/zyy7byk7.aspx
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
    #endregion Public properties

    #region Public static methods
    public static IJetDataItemInfo GetItem(string id)
    {
      // Returns an item only when exactly one matches; no match or several matches both give null.
      List<IJetDataItemInfo> items = Items.Where((i) => object.Equals(i.ID, id)).ToList();
      if (items.Count() == 1)
      {
        return items.ElementAt(0);
      }
      else
      {
        return null;
      }
    }

    public static bool Exists(string id)
    {
      // A null or empty id returns false without forcing Items to load. Unlike GetItem, this
      // returns true even when the ID appears more than once.
      return !string.IsNullOrEmpty(id)
        && Items.Any((i) => object.Equals(i.ID, id));
    }
    #endregion Public static methods

    #region Private static methods
    /// <summary>
    /// A private constructor prevents instances, so the class is used only through its static
    /// members.
    /// </summary>
    private ConfigDataItemInfo()
    {
    }

    private static List<IJetDataItemInfo> LoadDataItemInfo()
    {
      IJetResourceManager resxMgr = MotionResources.GetResourceManager(typeof(ConfigDataItemInfo));
      var caller = System.Reflection.Assembly.GetExecutingAssembly();
      string location = typeof(ConfigDataItemInfo).Namespace + "." + XML_FILENAME;

      List<JetDataItemInfo> list = new List<JetDataItemInfo>();

      XmlDocument doc = new XmlDocument();
      using (var strm = XmlUtilities.GetStream(XML_FILENAME, caller, location))
      {
        // The stream is disposed as soon as the document is parsed, before the nodes are read.
        XmlUtilities.LoadXmlWithoutComments(doc, strm);
      }
      // Enums are merged into the document before any node is wrapped, so every ConfigDataInfo is
      // built from the merged document.
      ZenriLixEnums.MergeEnums(doc, resxMgr);

      XmlNodeList nodes = doc.SelectNodes("//VirtualDataItem");
      if (nodes != null)
      {
        foreach (XmlNode node in nodes)
        {
          // Throws ApplicationException for a badly prefixed ID, which aborts the whole load and
          // propagates out of Items.
          var itemInfo = new ConfigDataInfo(node, resxMgr);
          list.Add(itemInfo);
        }
      }

      return ExpandDataItemList<JetDataItemInfo>(list);
    }


    // Define in one place (this method) which items can be edited ('change => write value to device'),
    // and under which conditions this is possible
    // A FctCanEdit returning always false (false === "not editable") might be helpful
    // when an item can only be changed in OSci Editor.
    private static void InitEditableMap()
    {
      // Runs once from the static constructor. Adding the same key twice would throw from
      // Dictionary.Add and make the type fail to initialize.
      editableMap.Add(CONFIG_UPDATECYCLE, Always);
    }

    #endregion Private static methods

    #region Public static methods defined by decision table
    public static bool IsEditable(IJetDataItemInfo itemInfo,
                          JetConnectionState connectionState,
                          MotionOperatingStates operatingState)
    {
      // itemInfo must not be null, because its ID is read for the lookup.
      bool result = false;

      if (editableMap.ContainsKey(itemInfo.ID))
      {
        result = editableMap[itemInfo.ID](itemInfo, connectionState, operatingState);
      }

      return result;
    }
    #endregion Public static methods defined by decision table

    #region Classes
    class ConfigDataInfo : VirtualDataItemInfo
    {
      const string ID_PREFIX_CONFIG = "VIRT.Config.";
      const string ID_PREFIX_DEBUG = "VIRT.Debug.";

      public ConfigDataInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
        : base(xmlNode, ZenriLixDataItemInfos.motionEnums, resourceMgr)
      {
        // Accepted IDs start with "VIRT.Config." or "VIRT.Debug.", or equal OPERATING_STATE
        // exactly. For example, "VIRT.Other.X" throws.
        if (!ID.StartsWith(ID_PREFIX_CONFIG)
          && !ID.StartsWith(ID_PREFIX_DEBUG)
          && !ID.Equals(OPERATING_STATE))
        {
          throw new ApplicationException(string.Format("{0}: item prefix {1} expected, but ID was {2}", XML_FILENAME, ID_PREFIX_CONFIG, ID));
        }
      }
    }
    #endregion Classes
  }
}
