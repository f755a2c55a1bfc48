/*
 * Holds state shared by a progress dialog and its background action: a cancel flag, the dialog's
 * progress callback and the action's argument.
 */
using System;

namespace Solnolia.Controls.ProgressBar
{
  public class BackgroundWorkerNotification
  {
    public BackgroundWorkerNotification()
    {
      Canceled = false;
      SetProgressDelegate = null;
      Object = null;
    }

    public bool Canceled { get; set; }

    public SetProgress SetProgressDelegate { get; set; }

    public object Object { get; set; }
  }
}
