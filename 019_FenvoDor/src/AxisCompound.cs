/*
 * Holds one member of an axis group: a name, two integer settings and a flag, and each setter
 * raises PropertyChanged only when the stored value really changes. The parameterless constructor
 * fills every field from the DefaultValue attributes by reflection, while the copy constructor
 * takes the source's current values instead. LoadFromXml and SaveToXml read and write the four
 * values as child elements of a node the caller supplies. Any other child is passed to the
 * UnknownNodesHandler, keyed by this instance.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using FenvoDor.Interfaces;

namespace FenvoDor
{
  /// <summary>
  /// Axis group member.
  /// </summary>
  [Guid("9E3F1C27-5B84-4A6D-B0E2-7C4D1A8F3E65")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  [Serializable]
  public class AxisCompound : IAxisCompound, IAxisGroupMemberInfo
  {
    public event PropertyChangedEventHandler PropertyChanged;

    private string      _strName;
    private int         _nCoordinate;
    private int         _nCoupling;
    private bool        _bActualValue;

    public AxisCompound()
    {
      // Reset goes through the property setters, so the fields become "", -1, -1 and false. For
      // Name, the null field compares unequal to "", so it is assigned.
      this.Reset();
    }

    public AxisCompound(AxisCompound sourceAxis)
    {
      // Values are read through the source's getters. Event subscribers are not carried over, and
      // a null source throws NullReferenceException.
      _strName = sourceAxis.Name;
      _nCoordinate = sourceAxis.Coordinate;
      _nCoupling = sourceAxis.Coupling;
      _bActualValue = sourceAxis.ActualValue;
    }

    private void NotifyPropertyChanged(string name)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    private void Reset()
    {
      // TypeDescriptor returns the public properties of the runtime type, and only those with a
      // DefaultValueAttribute are touched. Adding that attribute to a new property is therefore
      // enough to make Reset initialise it.
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);
      foreach (PropertyDescriptor prop in properties)
      {
        DefaultValueAttribute dva = (DefaultValueAttribute)prop.Attributes[typeof(DefaultValueAttribute)];
        if (dva != null)
        {
          prop.SetValue(this, dva.Value);
        }
      }
    }

    #region public serialization methods

    [DefaultValue("")]
    public string Name
    {
      get
      {
        return _strName;
      }
      set
      {
        // This is an invariant-culture comparison, under which null and "" differ, so assigning ""
        // over a null name still raises the event.
        if (string.Compare(_strName, value, StringComparison.InvariantCulture) != 0)
        {
          _strName = value;
          this.NotifyPropertyChanged("Name");
        }
      }
    }

    [DefaultValue(-1)]
    public int Coordinate
    {
      get { return _nCoordinate; }
      set
      {
        if (_nCoordinate != value)
        {
          _nCoordinate = value;
          this.NotifyPropertyChanged("Coordinate");
        }
      }
    }

    [DefaultValue(-1)]
    public int Coupling
    {
      get { return _nCoupling; }
      set
      {
        if (_nCoupling != value)
        {
          _nCoupling = value;
          this.NotifyPropertyChanged("Coupling");
        }
      }
    }

    [DefaultValue(false)]
    public bool ActualValue
    {
      get { return _bActualValue; }
      set
      {
        if (_bActualValue != value)
        {
          _bActualValue = value;
          this.NotifyPropertyChanged("ActualValue");
        }
      }
    }

    public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
    {
      this.Name = XmlUtilities.GetValue(xmlNode, "Name", this.Name);
      this.Coordinate = XmlUtilities.GetValue(xmlNode, "Coordinate", this.Coordinate);
      this.Coupling = XmlUtilities.GetValue(xmlNode, "Coupling", this.Coupling);
      this.ActualValue = XmlUtilities.GetValue(xmlNode, "ActualValue", this.ActualValue);

      // handle unknown nodes
      string[] knownNodes = { "Name", "Coordinate", "Coupling", "ActualValue" };
      foreach (XmlNode node in xmlNode.ChildNodes)
      {
        if (!knownNodes.Contains(node.Name))
        {
          // Matching is case-sensitive, so a child named "name" is not recognised and goes to the
          // handler.
          unknownNodesHandler.AddNode(this, node);
        }
      }
    }

    public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
    {
      xmlTextWriter.WriteElementString("Name", this.Name);
      xmlTextWriter.WriteElementString("Coordinate", XmlConvert.ToString(this.Coordinate));
      xmlTextWriter.WriteElementString("Coupling", XmlConvert.ToString(this.Coupling));
      xmlTextWriter.WriteElementString("ActualValue", XmlConvert.ToString(this.ActualValue));

      // write unknown child node
      unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
    }

    #endregion

  }
}
