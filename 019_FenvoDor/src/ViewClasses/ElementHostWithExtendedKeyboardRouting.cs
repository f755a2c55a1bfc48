using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Solnolia.Common.ElementHost
{
    /// <summary>
    /// ElementHost that hands the navigation keys (arrows, Tab, Enter, Escape) to its WPF content instead of letting
    /// the hosting WinForms window use them for its own navigation (OverviewHostView).
    /// </summary>
    public class ElementHostWithExtendedKeyboardRouting : System.Windows.Forms.Integration.ElementHost
    {
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}
