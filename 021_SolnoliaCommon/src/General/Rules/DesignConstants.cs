/*
 * Holds shared WPF layout sizes and the default foreground and background brushes, with spacing
 * values also offered as pixel GridLengths for grid rows and columns.
 */
using System.Windows;
using System.Windows.Media;

namespace Solnolia.Common.General.Rules;

public readonly record struct DesignConstants
{
    public const double ViewMargin = 15;
    /// <summary>
    /// Static initializers run in textual order, so each color and spacing value must stay above
    /// the brush or GridLength built from it.
    /// </summary>
    private static readonly Color ForegroundColor = Color.FromRgb(30, 50, 90);
    public static readonly Brush DefaultForeground = new SolidColorBrush(ForegroundColor);
    private static readonly Color _backgroundColor = Color.FromRgb(200, 210, 220);
    public static readonly Brush DefaultBackground = new SolidColorBrush(_backgroundColor);
    public const double VerticalSpaceBetweenElements = 10;
    public const double HorizontalSpaceBetweenElements = 20;
    public static readonly GridLength VerticalSpaceBetweenElementsGridLength = new (VerticalSpaceBetweenElements);
    public static readonly GridLength HorizontalSpaceBetweenElementsGridLength = new (HorizontalSpaceBetweenElements);
    public static readonly double VerticalSpaceBetweenTables = 20;
    public static readonly GridLength VerticalSpaceBetweenTablesGridLength = new (VerticalSpaceBetweenTables);
    public static readonly double RowHeightTable= 25;

    public readonly record struct Toolbar
    {
        public static readonly double SpaceBetweenBarItems = 20;
    }
}
