/*
 * Plain container for an axis group's type, a system ID and ten string arrays, with no logic
 * beyond get and set. Nothing links the arrays to each other or checks their lengths. The array
 * fields stay null and SystemID stays 0 until a caller assigns them.
 */
using System;
using System.Runtime.InteropServices;
using FenvoDor.Interfaces;

namespace FenvoDor
{
  [Guid("545AE779-8C98-4579-A16C-7A16B7143401")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class AxisGroupConfigurationData : IAxisGroupConfigurationData
  {
    /// <summary>
    /// Null until set. Unlike AxisGroupData, this class has no PropertyChanged event, so changes
    /// here are not announced.
    /// </summary>
    private string _strAxisGroupType;
    private int    _nSystemID;
    /// <summary>
    /// Setters store the caller's array reference and getters hand back that same reference.
    /// Changing an element through either side changes what every holder of this object sees.
    /// </summary>
    private string[] _arrKinematicsEntries;
    private string[] _arrFunctionEntries;
    private string[] _arrUnitPositionEntries;
    private string[] _arrUnitSpeedEntries;
    private string[] _arrUnitAccelerationEntries;
    private string[] _arrUnitJerkEntries;
    private string[] _arrUnitSpeedSpecifiedInEntries;
    private string[] _arrUnitAccelerationSpecifiedInEntries;
    private string[] _arrPathAxisEntries;
    private string[] _arrCouplingEntries;

    public string AxisGroupType
    {
      get { return _strAxisGroupType; }
      set { _strAxisGroupType = value; }
    }

    /// <summary>
    /// Any int is accepted, including negatives, since no range is enforced.
    /// </summary>
    public int SystemID
    {
      get { return _nSystemID; }
      set { _nSystemID = value; }
    }

    public string[] KinematicsEntries
    {
      get { return _arrKinematicsEntries; }
      set { _arrKinematicsEntries = value; }
    }

    public string[] FunctionEntries
    {
      get { return _arrFunctionEntries; }
      set { _arrFunctionEntries = value; }
    }

    public string[] UnitPositionEntries
    {
      get { return _arrUnitPositionEntries; }
      set { _arrUnitPositionEntries = value; }
    }

    public string[] UnitSpeedEntries
    {
      get { return _arrUnitSpeedEntries; }
      set { _arrUnitSpeedEntries = value; }
    }

    public string[] UnitAccelerationEntries
    {
      get { return _arrUnitAccelerationEntries; }
      set { _arrUnitAccelerationEntries = value; }
    }

    public string[] UnitJerkEntries
    {
      get { return _arrUnitJerkEntries; }
      set { _arrUnitJerkEntries = value; }
    }

    public string[] UnitSpeedSpecifiedInEntries
    {
      get { return _arrUnitSpeedSpecifiedInEntries; }
      set { _arrUnitSpeedSpecifiedInEntries = value; }
    }

    public string[] UnitAccelerationSpecifiedInEntries
    {
      get { return _arrUnitAccelerationSpecifiedInEntries; }
      set { _arrUnitAccelerationSpecifiedInEntries = value; }
    }

    public string[] PathAxisEntries
    {
      get { return _arrPathAxisEntries; }
      set { _arrPathAxisEntries = value; }
    }

    public string[] CouplingEntries
    {
      get { return _arrCouplingEntries; }
      set { _arrCouplingEntries = value; }
    }
  }

}
