/*
 * A progress dialog for a long operation. Showing it sets the supplied event so a thread waiting
 * on it can go on. The caller then sets the status text, moves the bar and polls IsCanceled, which
 * turns true after Cancel is clicked.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
  public class PubSubProgressDialog : Form
  {
    private readonly ManualResetEvent _eventTrigger;
    private bool _bCanceled;
    private int _nSteps;
    private IContainer components;
    private ProgressBar progressBar;
    private TextBox textBoxStatus;
    private Button buttonCancel;

    public PubSubProgressDialog(ManualResetEvent eventTrigger)
    {
      InitializeComponent();
      StartPosition = FormStartPosition.CenterParent;
      _eventTrigger = eventTrigger;
      _bCanceled = false;
      _nSteps = 0;
      buttonCancel.Click += PubSubProgressDialogClick;
    }

    private void PubSubProgressDialogClick(object sender, System.EventArgs e)
    {
      // Cancelling only sets a flag and disables the button; the work stops only where the caller
      // checks IsCanceled.
      buttonCancel.Enabled = false;
      _bCanceled = true;
    }

    protected override void OnShown(System.EventArgs e)
    {
      // Set once the dialog has been shown.
      _eventTrigger.Set();
      base.OnShown(e);
    }

    public void SetStatusText(string strText)
    {
      textBoxStatus.Text = strText;
    }

    public void SetProgressBarMinMax(int nMin, int nMax)
    {
      progressBar.Minimum = nMin;
      progressBar.Maximum = nMax;
    }

    public void IncreaseProgressBar(int nSteps)
    {
      _nSteps += nSteps;
      // ProgressBar.Increment keeps the value within Minimum and Maximum.
      progressBar.Increment(nSteps);
      progressBar.Invalidate();
      // DoEvents processes pending messages, so repaints and a Cancel click are handled between
      // steps on the calling thread.
      System.Windows.Forms.Application.DoEvents();
    }

    public bool IsCanceled()
    {
      return _bCanceled;
    }

    public void CheckEndValue()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PubSubProgressDialog));
      progressBar = new ProgressBar();
      textBoxStatus = new TextBox();
      buttonCancel = new Button();
      SuspendLayout();
      resources.ApplyResources(progressBar, "progressBar");
      progressBar.Name = "progressBar";
      textBoxStatus.BorderStyle = BorderStyle.None;
      resources.ApplyResources(textBoxStatus, "textBoxStatus");
      textBoxStatus.Name = "textBoxStatus";
      textBoxStatus.ReadOnly = true;
      resources.ApplyResources(buttonCancel, "buttonCancel");
      buttonCancel.Name = "buttonCancel";
      buttonCancel.UseVisualStyleBackColor = true;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      ControlBox = false;
      Controls.Add(buttonCancel);
      Controls.Add(textBoxStatus);
      Controls.Add(progressBar);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "PubSubProgressDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
