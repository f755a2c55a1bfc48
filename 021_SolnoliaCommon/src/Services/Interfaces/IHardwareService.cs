/*
 * Exposes the hardware data as XmlHardwareData through one read-only property.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Common.Services.Interfaces
{
    public interface IHardwareService
    {
        XmlHardwareData HardwareData { get; }
    }
}
