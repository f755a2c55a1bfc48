using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Solnolia.Controls.OutputWindow.Views
{
  partial class OutputWindowHostView
  {
    private IContainer components = null;
    private ElementHost elementHostOutputWindow;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(OutputWindowHostView));
      this.elementHostOutputWindow = new System.Windows.Forms.Integration.ElementHost();
      this.SuspendLayout();
      // 
      // elementHostOutputWindow
      // 
      resources.ApplyResources(this.elementHostOutputWindow, "elementHostOutputWindow");
      this.elementHostOutputWindow.Name = "elementHostOutputWindow";
      this.elementHostOutputWindow.Child = null;
      // 
      // OutputWindowHostView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.elementHostOutputWindow);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OutputWindowView";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
    }

    #endregion
  }
}
