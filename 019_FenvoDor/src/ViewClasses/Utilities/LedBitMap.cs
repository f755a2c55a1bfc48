/*
 * Converts four LED icon resources to bitmaps on first access and caches each one in a static
 * field, so every later read returns the same Bitmap instance.
 */
using System.Drawing;
using Solnolia.Controls.Properties;

namespace FenvoDor.ViewClasses.Utilities
{
    internal class LedBitMap
    {
        private static Bitmap _greenOffIcon;
        private static Bitmap _greenOnIcon;
        private static Bitmap _redOffIcon;
        private static Bitmap _redOnIcon;

        /// <summary>
        /// The ?? operator converts only while the field is null; after the first call the cached
        /// bitmap is returned.
        /// </summary>
        public static Bitmap GreenOff => _greenOffIcon ?? (_greenOffIcon = Bitmap.FromHicon(Resources.green_off.Handle));

        public static Bitmap GreenOn => _greenOnIcon ?? (_greenOnIcon = Bitmap.FromHicon(Resources.green_on.Handle));

        public static Bitmap RedOff => _redOffIcon ?? (_redOffIcon = Bitmap.FromHicon(Resources.red_off.Handle));

        public static Bitmap RedOn => _redOnIcon ?? (_redOnIcon = Bitmap.FromHicon(Resources.red_on.Handle));
    }
}
