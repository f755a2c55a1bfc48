/*
 * Describes one axis group: its name, type, control flags and a set of integer unit and kinematics
 * codes, plus an ordered list of AxisCompound members. The backing-field properties raise
 * PropertyChanged only on a real change, and adding, removing or inserting axes also announces
 * "AxesCount". LoadFromXml builds the members from "Axes/Axis" child nodes, and SaveToXml writes
 * them back under an "Axes" element, with each axis writing its own elements through AxisCompound.
 * The IAxisGroup identity and verification members read from the attached NavNode, so they return
 * fallback values until NavNode is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using FenvoDor.Interfaces;

#pragma warning disable 1591
namespace FenvoDor
{

  [Guid("BE789919-3671-49f5-883C-877C947E797D")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  [Serializable]
  public class AxisGroupData : IAxisGroupData, Solnolia.Common.Hardware.IAxisGroup
  {
    public event PropertyChangedEventHandler PropertyChanged;

    // The cycle and multicast settings are kept by the controller (ControllerData), not by the group.
    int Solnolia.Common.Hardware.IAxisGroup.CyclicTime => 0;
    int Solnolia.Common.Hardware.IAxisGroup.MulticastNumber => 0;
    int Solnolia.Common.Hardware.IAxisGroup.MulticastMotion1 => 0;
    int Solnolia.Common.Hardware.IAxisGroup.MulticastMotion2 => 0;
    bool Solnolia.Common.Hardware.IAxisGroup.IsSyncTimeMaster => false;
    int Solnolia.Common.Hardware.IAxisGroup.MulticastBootDelay => 0;

    /// <summary>
    /// The reference is readonly, but the list itself is exposed through Axes. Callers can add or
    /// remove members there without any AxesCount notification.
    /// </summary>
    private readonly List<AxisCompound> _axes;

    private string      _strName;
    private string      _strOldName;
    private string      _strComment;
    private string      _strAxisGroupType;
    private bool        _bPathControl;
    private int         _nKinematics;
    private bool        _bTechnologyControl;
    private int         _nFunction;
    private int         _nUnitPosition;
    private int         _nUnitSpeed;
    private int         _nUnitAcceleration;
    private int         _nUnitJerk;
    private int         _nUnitSpeedSpecifiedIn;
    private int         _nUnitAccelerationSpecifiedIn;
    private bool        _bAxesChanged;
    private int         _nDefaultCouplingID;
    private int         _nObjectNumber;

    /// <summary>
    /// Unlike AxisCompound, this class does not apply its DefaultValue attributes. Name, OldName,
    /// Comment and AxisGroupType start as null rather than "", and DefaultCouplingID starts at 0.
    /// </summary>
    public AxisGroupData()
    {
      _axes          = new List<AxisCompound>();
      _bPathControl  = true;
      _nKinematics   = -1;
      _bTechnologyControl = false;
      _nFunction     = -1;
      _nUnitPosition = -1;
      _nUnitSpeed    = -1;
      _nUnitAcceleration = -1;
      _nUnitJerk = -1;
      _nUnitSpeedSpecifiedIn = -1;
      _nUnitAccelerationSpecifiedIn = -1;
      _nObjectNumber = -1;
      _bAxesChanged = false;
    }

    /// <summary>
    /// Copies every persisted field but not AxesChanged, DefaultCouplingID or NavNode, which start
    /// at false, 0 and null. With bCopyAxes false, the copy has an empty axis list.
    /// </summary>
    public AxisGroupData(AxisGroupData sourceAxisGroupData, bool bCopyAxes)
    {
      _axes = new List<AxisCompound>();

      _strName = sourceAxisGroupData.Name;
      _strOldName = sourceAxisGroupData.OldName;
      _strComment = sourceAxisGroupData.Comment;
      _strAxisGroupType = sourceAxisGroupData.AxisGroupType;
      _bPathControl = sourceAxisGroupData.PathControl;
      _nKinematics = sourceAxisGroupData.Kinematics;
      _bTechnologyControl = sourceAxisGroupData.TechnologyControl;
      _nFunction = sourceAxisGroupData.Function;
      _nUnitPosition = sourceAxisGroupData._nUnitPosition;
      _nUnitSpeed = sourceAxisGroupData._nUnitSpeed;
      _nUnitAcceleration = sourceAxisGroupData._nUnitAcceleration;
      _nUnitJerk = sourceAxisGroupData._nUnitJerk;
      _nUnitSpeedSpecifiedIn = sourceAxisGroupData._nUnitSpeedSpecifiedIn;
      _nUnitAccelerationSpecifiedIn = sourceAxisGroupData._nUnitAccelerationSpecifiedIn;
      _nObjectNumber = sourceAxisGroupData._nObjectNumber;

      if (bCopyAxes)
      {
        //clone all axes 
        IEnumerable<AxisCompound> axesClone = sourceAxisGroupData.Axes.Select(axis => new AxisCompound(axis));
        // Each member is rebuilt with the AxisCompound copy constructor, so editing an axis of the
        // copy leaves the source group's axes untouched. The lazy Select runs as this loop
        // enumerates it.
        foreach (AxisCompound axis1 in axesClone)
        {
          _axes.Add(axis1);
        }
      }
    }

    protected void NotifyPropertyChanged(string name)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    #region properties

    [DefaultValue("")]
    public string Name
    {
      get
      {
        return _strName;
      }
      set
      {
        // This is an invariant-culture comparison, whereas AxisGroupType below uses ordinal !=.
        // Both treat null and "" as different values.
        if (string.Compare(_strName, value, StringComparison.InvariantCulture) != 0)
        {
          _strName = value;
          NotifyPropertyChanged("Name");
        }
      }
    }

    [DefaultValue("")]
    public string OldName
    {
      get
      {
        return _strOldName;
      }
      set
      {
        if (string.Compare(_strOldName, value, StringComparison.InvariantCulture) != 0)
        {
          _strOldName = value;
          NotifyPropertyChanged("OldName");
        }
      }
    }

    [DefaultValue("")]
    public string Comment
    {
      get
      {
        return _strComment;
      }
      set
      {
        if (string.Compare(_strComment, value, StringComparison.InvariantCulture) != 0)
        {
          _strComment = value;
          NotifyPropertyChanged("Comment");
        }
      }
    }

    [DefaultValue("")]
    public string AxisGroupType
    {
      get
      {
        return _strAxisGroupType;
      }
      set
      {
        if (_strAxisGroupType != value)
        {
          _strAxisGroupType = value;
          NotifyPropertyChanged("AxisGroupType");
        }
      }
    }

    [DefaultValue(true)]
    public bool PathControl
    {
      get { return _bPathControl; }
      set
      {
        if (_bPathControl != value)
        {
          _bPathControl = value;
          NotifyPropertyChanged("PathControl");
        }
      }
    }

    [DefaultValue(-1)]
    public int Kinematics
    {
      get { return _nKinematics; }
      set
      {
        if (_nKinematics != value)
        {
          _nKinematics = value;
          NotifyPropertyChanged("Kinematics");
        }
      }
    }

    [DefaultValue(false)]
    public bool TechnologyControl
    {
      get { return _bTechnologyControl; }
      set
      {
        if (_bTechnologyControl != value)
        {
          _bTechnologyControl = value;
          NotifyPropertyChanged("TechnologyControl");
        }
      }
    }

    [DefaultValue(-1)]
    public int Function
    {
      get { return _nFunction; }
      set
      {
        if (_nFunction != value)
        {
          _nFunction = value;
          NotifyPropertyChanged("Function");
        }
      }
    }

    [DefaultValue(-1)]
    public int UnitPosition
    {
      get { return _nUnitPosition; }
      set
      {
        if (_nUnitPosition != value)
        {
          _nUnitPosition = value;
          NotifyPropertyChanged("UnitPosition");
        }
      }
    }

    [DefaultValue(-1)]
    public int UnitSpeed
    {
      get { return _nUnitSpeed; }
      set
      {
        if (_nUnitSpeed != value)
        {
          _nUnitSpeed = value;
          NotifyPropertyChanged("UnitSpeed");
        }
      }
    }

    [DefaultValue(-1)]
    public int UnitAcceleration
    {
      get { return _nUnitAcceleration; }
      set
      {
        if (_nUnitAcceleration != value)
        {
          _nUnitAcceleration = value;
          NotifyPropertyChanged("UnitAcceleration");
        }
      }
    }

    [DefaultValue(-1)]
    public int UnitJerk
    {
      get { return _nUnitJerk; }
      set
      {
        if (_nUnitJerk != value)
        {
          _nUnitJerk = value;
          NotifyPropertyChanged("UnitJerk");
        }
      }
    }

    [DefaultValue(-1)]
    public int UnitSpeedSpecifiedIn
    {
      get
      {
        return _nUnitSpeedSpecifiedIn;
      }
      set
      {
        if (_nUnitSpeedSpecifiedIn != value)
        {
          _nUnitSpeedSpecifiedIn = value;
          NotifyPropertyChanged("UnitSpeedSpecifiedIn");
        }
      }
    }

    [DefaultValue(-1)]
    public int UnitAccelerationSpecifiedIn
    {
      get
      {
        return _nUnitAccelerationSpecifiedIn;
      }
      set
      {
        if (_nUnitAccelerationSpecifiedIn != value)
        {
          _nUnitAccelerationSpecifiedIn = value;
          NotifyPropertyChanged("UnitAccelerationSpecifiedIn");
        }
      }
    }

    [DefaultValue(-1)]
    public int ObjectNumber
    {
      get
      {
        return _nObjectNumber;
      }
      set
      {
        if (_nObjectNumber != value)
        {
          _nObjectNumber = value;
          NotifyPropertyChanged("ObjectNumber");
        }
      }
    }

    /// <summary>
    /// Always equals the current size of _axes.
    /// </summary>
    [XmlIgnore]
    public int AxesCount
    {
      get
      {
        return _axes.Count;
      }
    }

    public List<AxisCompound> Axes
    {
      get { return _axes; }
    }

    [XmlIgnore]
    public IEnumerable<IAxisGroupMemberInfo> Members
    {
      get
      {
        // Builds a new list on each call, so the caller gets a snapshot of the membership. The
        // items are still the same AxisCompound objects held in _axes.
        return _axes.Cast<IAxisGroupMemberInfo>().ToList();
      }
    }

    /// <summary>
    /// Not read or written by LoadFromXml or SaveToXml.
    /// </summary>
    [XmlIgnore]
    public int DefaultCouplingID
    {
      get { return _nDefaultCouplingID; }
      set
      {
        if (_nDefaultCouplingID != value)
        {
          _nDefaultCouplingID = value;
          NotifyPropertyChanged("DefaultCouplingID");
        }
      }
    }

    /// <summary>
    /// Only stored and announced here; nothing in this class sets it after construction. It is
    /// neither saved nor copied.
    /// </summary>
    [XmlIgnore]
    public bool AxesChanged
    {
      get { return _bAxesChanged; }
      set
      {
        if (_bAxesChanged != value)
        {
          _bAxesChanged = value;
          NotifyPropertyChanged("AxesChanged");
        }
      }
    }

    [XmlIgnore]
    public string ModuleType
    {
      get { return this.AxisGroupType; }
    }

    [XmlIgnore]
    public string ModuleFamily
    {
      // Maps the exact, case-sensitive type strings to family names: "MC-Tec" gives "MC-Techno",
      // while "MC-Geo" and "MC-Global" map to themselves. Any other type is prefixed, so "Foo"
      // gives "* Foo", and a null or empty type gives "* ".
      get
      {
        if (!string.IsNullOrEmpty(this.AxisGroupType))
        {
          if (this.AxisGroupType.Equals("MC-Geo"))
            return "MC-Geo";
          if (this.AxisGroupType.Equals("MC-Tec"))
            return "MC-Techno";
          if (this.AxisGroupType.Equals("MC-Global"))
            return "MC-Global";
        }

        return "* " + this.AxisGroupType;
      }
    }

    [XmlIgnore]
    public Solnolia.Common.Hardware.AxisGroupType Info
    {
      // Looked up on every read from the current AxisGroupType string, with no caching.
      get { return Solnolia.Common.Hardware.AxisGroupType.GetByName(AxisGroupType); }
    }

    #endregion

    #region public members
    public IAxisCompound GetAxisAt(int nIndex)
    {
      // Returns the stored element by position. An index outside 0..AxesCount-1 throws
      // ArgumentOutOfRangeException.
      return _axes[nIndex];
    }

    public void AddAxis(IAxisCompound axis)
    {
      // The cast requires the concrete AxisCompound type. Any other IAxisCompound implementation
      // throws InvalidCastException before the list changes.
      _axes.Add((AxisCompound)axis);
      this.NotifyPropertyChanged("AxesCount");
    }

    public bool FindAxis(string strAxisName)
    {
      // Uses an ordinal, case-sensitive match on Name.
      return _axes.Any(axis => axis.Name == strAxisName);
    }

    public void RemoveAxis(string strAxisName)
    {
      // Only the first match is removed. Returning straight after Remove keeps the foreach from
      // advancing over a list it just modified, which would throw InvalidOperationException. With
      // no match, nothing changes and no event is raised.
      foreach (AxisCompound axis in _axes.Where(axis => axis.Name == strAxisName))
      {
        _axes.Remove(axis);
        this.NotifyPropertyChanged("AxesCount");
        return;
      }
    }

    public void RemoveAxes()
    {
      // AxesCount is announced even when the list was already empty.
      _axes.Clear();
      this.NotifyPropertyChanged("AxesCount");
    }

    public void MoveAxis(string strAxisName, int nTo)
    {
      // Moves the first axis with the given name by inserting a copy at nTo and then removing the
      // original, so the final index depends on direction. For [A, B, C], MoveAxis("A", 2) gives
      // [A, B, A', C] and then [B, A', C], leaving A at index 1, while MoveAxis("C", 0) leaves C
      // at index 0. No PropertyChanged is raised.
      foreach (AxisCompound axisWork in _axes)
      {
        if (axisWork.Name != strAxisName)
        {
          continue;
        }

        // Because a copy is inserted, references to the old AxisCompound held elsewhere no longer
        // point into the list. The copy also has no PropertyChanged subscribers.
        AxisCompound axis = new AxisCompound(axisWork);

        _axes.Insert(nTo, axis);

        // AxisCompound does not override Equals, so Remove matches by reference and removes the
        // original, not the equal-valued copy.
        _axes.Remove(axisWork);
        return;
      }
    }

    /// <summary>
    /// Inserts a new axis at the given position and returns it.
    /// </summary>
    public AxisCompound InsertAxis(int nPos, string strAxisName)
    {
      // The object initializer runs after the constructor's Reset, so Name ends up as strAxisName
      // and the other fields keep their defaults. nPos may range from 0 to AxesCount.
      AxisCompound axis = new AxisCompound
      {
        Name = strAxisName
      };

      _axes.Insert(nPos, axis);
      this.NotifyPropertyChanged("AxesCount");

      return axis;
    }
    #endregion

    #region public serialization methods

    public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
    {
      this.Name = XmlUtilities.GetValue(xmlNode, "Name", string.Empty);
      this.OldName = XmlUtilities.GetValue(xmlNode, "OldName", string.Empty);
      this.Comment = XmlUtilities.GetValue(xmlNode, "Comment", string.Empty);
      this.AxisGroupType = XmlUtilities.GetValue(xmlNode, "AxisGroupType", string.Empty);
      this.PathControl = XmlUtilities.GetValue(xmlNode, "PathControl", this.PathControl);
      this.Kinematics = XmlUtilities.GetValue(xmlNode, "Kinematics", this.Kinematics);
      this.TechnologyControl = XmlUtilities.GetValue(xmlNode, "TechnologyControl", this.TechnologyControl);
      this.Function = XmlUtilities.GetValue(xmlNode, "Function", this.Function);
      this.UnitPosition = XmlUtilities.GetValue(xmlNode, "UnitPosition", this.UnitPosition);
      this.UnitSpeed = XmlUtilities.GetValue(xmlNode, "UnitSpeed", this.UnitSpeed);
      this.UnitAcceleration = XmlUtilities.GetValue(xmlNode, "UnitAcceleration", this.UnitAcceleration);
      this.UnitJerk = XmlUtilities.GetValue(xmlNode, "UnitJerk", this.UnitJerk);
      this.UnitSpeedSpecifiedIn = XmlUtilities.GetValue(xmlNode, "UnitSpeedSpecifiedIn", this.UnitSpeedSpecifiedIn);
      this.UnitAccelerationSpecifiedIn = XmlUtilities.GetValue(xmlNode, "UnitAccelerationSpecifiedIn", this.UnitAccelerationSpecifiedIn);
      this.ObjectNumber = XmlUtilities.GetValue(xmlNode, "ObjectNumber", this.ObjectNumber);

      // load axes
      XmlNodeList axes = xmlNode.SelectNodes("Axes/Axis");
      // Loaded axes are appended without clearing the existing list, so loading twice into one
      // instance keeps the earlier members too. Unknown children inside each Axis node are
      // registered against that axis, not against the group.
      if (axes != null)
      {
        foreach (XmlNode node in axes)
        {
          AxisCompound axis = new AxisCompound();
          axis.LoadFromXml(node, unknownNodesHandler);
          _axes.Add(axis);
        }
      }

      // handle unknown nodes
      string[] knownNodes = { "Name", "OldName", "Comment", "AxisGroupType", "PathControl", "Kinematics", "TechnologyControl", "Function", "UnitPosition", "UnitSpeed", "UnitAcceleration", "UnitJerk", "UnitSpeedSpecifiedIn", "UnitAccelerationSpecifiedIn", "Verified", "ErrorText",
        "CyclicTime", "MulticastNumber", "MulticastMotion1", "MulticastMotion2", "SyncTimeMaster", "MulticastBootDelay", "ObjectNumber", "Axes" };
      // Verified, ErrorText and the cycle and multicast names are listed as known but never read,
      // so they are dropped. They are neither loaded nor handed to the handler, and SaveToXml does
      // not write them itself.
      foreach (XmlNode node in xmlNode.ChildNodes)
      {
        if (!knownNodes.Contains(node.Name))
        {
          unknownNodesHandler.AddNode(this, node);
        }
      }
    }

    /// <summary>
    /// Writes child elements, in a fixed order, into the element the caller has already opened.
    /// OldName and Comment are left out when null or empty. Bool values go through WriteValue as
    /// the xsd booleans "true" and "false".
    /// </summary>
    public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
    {
      // col_AxisGroup_Name
      xmlTextWriter.WriteElementString("Name", this.Name);

      // col_AxisGroup_OldName
      if (!string.IsNullOrEmpty(this.OldName))
      {
        xmlTextWriter.WriteElementString("OldName", this.OldName);
      }

      // col_AxisGroup_Comment
      if (!string.IsNullOrEmpty(this.Comment))
      {
        xmlTextWriter.WriteElementString("Comment", this.Comment);
      }

      // col_AxisGroup_AxisGroupType
      xmlTextWriter.WriteStartElement("AxisGroupType");
      xmlTextWriter.WriteValue(this.AxisGroupType);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_PathControl
      xmlTextWriter.WriteStartElement("PathControl");
      xmlTextWriter.WriteValue(this.PathControl);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_Kinematics
      xmlTextWriter.WriteStartElement("Kinematics");
      xmlTextWriter.WriteValue(this.Kinematics);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_TechnologyControl
      xmlTextWriter.WriteStartElement("TechnologyControl");
      xmlTextWriter.WriteValue(this.TechnologyControl);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_Function
      xmlTextWriter.WriteStartElement("Function");
      xmlTextWriter.WriteValue(this.Function);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_UnitPosition
      xmlTextWriter.WriteStartElement("UnitPosition");
      xmlTextWriter.WriteValue(this.UnitPosition);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_UnitSpeed
      xmlTextWriter.WriteStartElement("UnitSpeed");
      xmlTextWriter.WriteValue(this.UnitSpeed);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_UnitAcceleration
      xmlTextWriter.WriteStartElement("UnitAcceleration");
      xmlTextWriter.WriteValue(this.UnitAcceleration);
      xmlTextWriter.WriteEndElement();

      // col_AxisGroup_UnitJerk
      xmlTextWriter.WriteStartElement("UnitJerk");
      xmlTextWriter.WriteValue(this.UnitJerk);
      xmlTextWriter.WriteEndElement();

      xmlTextWriter.WriteStartElement("UnitSpeedSpecifiedIn");
      xmlTextWriter.WriteValue(this.UnitSpeedSpecifiedIn);
      xmlTextWriter.WriteEndElement();

      xmlTextWriter.WriteStartElement("UnitAccelerationSpecifiedIn");
      xmlTextWriter.WriteValue(this.UnitAccelerationSpecifiedIn);
      xmlTextWriter.WriteEndElement();

      xmlTextWriter.WriteStartElement("Axes");
      // Each axis gets its own Axis wrapper element, matching the "Axes/Axis" path that
      // LoadFromXml selects.
      foreach (AxisCompound axis in _axes)
      {
        xmlTextWriter.WriteStartElement("Axis");
        axis.SaveToXml(xmlTextWriter, unknownNodesHandler);
        xmlTextWriter.WriteEndElement();
      }
      xmlTextWriter.WriteEndElement();

      // The static Equals compares strings by value, and it tests Name, not AxisGroupType. A group
      // named exactly "MC-Global" saves no ObjectNumber element.
      if (!Equals(this.Name, "MC-Global"))
      {
        xmlTextWriter.WriteStartElement("ObjectNumber");
        xmlTextWriter.WriteValue(this.ObjectNumber);
        xmlTextWriter.WriteEndElement();
      }

      // write unknown child node
      unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
    }

    #endregion

    #region implementation of IAxisGroup
    [XmlIgnore]
    public int Uid
    {
      // Returns -1 when no NavNode is attached.
      get { return this.NavNode?.UID ?? -1; }
    }

    [XmlIgnore]
    public bool Verified
    {
      // Returns true when NavNode is null, because the null-conditional yields null and
      // IsNullOrEmpty(null) is true. Otherwise it is true only when ErrorText is null or empty.
      get { return String.IsNullOrEmpty(this.NavNode?.ErrorText); }
    }
    
    [XmlIgnore]
    public bool IsGeo
    {
      // Each read passes this object to HardwareConfigurationUtilities to classify the group.
      get { return HardwareConfigurationUtilities.IsMCGeo(this); }
    }

    [XmlIgnore]
    public bool IsTechno
    {
      get { return HardwareConfigurationUtilities.IsMCTechno(this); }
    }

    [XmlIgnore]
    public bool IsMCGlobal
    {
      get { return HardwareConfigurationUtilities.IsMCGlobal(this); }
    }

    public string GetAxisByCoordinate(int coordinateID)
    {
      // Returns the name of the first axis whose Coordinate equals coordinateID, or null when none
      // does. New axes have Coordinate -1.
      return _axes
        .Where(axis => axis.Coordinate == coordinateID)
        .Select(axis => axis.Name)
        .FirstOrDefault();
    }

    /// <summary>
    /// Not serialized and not announced through PropertyChanged. The copy constructor does not copy
    /// it, so a copy starts with null.
    /// </summary>
    [XmlIgnore]
    public HardwareNode NavNode { get; set; }

    #endregion
  }

}
