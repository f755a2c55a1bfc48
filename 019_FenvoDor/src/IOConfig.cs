/*
 * Holds two integer ranges, one for inputs and one for outputs.
 */
namespace FenvoDor
{
    public class IOConfig
    {
        public IOConfig()
        {
            // All four bounds begin at -1, not 0.
            InputStart = -1;
            InputEnd = -1;
            OutputStart = -1;
            OutputEnd = -1;
        }

        public int InputStart { get; set; }
        public int InputEnd { get; set; }
        public int OutputStart { get; set; }
        public int OutputEnd { get; set; }
    }
}
