using System;
using System.Windows.Forms;

namespace SecureCode
{
  static class Program
  {
    /// <summary>
    /// Der Haupteinstiegspunkt für die Anwendung.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Both settings must be made before the first window is created.
      // SetCompatibleTextRenderingDefault throws if called after that.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MainForm());
    }
  }
}
