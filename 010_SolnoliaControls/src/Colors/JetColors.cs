/*
 * Holds shared colors for control states such as online, offline, read-only and disconnected, in
 * both System.Drawing and WPF System.Windows.Media forms. It also has helpers that build a
 * gradient background brush, darken a color by a factor, and convert System.Drawing colors to WPF
 * colors. All fields are static readonly, so they are set once when the type initializes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solnolia.Controls.Colors
{
    public static class JetColors
    {
        public static readonly Color ColorJx3ComEipa = Color.FromArgb( 243,233,206 );
        /// <summary>
        /// Four arguments mean alpha first: 64 gives a mostly transparent color over R 45, G 166, B
        /// 123.
        /// </summary>
        public static readonly Color ColorJx3ComPnd = Color.FromArgb( 64,45,166,123 );
        public static readonly Color ColorJx3BnEth = Color.FromArgb( 204,255,255 );
        
        /// <summary>
        /// Nested holder for WPF colors, used where System.Drawing colors do not fit.
        /// </summary>
        public class FlatUI 
        {
            public static readonly System.Windows.Media.Color OnlineGreen = System.Windows.Media.Color.FromArgb( 255, 63, 138, 63 );
            public static readonly System.Windows.Media.Color ConnectionBrokenRed = System.Windows.Media.Colors.Red;
            public static readonly System.Windows.Media.Color OfflineGray = System.Windows.Media.Colors.LightGray;

            public static readonly System.Windows.Media.Color Dark = System.Windows.Media.Color.FromArgb(255, 30, 50, 90);
            public static readonly System.Windows.Media.Color Mid = System.Windows.Media.Color.FromArgb(255, 85, 103, 135);
            public static readonly System.Windows.Media.Color Light = System.Windows.Media.Color.FromArgb(255, 200, 210, 220);
            public static readonly System.Windows.Media.Color Lighter = System.Windows.Media.Color.FromArgb(255, 215, 224, 233);
            public static readonly System.Windows.Media.Color Active = System.Windows.Media.Color.FromArgb(255, 90, 160, 175);
            public static readonly System.Windows.Media.Color Disabled = System.Windows.Media.Color.FromArgb(255, 211, 211, 211);
        }

        public static readonly Color Text = Color.Black;
        public static readonly Color ReadOnlyBackground = Color.FromArgb(211, 211, 211);       // light grau
        public static readonly Color OnlineBackground = Color.FromArgb(255, 240, 204);         // helles orange
        public static readonly Color OnlineReadOnlyBackground = Color.FromArgb(230, 216, 184); // dunkles orange
        public static readonly Color OfflineBackground = Color.White;                          // weiss
        public static readonly Color DisconnectedBackground = Color.FromArgb(255, 192, 192);   // hellrot
        public static readonly Color ValueOutOfRange = Color.OrangeRed;

        /// <summary>
        /// The returned brush is IDisposable and owned by the caller; the gradient runs at 23
        /// degrees across r.
        /// </summary>
        public static LinearGradientBrush CreateBackgroundBrush(Rectangle r)
        {
            return new LinearGradientBrush(r, Color.Azure, Color.BlanchedAlmond, 23);
        }

        /// <summary>
        /// Alpha is kept. Each channel is scaled and truncated, e.g. R 200 at factor 0.55 gives
        /// 110. Factors above 1 lighten, and any channel going past 255 makes FromArgb throw.
        /// </summary>
        public static Color Darker(Color color, float factor)
        {
            float r = color.R * factor;
            float g = color.G * factor;
            float b = color.B * factor;
            return Color.FromArgb(color.A, (int) r, (int) g, (int) b);
        }

        public static System.Windows.Media.Color ToMediaColor(this Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// argb is packed as 0xAARRGGBB and unpacked by System.Drawing before conversion.
        /// </summary>
        public static System.Windows.Media.Color ToMediaColor(int argb)
        {
            return ToMediaColor(Color.FromArgb(argb));
        }
    }
}
