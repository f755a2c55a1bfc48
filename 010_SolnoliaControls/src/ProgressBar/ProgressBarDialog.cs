/*
 * WinForms dialog that runs a caller-supplied action on a BackgroundWorker and shows its progress.
 * The constructor points the notification's SetProgressDelegate at SetProgress, and the worker
 * starts when the form is first shown. The action gets notification.Object and the notification
 * itself, so it can report progress through the delegate and read the Canceled flag. On completion
 * any error is shown, and DialogResult is set to OK, which ends a ShowDialog call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Controls.ProgressBar
{
  public partial class ProgressBarDialog : Form
  {
    private readonly Action<object, BackgroundWorkerNotification> _backgroundWorkerAction;
    private readonly BackgroundWorkerNotification                 _backgroundWorkerNotification;

    public ProgressBarDialog(Action<object, BackgroundWorkerNotification> backgroundWorkerAction, BackgroundWorkerNotification backgroundWorkerNotification)
    {
      _backgroundWorkerAction       = backgroundWorkerAction;
      _backgroundWorkerNotification = backgroundWorkerNotification;

      // The delegate is installed before the handle exists, and SetProgress drops any calls made
      // until it does.
      if (_backgroundWorkerNotification != null)
        _backgroundWorkerNotification.SetProgressDelegate = SetProgress;
      
      InitializeComponent();

      backgroundWorker.DoWork              += BackgroundWorkerDoWork;
      backgroundWorker.RunWorkerCompleted  += BackgroundWorkerRunWorkerCompleted;
      backgroundWorker.ProgressChanged     += BackgroundWorkerProgressChanged;
      Shown                                += ProgressBarDialog_Shown;
    }

    private void ProgressBarDialog_Shown(object sender, EventArgs e)
    {
      // Starting in Shown rather than in the constructor means the handle exists, so BeginInvoke
      // calls from the worker can be marshalled.
      backgroundWorker.RunWorkerAsync();
    }

    public void SetProgress(int percent, string message, bool finished)
    {
      // BeginInvoke needs a window handle, so calls that arrive before one exists are ignored.
      if(!IsHandleCreated)
        return;

      BeginInvoke(new Action(() =>
                             {
                               // finished=true requests cancellation instead of updating the bar.
                               // Otherwise percent goes straight into progressBar1.Value, so it
                               // must lie within the bar's Minimum and Maximum or the setter
                               // throws.
                               if (finished)
                                 backgroundWorker.CancelAsync();
                               else 
                               {
                                 if (IsHandleCreated)
                                 {
                                   progressBar1.Value = percent;
                                   lblProgressMessage.Text = message;
                                 }
                               }
                             }
                         )
            );
    }
    
    private void btnCancel_Click(object sender, EventArgs e)
    {
      // CancelAsync only sets the worker's CancellationPending. The action has to check
      // notification.Canceled to stop, and disabling the button keeps the request from being sent
      // twice.
      backgroundWorker.CancelAsync();

      if (_backgroundWorkerNotification != null)
        _backgroundWorkerNotification.Canceled = true;

      btnCancel.Enabled = false;
    }

    private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
    {
      if (_backgroundWorkerAction != null && _backgroundWorkerNotification != null)
        _backgroundWorkerAction.Invoke(_backgroundWorkerNotification.Object, _backgroundWorkerNotification);
    }

    private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if(e.Error != null)
        MessageBox.Show(e.Error.Message);
      else if (e.Cancelled)
        lblProgressMessage.Text = Solnolia.Controls.Properties.Resources.Canceled;

      if (IsHandleCreated)
      {
        // Setting DialogResult through BeginInvoke defers it until after this completed handler
        // has returned.
        BeginInvoke(new Action(() =>
                               {
                                 DialogResult = DialogResult.OK;
                               }
                           )
              );
      }
    }

    private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      progressBar1.Value = e.ProgressPercentage;
    }
  }
}
