/*
 * One color group's background and foreground colors as uint values, each with an automatic flag
 * and a settable default.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IColorGroup
    {
        bool Configurable { get; }
        bool BackgroundAutomatic { get; }
        uint BackGround { get; }
        uint BackGroundDefault { get; set; }
        bool ForegroundAutomatic { get; }
        uint ForeGround { get; }
        uint ForeGroundDefault { get; set; }
    }
}
