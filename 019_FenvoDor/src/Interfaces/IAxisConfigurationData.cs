/*
 * COM-visible settings holder for one axis type: choice lists for version, direction, board,
 * module, slave and axis entries, unit lists, availability flags and display labels, all
 * read-write so a callee can fill them.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
    /// <summary>
    /// A dual interface lets COM clients bind early through the vtable or late through IDispatch;
    /// the Guid fixes the interface identity, so changing it breaks registered clients.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("109A2070-FD91-429e-B017-D2E2B96627E3")]
    public interface IAxisConfigurationData
    {
        string AxisType { get; set; }
        object[] VersionEntries { get; set; }
        string[] DirectionEntries { get; set; }
        object[] BoardNumberEntries { get; set; }
        object[] ModuleNumberEntries { get; set; }
        object[] SlaveNumberEntries { get; set; }
        int FirstSystembusSlaveNr { get; set; }
        bool EthernetAvailable { get; set; }
        bool SystembusAvailable { get; set; }
        bool DirectionAvailable { get; set; }
        bool SimulationAvailable { get; set; }
        /// <summary>
        /// Units come in linear and rotating pairs, one pair each for position, speed, acceleration
        /// and jerk.
        /// </summary>
        string[] UnitPositionEntriesLinear { get; set; }
        string[] UnitPositionEntriesRotating { get; set; }
        string[] UnitSpeedEntriesLinear { get; set; }
        string[] UnitSpeedEntriesRotating { get; set; }
        string[] UnitAccelerationEntriesLinear { get; set; }
        string[] UnitAccelerationEntriesRotating { get; set; }
        string[] UnitJerkEntriesLinear { get; set; }
        string[] UnitJerkEntriesRotating { get; set; }
        string[] UnitSpeedSpecifiedInEntries { get; set; }
        string[] UnitAccelerationSpecifiedInEntries { get; set; }
        bool UnitsAvailable { get; set; }
        object[] AxisEntries { get; set; }
        string SlotLabel { get; set; }
        string ModuleLabel { get; set; }
        string SlaveLabel { get; set; }
    }
}
