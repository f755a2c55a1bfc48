/*
 * Dual COM interface with a fixed Guid, exposing an axis's name, coordinate, coupling and
 * actual-value flag as read-write properties.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("30A55FBA-31A1-4475-A1FE-8BE92F918960")]
    public interface IAxis
    {
        string Name { get; set; }
        int Coordinate { get; set; }
        int Coupling { get; set; }
        bool ActualValue { get; set; }
    }
}
