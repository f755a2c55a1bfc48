using System.Windows.Forms;

namespace FenvoDor
{
  /// <summary>
  /// This class checks whether a pressed key is a handled shortcut.
  /// It distinguishes between standalone pressed keys like F5 - F10
  /// and combinations with SHIFT, ALT and CTRL
  /// </summary>
  public class KeyHelper
  {
    /// <summary>
    /// Handle one or more keyDownEvent's.
    /// </summary>
    public static bool HandleKeyDown(KeyEventArgs e)
    {
      bool bReturn = false;

      // Only the first modifier found counts, in the order Control, Shift, Alt; Ctrl+Shift+F6 is
      // therefore checked against the Control list alone.
      if (e.Control)
      {
        if (e.KeyCode == Keys.F5 ||
            e.KeyCode == Keys.N ||
            e.KeyCode == Keys.O ||
            e.KeyCode == Keys.S ||
            e.KeyCode == Keys.F4 ||
            e.KeyCode == Keys.F6 ||
            e.KeyCode == Keys.Tab ||
            e.KeyCode == Keys.F7)
        {
          bReturn = true;
        }
      }
      else if (e.Shift)
      {
        if (e.KeyCode == Keys.F6 ||
            e.KeyCode == Keys.Tab)
        {
          bReturn = true;
        }
      }
      else if (e.Alt)
      {
        if (e.KeyCode == Keys.F7 ||
            e.KeyCode == Keys.F4 ||
            e.KeyCode == Keys.D4 ||
            e.KeyCode == Keys.D0 ||
            e.KeyCode == Keys.D2 ||
            e.KeyCode == Keys.D1 ||
            e.KeyCode == Keys.D5 ||
            e.KeyCode == Keys.D6)
        {
          bReturn = true;
        }
      }
      else
      {
        // Without any modifier only F5, F7, F10 and Escape are treated as handled.
        if (e.KeyCode == Keys.F7 ||
            e.KeyCode == Keys.F5 ||
            e.KeyCode == Keys.Escape ||
            e.KeyCode == Keys.F10)
        {
          bReturn = true;
        }
      }
      return bReturn;
    }
  }
}
