/*
 * Reads and writes settings as string values under a per-section subkey of the current user's
 * registry hive. The constructor opens or creates that subkey, optionally deleting it first.
 * Setters turn values into text, and getters parse the text back, most of them falling back to a
 * caller preset. While Key is null, setters do nothing and getters return their preset, or null
 * for lists. Close releases the open key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;

namespace SecureCode
{
  class RegSection
  {
    #region Registry key macros

    const string Company = @"Solnolia";
    const string Product = @"XCOMTestTool";

    #endregion

    RegistryKey Key = null;
    string Section;

    public RegSection(string name, bool delete = false)
    {
      // The path is relative to HKEY_CURRENT_USER, and name becomes its last segment, so different
      // names give sibling subkeys.
      Section = @"Software\" + Company + @"\" + Product + @"\" + name;

      if (delete == true)
      { // delete section
        // Checking first avoids the exception DeleteSubKey throws for a missing key.
        if (Registry.CurrentUser.OpenSubKey(Section) != null)
        { // section exists
          Registry.CurrentUser.DeleteSubKey(Section);
        }
      }
      // CreateSubKey opens the section writable and creates it and any missing parents, so after a
      // delete the section starts empty.
      Key = Registry.CurrentUser.CreateSubKey(Section);
    }

    public void SetInteger(string name, int value)
    {
      if (Key != null)
      {
        // Numbers are stored as text rather than as DWORD values, so GetInteger parses them back.
        Key.SetValue(name, value.ToString(), RegistryValueKind.String);
      }
    }
    public void SetBool(string name, bool value)
    {
      if (Key != null)
      {
        // GetBool treats only "1" as true.
        Key.SetValue(name, value ? "1" : "0", RegistryValueKind.String);
      }
    }
    public void SetDouble(string name, double value)
    {
      if (Key != null)
      {
        Key.SetValue(name, value.ToString(), RegistryValueKind.String);
      }
    }
    public void SetString(string name, string value)
    {
      if (Key != null)
      {
        Key.SetValue(name, value, RegistryValueKind.String);
      }
    }
    public void SetStringList(string name, string[] value)
    {
      if (Key != null)
      {
        // Each element gets its own value, named name plus its index. For example, "Files" with
        // two items writes Files0 and Files1.
        for (int i = 0; i < value.Length; i++)
        {
          Key.SetValue(name + i.ToString(), value[i], RegistryValueKind.String);
        }
      }
    }
    public void SetStringList(string name, List<string> value)
    {
      if (Key != null)
      {
        string[] list = value.ToArray();
        SetStringList(name, list);
      }
    }

    public void SetSize(string name, Size size)
    {
      if (Key != null)
      {
        // Stored as "width,height". For example, 800x600 becomes "800,600", which GetSize splits
        // at the first comma.
        SetString(name, size.Width.ToString() + "," + size.Height.ToString());
      }
    }

    public void SetPoint(string name, Point point)
    {
      if (Key != null)
      {
        SetString(name, point.X.ToString() + "," + point.Y.ToString());
      }
    }

    public void SetWindowState(string name, FormWindowState state)
    {
      // Any other enum value writes nothing.
      switch (state)
      {
        case FormWindowState.Normal:
          SetString(name, "Normal");
          break;
        case FormWindowState.Minimized:
          SetString(name, "Minimized");
          break;
        case FormWindowState.Maximized:
          SetString(name, "Maximized");
          break;
      }
    }

    public bool GetBool(string name, bool preset = false)
    {
      if (Key != null)
      {
        // The default is the preset encoded as "1" or "0", so a missing value returns the preset,
        // and any other stored text reads as false.
        return Key.GetValue(name, preset ? "1" : "0").ToString() == "1";
      }
      return preset;
    }
    public int GetInteger(string name, int preset)
    {
      if (Key != null)
      {
        // A missing value returns the boxed preset, whose text parses back to it. Non-numeric
        // stored text makes Convert.ToInt32 throw.
        return Convert.ToInt32(Key.GetValue(name, preset).ToString());
      }
      return preset;
    }
    public double GetDouble(string name, double preset)
    {
      if (Key != null)
      {
        return Convert.ToDouble(Key.GetValue(name, preset).ToString());
      }
      return preset;
    }
    public string GetString(string name, string preset = "")
    {
      if (Key != null)
      {
        return Key.GetValue(name, preset).ToString();
      }
      return preset;
    }
    public string[] GetStringList(string name)
    {
      if (Key != null)
      {
        List<string> list = new List<string>();

        // Reads name0, name1, and so on until the first missing index, so a gap ends the list. No
        // entries gives an empty array.
        for (int i = 0; Key.GetValue(name + i.ToString()) != null; i++)
        {
          list.Add(Key.GetValue(name + i.ToString()).ToString());
        }

        return list.ToArray();
      }
      return null;
    }

    public Size GetSize(string name, Size preset)
    {
      string value = GetString(name, "");

      // Empty text means the value is missing. If there is no comma past position 0, both preset
      // parts are kept. A parse failure keeps the parts parsed before it, so "800,abc" gives width
      // 800 with the preset height.
      if(value != "")
      {
        int width = preset.Width;
        int height = preset.Height;

        try
        {
          int pos = value.IndexOf(',');
          if (pos > 0)
          {
            width = Convert.ToInt32(value.Substring(0, pos));
            height = Convert.ToInt32(value.Substring(pos + 1));
          }
        }
        catch { }

        return new Size(width, height);
      }

      return preset;
    }

    public Point GetPoint(string name, Point preset)
    {
      string value = GetString(name, "");

      if (value != "")
      {
        int x = preset.X;
        int y = preset.Y;

        try
        {
          int pos = value.IndexOf(',');
          // As in GetSize, "10,20" gives (10, 20), while ",20" has its comma at 0 and keeps the
          // preset.
          if (pos > 0)
          {
            x = Convert.ToInt32(value.Substring(0, pos));
            y = Convert.ToInt32(value.Substring(pos + 1));
          }
        }
        catch { }

        return new Point(x, y);
      }

      return preset;
    }

    public FormWindowState GetWindowState(string name, FormWindowState preset)
    {
      string state = GetString(name, "");

      if (state != "")
      {
        // Unrecognised text falls through the switch and returns the preset.
        FormWindowState win_state = preset;

        switch (state)
        {
          case "Normal": win_state = FormWindowState.Normal; break;
          case "Minimized": win_state = FormWindowState.Minimized; break;
          case "Maximized": win_state = FormWindowState.Maximized; break;
        }
        return win_state;
      }
      return preset;
    }

    public void Close()
    {
      if (Key != null)
      {
        Key.Close();
      }
    }
  }
}
