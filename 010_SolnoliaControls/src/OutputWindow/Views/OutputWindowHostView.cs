/*
 * WinForms form that hosts the WPF output window in an ElementHost so a native caller can embed it
 * by window handle. The constructor builds the view model from the callback, and the WPF view is
 * created lazily the first time the form becomes visible. CreateHwnd produces the handle,
 * SetSizeAndPos moves and resizes it, and CloseWindow disposes the hosted view and closes the form
 * on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Controls.OutputWindow.Interfaces;
using Solnolia.Controls.OutputWindow.ViewModels;
using Solnolia.Controls.OutputWindow.Views;

namespace Solnolia.Controls.OutputWindow.Views
{
  public partial class OutputWindowHostView : Form
  {
    private readonly OutputWindowViewModel _viewModel;
    private OutputWindowView _outputWindowView;

    public OutputWindowHostView(IOutputWindowCallback outputWindowCallback)
    {
      // Initialize the host first to use the messagebox that may show up during the ViewModelInitializer 
      // -> localized output
      this.InitializeComponent();

      _viewModel = new OutputWindowViewModel(outputWindowCallback, 10000);
      VisibleChanged += OnFirstVisible;
    }

    /// <summary>
    /// Register the view 
    /// </summary>
    private void OnFirstVisible(object sender, EventArgs e)
    {
      if (Visible)
      {
        // Unsubscribing right away means the WPF view is built only once, even if the form is
        // hidden and shown again later.
        VisibleChanged -= OnFirstVisible;
        _outputWindowView = new OutputWindowView { DataContext = _viewModel };
        elementHostOutputWindow.Child = _outputWindowView;
      }
    }

    public IntPtr CreateHwnd(bool bShow)
    {
      if (bShow)
      {
        Visible = true;
        CreateControl();
      }
      else
      {
        Visible = false;
        // CreateHandle makes the window handle without showing the form, so a hidden host still
        // has a handle to return.
        CreateHandle();
      }
      return Handle;
    }

    public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
    {
      Point newPos = new Point(nxPos, nyPos);
      Size newSize = new Size(nWidth, nHeight);
      // Identical repeat calls return early and skip the suspend and resume layout pass.
      if (Location == newPos && Size == newSize)
        return;
      SuspendLayout();
      Location = newPos;
      Size = newSize;
      ResumeLayout(true);
    }

    public bool CloseWindow()
    {
      var res = false;
      try
      {
        if (InvokeRequired)
        {
          // Invoke runs synchronously on the UI thread, so res is already set when the method
          // returns, even when called from another thread.
          Invoke(new Action(() =>
          {
            if (elementHostOutputWindow.Child != null)
            {
              ((elementHostOutputWindow.Child as IDisposable))?.Dispose();
              elementHostOutputWindow.Child = null;
            }
            elementHostOutputWindow.Dispose();
            Close();
            res = true;
          }
                     ));
        }
        else
        {
          if (elementHostOutputWindow.Child != null)
          {
            ((elementHostOutputWindow.Child as IDisposable))?.Dispose();
            elementHostOutputWindow.Child = null;
          }
          elementHostOutputWindow.Dispose();
          Close();
          res = true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(string.Format("Error closing OutputWindow: {0}", ex));
      }

      return res;
    }
  }
}
