using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Revision class, to show the dashed rectangle around a focused radio button.
    /// </summary>
    public class MyRadioButton : RadioButton
    {
        /// <summary>
        /// Enables the dashed focus rectangle.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Draws the focus rectangle even when focus came from the mouse, not only after
                // keyboard navigation.
                return true;
            }
        }
        /// <summary>
        /// Always shows keyboard shortcuts.
        /// </summary>
        protected override bool ShowKeyboardCues
        {
            get
            {
                return true;
            }
        }
    }
}
