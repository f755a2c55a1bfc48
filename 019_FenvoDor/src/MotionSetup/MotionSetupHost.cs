/*
 * Embeds a WPF motion setup page in a borderless WinForms form through an ElementHost that fills
 * the form, and gives it a view model built from the hardware configuration, MDI client, axis
 * group data and project context. The public members forward to that view model. A visibility
 * observer watches the host control and pushes its state into the view model. FormIsClosing stops
 * the observer, closes the view model and page, and detaches the page. After it runs, the
 * forwarding members do nothing and AxisGroupData returns null.
 */
using Solnolia.Controls.WPF;
using Solnolia.Common.Workspace;
using FenvoDor.MotionSetup.View.Xpf;
using FenvoDor.MotionSetup.ViewModel;
using FenvoDor.ViewClasses;
using MotionSetupPage = FenvoDor.MotionSetup.View.Xpf.MotionSetupPage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace FenvoDor.MotionSetup
{
  public class MotionSetupHost : Form
  {
    private VisibilityObserver _visibilityObserver;

    private MotionSetupPage _motionSetupPage;
    private ViewModel.MotionSetupPageViewModel _motionSetupPageViewModel;
    private IContainer components;
    private ElementHost elementHostMS;

    public MotionSetupHost(HardwareConfiguration hwConfig, HardwareManagerMDIClient mdiClient, ViewClasses.HardwareManagerMDIView mdiView, AxisGroupData axisGroupData, ProjectContext prjCtx)
    {
      this.InitializeComponent();

      //create motion setup view modell

      this._motionSetupPageViewModel = new MotionSetupPageViewModel(hwConfig, mdiClient, axisGroupData, prjCtx);

      //create motion setup view and assign view modell
      this._motionSetupPage = new MotionSetupPage()
      {
        DataContext = _motionSetupPageViewModel
      };

      this.elementHostMS.Child = this._motionSetupPage;

      // The observer watches the ElementHost rather than the form, and OnVisibilityChanged reads
      // its IsVisible back.
      this._visibilityObserver = new VisibilityObserver(this.elementHostMS);
      this._visibilityObserver.VisibilityChanged += OnVisibilityChanged;
      // Started here and stopped only in FormIsClosing.
      this._visibilityObserver.Start();
    }

    private void OnVisibilityChanged(object sender, EventArgs e)
    {
      // Uses the observer's current state rather than anything in the event arguments.
      this._motionSetupPageViewModel?.SetVisible(this._visibilityObserver.IsVisible);
    }

    public void FormIsClosing()
    {
      // Stop and unsubscribe before the view model is closed, so no later visibility change
      // reaches it. The null check makes a repeated call skip this step.
      if (this._visibilityObserver != null)
      {
        this._visibilityObserver.Stop();
        this._visibilityObserver.VisibilityChanged -= this.OnVisibilityChanged;
        this._visibilityObserver = null;
      }

      if (this._motionSetupPageViewModel != null)
      {
        // Marks the view model hidden explicitly, because the observer that would have reported
        // this is already stopped.
        this._motionSetupPageViewModel.SetVisible(false);
        this._motionSetupPageViewModel.Close();
      }

      if (this._motionSetupPage != null)
      {
        this._motionSetupPage.OnClose();
      }

      this._motionSetupPageViewModel = null;

      this._motionSetupPage = null;

      // Leaves the host without a reference to the closed page.
      this.elementHostMS.Child = null;
    }

    public void SetSetupMode(bool setupMode)
    {
      this._motionSetupPageViewModel?.SetSetupMode(setupMode);
    }

    public AxisGroupData AxisGroupData
    {
      // Returns null once FormIsClosing has cleared the view model.
      get { return this._motionSetupPageViewModel?.AxisGroupData; }
    }

    public void RefreshFavoriteKinematicInMotionSetup()
    {
      this._motionSetupPageViewModel?.RefreshFavoriteKinematicInMotionSetup();
    }

    public void CancelCommandExecution()
    {
      this._motionSetupPageViewModel?.CancelCommandExecution();
    }

    public void Reload()
    {
      this._motionSetupPageViewModel?.Reload();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; the view model and page are released by
      // FormIsClosing, not by Dispose.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.elementHostMS = new System.Windows.Forms.Integration.ElementHost();
      this.SuspendLayout();
      // 
      // elementHostMS
      // 
      this.elementHostMS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elementHostMS.Location = new System.Drawing.Point(0, 0);
      this.elementHostMS.Name = "elementHostMS";
      this.elementHostMS.Size = new System.Drawing.Size(1600, 800);
      this.elementHostMS.TabIndex = 0;
      this.elementHostMS.Child = null;
      // 
      // MotionSetupHost
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1600, 800);
      this.Controls.Add(this.elementHostMS);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "MotionSetupHost";
      this.Text = "MotionSetupHost";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
