/*
 * Decides whether a key press, from WinForms or WPF, belongs to a fixed set of shortcut
 * combinations and returns true for those. Modifiers are tested in the order Ctrl, Shift, Alt, and
 * only the first one held selects which key list applies. The WPF version also records a Right Alt
 * press in a shared static flag.
 */
using System.Windows.Input;

namespace Solnolia.Common
{
  public class KeyHelper
  {
    /// <summary>
    /// Set to true by HandleKeyDownWPF when Right Alt is pressed while Alt is reported down;
    /// nothing in this class sets it back to false.
    /// </summary>
    public static bool RightAltPressed = false; 

    public static bool HandleKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
      bool bReturn = false;

      // Ctrl takes priority over the other modifiers: Ctrl+Alt+D4 is checked against the Ctrl
      // list, which has no D4, so it returns false.
      if (e.Control)
      {
        if (e.KeyCode == System.Windows.Forms.Keys.F5 || e.KeyCode == System.Windows.Forms.Keys.N ||
            e.KeyCode == System.Windows.Forms.Keys.O ||
            e.KeyCode == System.Windows.Forms.Keys.S || e.KeyCode == System.Windows.Forms.Keys.F4 ||
            e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Tab ||
            e.KeyCode == System.Windows.Forms.Keys.F7 || e.KeyCode == System.Windows.Forms.Keys.F9)
          bReturn = true;
      }
      else if (e.Shift)
      {
        if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Tab)
          bReturn = true;        
      }
      else if (e.Alt)
      {
        if (e.KeyCode == System.Windows.Forms.Keys.F7 || e.KeyCode == System.Windows.Forms.Keys.F4 ||
            e.KeyCode == System.Windows.Forms.Keys.D4 || e.KeyCode == System.Windows.Forms.Keys.D0 ||
            e.KeyCode == System.Windows.Forms.Keys.D2 || e.KeyCode == System.Windows.Forms.Keys.D1 ||
            e.KeyCode == System.Windows.Forms.Keys.D5 || e.KeyCode == System.Windows.Forms.Keys.D6)
          bReturn = true;        
      }
      else if (e.KeyCode == System.Windows.Forms.Keys.F7 || e.KeyCode == System.Windows.Forms.Keys.F5 ||
          e.KeyCode == System.Windows.Forms.Keys.Escape || e.KeyCode == System.Windows.Forms.Keys.F10 ||
          e.KeyCode == System.Windows.Forms.Keys.F9)
        bReturn = true;

      return bReturn;
    }
    public static bool HandleKeyDownWPF(System.Windows.Input.KeyEventArgs e)
    {
      bool bReturn = false;

      // Modifiers are read from the static Keyboard state at the time of handling, not from the
      // event arguments.
      bool bIsCtrlDown = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
      bool bIsShiftDown = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
      bool bIsAltDown = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
      // Once true, the flag stays true for later calls.
      if(RightAltPressed==false & bIsAltDown && e.Key == Key.RightAlt)
        RightAltPressed=true;
      if (bIsCtrlDown)
      {
        // WPF reports F10 as Key.System with the real key in SystemKey, so Ctrl+F10 is matched in
        // both forms.
        if (e.Key == Key.F2 || e.Key == Key.F5 || e.Key == Key.N || e.Key == Key.O ||
            e.Key == Key.S || e.Key == Key.F4 || e.Key == Key.F6 || e.Key == Key.Tab ||
            e.Key == Key.F7 || e.Key == Key.F9 || e.Key == Key.F10 ||
            (e.Key == Key.System && e.SystemKey == Key.F10) ||
            e.Key == Key.G || e.Key == Key.B)
          bReturn = true;
        if (bIsShiftDown && e.Key == Key.F5)
          bReturn = true;
      }
      else if (bIsShiftDown)
      {
        if (e.Key == Key.F2 || e.Key == Key.F4 || e.Key == Key.F6 || e.Key == Key.Tab ||
          e.Key == Key.F11 || e.Key == Key.F5)
        bReturn = true;
      }
      else if(bIsAltDown)
      {
        // While Alt is held WPF reports most keys as Key.System, so the real key is taken from
        // SystemKey; Alt+F4 arrives as System with SystemKey F4.
        Key altKey = e.Key == Key.System ? e.SystemKey : e.Key;
        if (altKey == Key.F7 || altKey == Key.F4 ||
            altKey == Key.D4 || altKey == Key.D0 ||
            altKey == Key.D2 || altKey == Key.D1 ||
            altKey == Key.D5 || altKey == Key.D6 ||
            altKey == Key.F5 || (e.Key == Key.System && e.SystemKey == Key.Return))
        {
          bReturn = true;
        }
        else if (e.Key == Key.System && (e.SystemKey >= Key.A && e.SystemKey <= Key.Z))
        {
          // Every Alt+letter from A to Z returns true.
          bReturn = true;
        }
      }
      else if (e.Key == Key.F2 || e.Key == Key.F4 || e.Key == Key.F7 || e.Key == Key.F5 ||
          e.Key == Key.Escape || e.Key == Key.F10 || e.Key == Key.F9 || e.Key == Key.F11
          || (e.Key == Key.System && e.SystemKey == Key.F10))
        bReturn = true;

      // Runs after the chain above, so Ctrl+Shift+F and Ctrl+Shift+H return true even though the
      // Ctrl list has no F or H.
      if (bIsCtrlDown && bIsShiftDown)
      {
        if (e.Key == Key.F || e.Key == Key.H || e.Key == Key.F9 || e.Key == Key.F2)
          bReturn = true;
      }

      return bReturn;
    }
  }
}
