using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Edited TextBox class, which always shows the dashed focus border.
    /// </summary>
    public class MyTextBox : TextBox
    {
        /// <summary>
        /// Always shows the focus border, even if the window (that includes the editbox) 
        /// wasn't activated by the keyboard.
        /// 
        /// The original property is protected, so in order to show the dashed 
        /// border the editbox has to be edited to be subscribed to a revision
        /// with the shadowing function taking place of the original method
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Shows the focus border even when focus came from the mouse rather than the
                // keyboard.
                return true;
            }
        }

        /// <summary>
        /// Always shows keyboard shortcuts, underscores them.
        /// </summary>
        protected override bool ShowKeyboardCues
        {
            get
            {
                // Mnemonic underlines stay visible without the user pressing Alt.
                return true;
            }
        }
    }
}
