/*
 * Contract that turns a wizard string into code text for given hardware, with a Reset call and the
 * name of a required library.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Conversion
{
    public interface IMotionCommandConverter
    {
        void Reset();
        string Convert(IHardwareConfiguration hardwareConfig, string wizardString);
        string RequiredLibrary { get; }
    }
}
