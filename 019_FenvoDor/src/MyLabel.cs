using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Label derived class.
    /// Allows displaying focus cues, which are needed for compliance with
    /// WCAG 2.4.7 Focus Visible (Level AA).
    /// </summary>
    public class MyLabel : Label
    {
        /// <summary>
        /// Always true, so focus cues are drawn even when focus arrived by mouse.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Always true, so mnemonic underlines show without holding Alt.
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
