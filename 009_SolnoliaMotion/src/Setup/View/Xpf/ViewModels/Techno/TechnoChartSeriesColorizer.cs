/*
 * Provides chart brushes: black for the lead axis, and a ten-entry palette cycled by follower
 * number. The index wraps for any integer; for example 12 maps to 2, and -1 maps to (-1 % 10 + 10)
 * % 10 = 9. A string that converts to null falls back to Black or Tomato.
 */
using System.Windows.Media;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;

class TechnoChartSeriesColorizer
{
    private static readonly string _leadColor = "#FF000000";
    private static readonly string[] _followerColors =
    [
        "#FF2E5AAC", "#FF8EC06C", "#FFD47500", "#FFAC193D", "#FF005D5D", 
        "#FF8E44AD", "#FF2C3E50", "#FF7F8C8D", "#FFF39C12", "#FF16A085"
    ];

    public static SolidColorBrush GetLeadColor()
    {
        return new SolidColorBrush((Color?) ColorConverter.ConvertFromString(_leadColor) ?? Colors.Black);
    }

    public static SolidColorBrush GetFollowerColor(int followerNumber)
    {
        var followerColorNo = _followerColors.Length;
        var followerRealColorIndex = (followerNumber % followerColorNo + followerColorNo) % followerColorNo;

        return new SolidColorBrush((Color?) ColorConverter.ConvertFromString(_followerColors[followerRealColorIndex]) ?? Colors.Tomato);
    }
}
