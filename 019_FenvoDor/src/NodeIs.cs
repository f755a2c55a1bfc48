/*
 * Answers questions about what kind of node one wrapped HardwareNode is; the node is set once
 * through the constructor and never replaced. Most checks compare the node's ID or Name against
 * fixed strings. Jx3Module, EtherCATSlave, CarrierBoardNo and SbI instead look the ID up in the
 * hardware data of the IHardwareService, which they fetch from ServiceProvider on every read.
 * ChildAxis and Jx2Bus test the node passed to them rather than the wrapped one. CanOpenMstr
 * combines CanOpenMaster for indexes 1 to 4.
 */
using System.Linq;
using FenvoDor.Properties;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace FenvoDor;

/// <summary>
/// Helper class to check a <see cref="HardwareNode"/> type or kind.
/// </summary>
public class NodeIs
{
    private readonly HardwareNode _n;
    public NodeIs(HardwareNode n) => _n = n;

    /// <summary>
    /// True only when the node has at least one child and its first child is named CPU. A null node
    /// or an empty child list gives false through the property pattern.
    /// </summary>
    public bool Controller => _n is{ArrChildNodes.Count: > 0}
                           && _n.ArrChildNodes[0]          is {Name: "CPU"};

    /// <summary>
    /// Matches any of four fixed IDs or the name Jx3-Systembus. A null node gives false before
    /// either comparison runs.
    /// </summary>
    public bool Jx3Bus => _n != null
                       && (_n.ID == "M334"
                        || _n.ID == "M335"
                        || _n.ID == "M338"
                        || _n.ID == "M341"
                        || _n.Name == "Jx3-Systembus");

    /// <summary>
    /// Scans the service's Jx3Modules list for an entry with the same ID, resolving the service
    /// again on each read.
    /// </summary>
    public bool Jx3Module => ServiceProvider.Get<IHardwareService>()
                                            .HardwareData.Jx3Modules.FirstOrDefault(c => c.ID == _n.ID)
                          != null;

    public bool BnEth => _n != null && _n.ID == "C29";
    public bool BnEc => _n != null && (_n.ID == "M701" || _n.ID == "M710");
    public bool JX4 => _n != null && _n.ID == "M710";
    /// <summary>
    /// Any non-empty Key marks the node as an axis.
    /// </summary>
    public bool Axis => !string.IsNullOrEmpty(_n.Key);

    public static bool ChildAxis(HardwareNode node)
    {
        if (node == null)
            return false;

        // A node counts as a child axis only if its own Is.Axis check passes and its
        // CannotBeChildAxis flag is clear.
        return node.Is.Axis && !node.CannotBeChildAxis;
    } // ChildAxis()

    /// <summary>
    /// With a null node, the null-conditional access gives a null ID, which matches none of the
    /// listed constants, so the result is false.
    /// </summary>
    public bool EtherCATMaster => _n?.ID
                                  is "M332"
                                  or "M333"
                                  or "M337"
                                  or "M340"
                                  or "M607"
                                  or "M618"
                                  or "M633"
                                  or "M639";

    public bool EtherCATSlave
    {
        get
        {
            // Looks up the full hardware record by ID and reports a slave only when its BusSlave
            // is ECat. An ID with no record gives false.
            var hwData = ServiceProvider.Get<IHardwareService>().HardwareData.GetHardwareDataByID(_n.ID);

            return hwData != null && hwData.BusSlave == BusType.ECat;
        }
    }

    public bool CarrierBoardNo(out int boardNumber)
    {
        var hwData = ServiceProvider.Get<IHardwareService>()
                                    .HardwareData.CarrierBoards.FirstOrDefault(c => c.ID == _n.ID);
        // The number is -1 whenever no carrier board entry matches the ID, so callers should check
        // the return value before using it.
        boardNumber = hwData?.BusCarrierNumber ?? -1;

        return hwData != null;
    }

    public bool SbI =>
        ServiceProvider.Get<IHardwareService>().HardwareData.SBIs.FirstOrDefault(c => c.ID == _n.ID) != null;

    public bool BnCan => _n != null
                      && _n.ID == "M300";

    /// <summary>
    /// Unlike the properties, this takes the node to test as an argument and ignores the wrapped
    /// node.
    /// </summary>
    public bool Jx2Bus(HardwareNode node)
    {
        if (node == null)
            return false;

        return node.ID == "M202"
            || node.Name == "Systembus";
    } // Jx2Bus()

    /// <summary>
    /// Checks if our node matches the desired CANOpen Master
    /// </summary>
    /// <param name="idxOneBased">
    /// The index to check against, one based: ie the first Master is Index == 1
    /// </param>
    public bool CanOpenMaster(int idxOneBased)
    {
        // Index 0 is also accepted and matches only M546, which index 1 covers as well. Any index
        // below 0 or above 4 falls through to false.
        return idxOneBased switch
        {
            0 => _n.ID == "M546",
            1 => _n.ID is "M546" or "M548",
            2 => _n.ID is "M547" or "M549",
            3 => _n.ID == "M550",
            4 => _n.ID == "M551",
            _ => false
        };
    } // CanOpenMaster()

    /// <summary>
    /// Index 0 is left out, but its only ID is already matched by index 1, so no master is missed.
    /// </summary>
    public bool CanOpenMstr => CanOpenMaster(1) ||
                               CanOpenMaster(2) ||
                               CanOpenMaster(3) ||
                               CanOpenMaster(4);
}
