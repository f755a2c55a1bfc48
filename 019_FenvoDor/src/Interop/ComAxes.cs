/*
 * Exposes the project's axes to COM script clients as a collection of ComAxis wrappers. Counting,
 * enumeration and lookup by 1-based position or by name come from ComCollection. GetEntryByName
 * adds a string-keyed query: it finds one axis through the inherited indexer, then maps an entry
 * name to one of that axis's properties rendered as text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JSlib;
using FenvoDor;

namespace FenvoDor.Interop;

/// <summary>
/// Module collection class. Tailored to. the JSLib
/// </summary>
[ComVisible(true)]
public class ComAxes : ComCollection<ComAxis>, IJSAxes
{
    public ComAxes(IList<ComAxis> axList) : base(axList)
    {}


    /// <summary>
    /// Returns an empty string when no axis matches or the entry is not one of the listed names.
    /// Entry names match case-sensitively, so "name" yields an empty string. Numbers go through
    /// Convert.ToString, and booleans become "yes" or "no".
    /// </summary>
    public string GetEntryByName(string entry, string axisName)
    {
        // The indexer treats an all-digit string as a position, so axisName "2" returns the second
        // axis, not an axis named "2".
        ComAxis ax = this[axisName] as ComAxis;
        if (ax != null)
        {
            switch (entry)
            {
                case "Name" :
                    return ax.Name;
                case "Type" :
                    return ax.Type;
                case "Module" :
                    return Convert.ToString(ax.Module);
                case "Version" :
                    return ax.Version;
                case "MotionType" :
                    return Convert.ToString(ax.MotionType);
                case "Modulo" :
                    return ax.Modulo;
                case "Direction" :
                    return ax.Direction;
                case "Ethernet" :
                    // Gives "yes" only when the axis's interface type is the Ethernet value;
                    // ComAxis derives that value from the axis's Ethernet flag.
                    return (ax.InterfaceType == JSXlib.JsAxisInterfaceTypes.jsAxisInterfaceEthernet
                                    ? "yes"
                                    : "no");
                case "EthernetType" :
                    return Convert.ToString(ax.EthernetType);
                case "IPAddress" :
                    return ax.IPAddress;
                case "BoardNumber" :
                    return Convert.ToString(ax.BoardNumber);
                case "ModuleNumber" :
                    return Convert.ToString(ax.ModuleNumber);
                case "SlaveNumber" :
                    return Convert.ToString(ax.SlaveNumber);
                case "ObjectNumber" :
                    return Convert.ToString(ax.ObjectNumber);
                case "Simulation" :
                    return (ax.Simulation ? "yes" : "no");
                case "UnitPosition" :
                    return Convert.ToString(ax.UnitPosition);
                case "UnitSpeed" :
                    return Convert.ToString(ax.UnitSpeed);
                case "UnitAcceleration" :
                    return Convert.ToString(ax.UnitAcceleration);
                case "UnitJerk" :
                    return Convert.ToString(ax.UnitJerk);
                case "SpeedSpec" :
                    return Convert.ToString(ax.SpeedSpec);
                case "AccelerationSpec" :
                    return Convert.ToString(ax.AccelerationSpec);
                case "MotionControl" :
                    return ax.MotionControl ? "yes" : "no";
            }
        }

        return string.Empty;
    }

    public void SetFilter(int nFilterType, object vFilterValue)
    {}
}
