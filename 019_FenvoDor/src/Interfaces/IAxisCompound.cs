using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
    /// <summary>
    /// One member axis of an axis group as the host sees it (IAxisGroupData.GetAxisAt,
    /// IHardwareManagerClient.CreateAxisCompoundData); implemented by AxisCompound.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("6C0E3B4A-2F51-4D7B-9A3C-8E1D5F2B7A41")]
    public interface IAxisCompound
    {
        string Name { get; set; }
        int Coordinate { get; set; }
        int Coupling { get; set; }
        bool ActualValue { get; set; }
    }
}
