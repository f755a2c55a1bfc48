/*
 * Settable holder for one editor colour group as filled by FormatOptions.GetColorGroup: automatic
 * flags, current colours and default colours.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class ColorGroup : IColorGroup
    {
        public bool Configurable { get; set; }
        public bool BackgroundAutomatic { get; set; }
        public uint BackGround { get; set; }
        public uint BackGroundDefault { get; set; }
        public bool ForegroundAutomatic { get; set; }
        public uint ForeGround { get; set; }
        public uint ForeGroundDefault { get; set; }
    }
}
