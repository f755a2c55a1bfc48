using System.Drawing;
using System.Windows.Forms;

namespace Themes
{
    /// <summary>
    /// Erlaubt einfaches Überschreiben von Standardfarben
    /// durch Herleiten der Basisklasse und Überladen der zu
    /// verändernden Eigenschaften. Der Rückfalloption wird
    /// sichergestellt, wenn diese Basisklasse einer Methode
    /// als Parameter übergeben wird.
    /// </summary>
    public class ThemeColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Both colours start empty and are set in the constructor, so every override below reads
        /// the same two values for the life of the table.
        /// </summary>
        private readonly Color SelectColor = Color.Empty;
        private readonly Color PressedColor = Color.Empty;

        public ThemeColorTable()
        {
            // Light grey serves as the hover and selection colour for menu items, check marks and
            // buttons.
            SelectColor = Color.LightGray;
            // The light blue is used only for pressed and checked buttons, so a click looks
            // different from a hover.
            PressedColor = Color.FromArgb(100,190,220);
        }

        /// <summary>
        /// The check colours match the selection colour, so a checked item looks the same whether
        /// it is idle, hovered or pressed.
        /// </summary>
        public override Color CheckBackground
        {
            get { return SelectColor; }
        }

        public override Color CheckSelectedBackground
        {
            get { return SelectColor; }
        }

        public override Color CheckPressedBackground
        {
            get { return SelectColor; }
        }

        /// <summary>
        /// Determines the color of the menu strip border.
        /// </summary>
        public override Color MenuBorder
        {
            get { return Color.Gray; }
        }

        public override Color ToolStripBorder
        {
            get { return Color.Gray; }
        }

        public override Color SeparatorDark
        {
            get { return Color.FromArgb(220, 220, 220); }
        }

        public override Color SeparatorLight
        {
            get { return Color.FromArgb(250, 250, 250); }
        }

        /// <summary>
        /// All three image-margin stops are the same near-white, so the margin is drawn flat with
        /// no visible gradient.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get { return Color.FromArgb(250, 250, 250); }
        }

        public override Color ImageMarginGradientMiddle
        {
            get { return Color.FromArgb(250, 250, 250); }
        }

        public override Color ImageMarginGradientEnd
        {
            get { return Color.FromArgb(250, 250, 250); }
        }

        /// <summary>
        /// Gets the color to use for the border around a menu item.
        /// </summary>
        public override Color MenuItemBorder
        {
            get { return SelectColor; }
        }

        /// <summary>
        /// Gets the solid color to use when a menu item is selected.
        /// </summary>
        public override Color MenuItemSelected
        {
            get { return SelectColor; }
        }

        /// <summary>
        /// Gets the starting color to use in a gradient when a menu item is selected.
        /// </summary>
        public override Color MenuItemSelectedGradientBegin
        {
            get { return SelectColor; }
        }

        /// <summary>
        /// Gets the ending color to use in a gradient when a menu item is selected.
        /// </summary>
        public override Color MenuItemSelectedGradientEnd
        {
            get { return SelectColor; }
        }

        /// <summary>
        /// Gets the color to use for the border of a <see cref="T:System.Windows.Forms.ToolStripButton" /> that is selected.
        /// </summary>
        public override Color ButtonSelectedBorder
        {
            get { return SelectColor; }
        }

        public override Color ButtonSelectedHighlight
        {
            get { return SelectColor; }
        }

        public override Color ButtonSelectedHighlightBorder
        {
            get { return SelectColor; }
        }

        public override Color ButtonSelectedGradientMiddle
        {
            get { return SelectColor; }
        }

        public override Color ButtonSelectedGradientBegin
        {
            get { return SelectColor; }
        }

        public override Color ButtonSelectedGradientEnd
        {
            get { return SelectColor; }
        }

        /// <summary>
        /// The checked highlight shares the pressed colour, so a checked button looks as if it is
        /// held down.
        /// </summary>
        public override Color ButtonCheckedHighlight
        {
            get { return PressedColor; }
        }

        public override Color ButtonCheckedHighlightBorder
        {
            get { return PressedColor; }
        }

        public override Color ButtonPressedBorder
        {
            get { return PressedColor; }
        }

        public override Color ButtonPressedHighlight
        {
            get { return PressedColor; }
        }

        public override Color ButtonPressedHighlightBorder
        {
            get { return PressedColor; }
        }

        public override Color ButtonPressedGradientMiddle
        {
            get { return PressedColor; }
        }

        public override Color ButtonPressedGradientBegin
        {
            get { return PressedColor; }
        }

        public override Color ButtonPressedGradientEnd
        {
            get { return PressedColor; }
        }
    }
}
