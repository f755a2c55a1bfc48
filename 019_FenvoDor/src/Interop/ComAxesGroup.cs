/*
 * Builds the COM view of axis groups from the hardware configuration. Each ComAxesGroup resolves
 * its member names to full axes for Compound and wraps each member's group-specific data for
 * GroupAxesAttributes. Both collections are built once in the constructor. Scalar properties read
 * the underlying group data live. ComAxesGroups collects the groups and answers string-keyed
 * queries the same way the axis collection does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using JSlib;

namespace FenvoDor.Interop;

[ComVisible(true)]
public class ComAxesGroup : IComNamedItem, IJSAxesGroup
{
	/// <summary>
	/// The group kind is chosen once from IsMCGeo and passed to every member wrapper, so all
	/// members of one group report the same Type string.
	/// </summary>
	public ComAxesGroup(Solnolia.Common.Hardware.IHardwareConfiguration hwConfig, Solnolia.Common.Hardware.IAxisGroup axisGroupData)
	{
		_axisGroupData = axisGroupData;

		JsAxisObjectTypes type = _axisGroupData.IsMCGeo() ? JsAxisObjectTypes.jsAxisObjectTypeGeo : JsAxisObjectTypes.jsAxisObjectTypeTech;
		// Each member is resolved by name against the configuration, so Compound holds the
		// configured axes with their full data rather than the member records.
		List<Solnolia.Common.Hardware.IAxis> axes = _axisGroupData.Members.Select(axis => hwConfig.GetAxisByName(axis.Name)).ToList();

		// This Select is lazy; ComAxesAttributes materializes it with ToList, so every member is
		// wrapped exactly once, during construction.
		var agt = _axisGroupData.Members.Select(m => new ComAxesGroupMember(m, type));
		_compound = new ComAxesCompound(axes.Select(ax => new ComAxis(ax)));
		_axesAttributes = new ComAxesAttributes(agt);

		// Cast with as: if the controller does not implement IControllerTimingSettings the field
		// is null, and CyclicTime and MulticastNumber then fail when read.
		_timingSettings = hwConfig.Controller as IControllerTimingSettings;
	}

	public object Compound { get { return _compound; } }
	public object GroupAxesAttributes => _axesAttributes;
	public string Name => _axisGroupData.Name;
	public string Type => _axisGroupData.AxisGroupType;
	public int ObjectNumber => _axisGroupData.ObjectNumber;
	public int System => _axisGroupData.Kinematics;
	public int UnitPosition => _axisGroupData.UnitPosition;
	public int UnitSpeed => _axisGroupData.UnitSpeed;
	public int UnitAcceleration => _axisGroupData.UnitAcceleration;
	public int UnitJerk => _axisGroupData.UnitJerk;
	public int AccelerationSpec => _axisGroupData.UnitAccelerationSpecifiedIn;
	public int SpeedSpec => _axisGroupData.UnitSpeedSpecifiedIn;
	public int CyclicTime => _timingSettings.CycleTime;
	public int MulticastNumber => _timingSettings.MulticastNumber;

	public const string AxisGroupTypeGeo = @"MC-Geo";
	public const string AxisGroupTypeTec = @"MC-Tec";

	private readonly Solnolia.Common.Hardware.IAxisGroup _axisGroupData;

	private readonly ComAxesCompound _compound;
	private readonly ComAxesAttributes _axesAttributes;
	private readonly IControllerTimingSettings _timingSettings;
}

[ComVisible(true)]
public class ComAxesGroupMember : IComNamedItem, IJSGroupAxisGeo, IJSGroupAxisTec
{
	public ComAxesGroupMember(Solnolia.Common.Hardware.IAxisGroupMemberInfo memberInfo, JsAxisObjectTypes type)
	{
		_memberInfo = memberInfo;
		// A Geo type yields "MC-Geo"; any other type yields "MC-Tec".
		_axisGroupType = type == JsAxisObjectTypes.jsAxisObjectTypeGeo
			? ComAxesGroup.AxisGroupTypeGeo
			: ComAxesGroup.AxisGroupTypeTec;
	}

	public string Name => _memberInfo.Name;
	public string Type => _axisGroupType;
	public int CoordinateID => _memberInfo.Coordinate;
	public int CouplingID => _memberInfo.Coupling;

	public bool ActualValue => _memberInfo.ActualValue;

	private readonly Solnolia.Common.Hardware.IAxisGroupMemberInfo _memberInfo;
	private readonly string _axisGroupType;
}

/// <summary>
/// Module collection class. Tailored to. the JSLib
/// </summary>
[ComVisible(true)]
public class ComAxesGroups : ComCollection<ComAxesGroup>, IJSAxesGroups
{
	public ComAxesGroups(IList<ComAxesGroup> axGroupList) : base(axGroupList)
	{}


	/// <summary>
	/// Looks up the group by name or by 1-based position through the inherited indexer. It returns
	/// an empty string for an unknown group or entry; numbers are converted with Convert.ToString.
	/// </summary>
	public string GetEntryByName(string entry, string axisGroupName)
	{
		ComAxesGroup axGroup = this[axisGroupName] as ComAxesGroup;
		if (axGroup != null)
		{
			switch (entry)
			{
				case "Name" :
					return axGroup.Name;
				case "Type" :
					return axGroup.Type;
				case "ObjectNumber" :
					return Convert.ToString(axGroup.ObjectNumber);
				case "System" :
					return Convert.ToString(axGroup.System);
				case "UnitPosition" :
					return Convert.ToString(axGroup.UnitPosition);
				case "UnitSpeed" :
					return Convert.ToString(axGroup.UnitSpeed);
				case "UnitAcceleration" :
					return Convert.ToString(axGroup.UnitAcceleration);
				case "UnitJerk" :
					return Convert.ToString(axGroup.UnitJerk);
				case "AccelerationSpec" :
					return Convert.ToString(axGroup.AccelerationSpec);
				case "SpeedSpec" :
					return Convert.ToString(axGroup.SpeedSpec);
				case "CyclicTime" :
					return Convert.ToString(axGroup.CyclicTime);
				case "MulticastNumber" :
					return Convert.ToString(axGroup.MulticastNumber);
			}
		}

		return string.Empty;
	}


	public void SetFilter(int nFilterType, object vFilterValue)
	{}
}
