/*
 * Shows a window with a ServiceHost's name, base addresses and endpoints, plus a live list of
 * Trace output. The constructor adds a TraceListener that appends to the trace list box and
 * removes it when the form closes. The host overload fills in the service details once the window
 * handle exists, and again on each Refresh click. The combo box reads and writes the level of
 * Settings.TraceSwitchStxVM.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Solnolia.StxVM
{
  public class MainForm : Form
  {
    private readonly TraceListener _traceListener;
    /// <summary>
    /// Null when the parameterless constructor is used; UpdateServiceInfo then does nothing.
    /// </summary>
    private readonly ServiceHost _serviceHost;
    #region Windows Forms Designer variables
    ///////////////////////////////////////////////////////////////////////////
    
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label _lblUri;
    private System.Windows.Forms.Label _lblName;
    private System.Windows.Forms.ListBox lbEndpoints;
    private System.Windows.Forms.Label _lblEndpoints;
    private System.Windows.Forms.Button btnExit;
    private System.Windows.Forms.Label lblService;
    private System.Windows.Forms.ListBox lbURI;
    private System.Windows.Forms.Button btnUpdate;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ListBox lbTrace;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbTraceLevel;
    private System.Windows.Forms.Button btnClear;
    
    ///////////////////////////////////////////////////////////////////////////
    #endregion

    public MainForm()
    {
      //
      // The InitializeComponent() call is required for Windows Forms designer support.
      //
      InitializeComponent();

      // set-up trace-switch control
      var value = Settings.TraceSwitchStxVM.Level;

      //use reflection to load all enum values into our combobox
      cbTraceLevel.DataSource = Enum.GetValues(typeof(TraceLevel));
      // The items are boxed TraceLevel values from Enum.GetValues, so the switch's current level
      // selects its matching entry.
      cbTraceLevel.SelectedItem = value;

      _traceListener = new TraceHandler(lbTrace);
      // Trace.Listeners is process-wide, so every Trace call in the process also lands in lbTrace
      // while this form is open.
      Trace.Listeners.Add(_traceListener);
      Closing += delegate 
      { 
        // Removal on Closing stops later traces from being sent to this form's list box.
        Trace.Listeners.Remove(_traceListener);
      };
    }

    internal MainForm(ServiceHost serviceHost) : this()
    {
      _serviceHost = serviceHost;
      // Runs once the window handle exists; later updates come only from the Refresh button.
      HandleCreated += delegate 
      {
        UpdateServiceInfo();
      };
    }

    private void UpdateServiceInfo()
    {
      if(_serviceHost == null)
        return;
 
      try
      { 
        lblService.Text = String.Format("{0} - {1}", _serviceHost.Description.Name, _serviceHost.Description.ServiceType.Name);
        lbURI.DataSource = _serviceHost.BaseAddresses;
        lbURI.DisplayMember = "AbsoluteUri";
        lbEndpoints.DataSource = _serviceHost.Description.Endpoints;
        lbEndpoints.DisplayMember = "Address";
      }
      catch(Exception e)
      {
        // Errors go to Trace and therefore also appear in lbTrace.
        Trace.TraceError(e.ToString());
      }
    }

    #region Windows Forms Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this._lblUri = new System.Windows.Forms.Label();
      this._lblName = new System.Windows.Forms.Label();
      this.lbEndpoints = new System.Windows.Forms.ListBox();
      this._lblEndpoints = new System.Windows.Forms.Label();
      this.btnExit = new System.Windows.Forms.Button();
      this.lblService = new System.Windows.Forms.Label();
      this.lbURI = new System.Windows.Forms.ListBox();
      this.btnUpdate = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.lbTrace = new System.Windows.Forms.ListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cbTraceLevel = new System.Windows.Forms.ComboBox();
      this.btnClear = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // _lblUri
      // 
      this._lblUri.AutoSize = true;
      this._lblUri.Location = new System.Drawing.Point(6, 52);
      this._lblUri.Name = "_lblUri";
      this._lblUri.Size = new System.Drawing.Size(29, 13);
      this._lblUri.TabIndex = 0;
      this._lblUri.Text = "URI:";
      // 
      // _lblName
      // 
      this._lblName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._lblName.AutoSize = true;
      this._lblName.Location = new System.Drawing.Point(6, 23);
      this._lblName.Name = "_lblName";
      this._lblName.Size = new System.Drawing.Size(77, 13);
      this._lblName.TabIndex = 1;
      this._lblName.Text = "Service Name:";
      // 
      // lbEndpoints
      // 
      this.lbEndpoints.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbEndpoints.FormattingEnabled = true;
      this.lbEndpoints.Location = new System.Drawing.Point(92, 103);
      this.lbEndpoints.Name = "lbEndpoints";
      this.lbEndpoints.Size = new System.Drawing.Size(376, 43);
      this.lbEndpoints.TabIndex = 2;
      // 
      // _lblEndpoints
      // 
      this._lblEndpoints.AutoSize = true;
      this._lblEndpoints.Location = new System.Drawing.Point(6, 106);
      this._lblEndpoints.Name = "_lblEndpoints";
      this._lblEndpoints.Size = new System.Drawing.Size(54, 13);
      this._lblEndpoints.TabIndex = 3;
      this._lblEndpoints.Text = "Endpoints";
      // 
      // btnExit
      // 
      this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExit.Location = new System.Drawing.Point(406, 417);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(75, 23);
      this.btnExit.TabIndex = 4;
      this.btnExit.Text = "Exit";
      this.btnExit.UseVisualStyleBackColor = true;
      this.btnExit.Click += new System.EventHandler(this.OnButtonExitClicked);
      // 
      // lblService
      // 
      this.lblService.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblService.Location = new System.Drawing.Point(92, 23);
      this.lblService.Name = "lblService";
      this.lblService.Size = new System.Drawing.Size(286, 23);
      this.lblService.TabIndex = 5;
      this.lblService.Text = "---";
      // 
      // lbURI
      // 
      this.lbURI.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
      this.lbURI.FormattingEnabled = true;
      this.lbURI.Location = new System.Drawing.Point(92, 52);
      this.lbURI.Name = "lbURI";
      this.lbURI.Size = new System.Drawing.Size(376, 43);
      this.lbURI.TabIndex = 6;
      // 
      // btnUpdate
      // 
      this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnUpdate.Location = new System.Drawing.Point(393, 18);
      this.btnUpdate.Name = "btnUpdate";
      this.btnUpdate.Size = new System.Drawing.Size(75, 23);
      this.btnUpdate.TabIndex = 7;
      this.btnUpdate.Text = "Refresh";
      this.btnUpdate.UseVisualStyleBackColor = true;
      this.btnUpdate.Click += new System.EventHandler(this.OnButtonUpdateClicked);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.lblService);
      this.groupBox1.Controls.Add(this._lblEndpoints);
      this.groupBox1.Controls.Add(this.lbURI);
      this.groupBox1.Controls.Add(this.lbEndpoints);
      this.groupBox1.Controls.Add(this.btnUpdate);
      this.groupBox1.Controls.Add(this._lblUri);
      this.groupBox1.Controls.Add(this._lblName);
      this.groupBox1.Location = new System.Drawing.Point(13, 13);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(474, 158);
      this.groupBox1.TabIndex = 8;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Service Host";
      // 
      // lbTrace
      // 
      this.lbTrace.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbTrace.FormattingEnabled = true;
      this.lbTrace.Location = new System.Drawing.Point(13, 212);
      this.lbTrace.Name = "lbTrace";
      this.lbTrace.Size = new System.Drawing.Size(468, 199);
      this.lbTrace.TabIndex = 9;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(10, 183);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(35, 13);
      this.label1.TabIndex = 10;
      this.label1.Text = "Trace";
      // 
      // cbTraceLevel
      // 
      this.cbTraceLevel.FormattingEnabled = true;
      this.cbTraceLevel.Location = new System.Drawing.Point(71, 180);
      this.cbTraceLevel.Name = "cbTraceLevel";
      this.cbTraceLevel.Size = new System.Drawing.Size(121, 21);
      this.cbTraceLevel.TabIndex = 11;
      this.cbTraceLevel.SelectedIndexChanged += new System.EventHandler(this.OnTraceLevelChanged);
      // 
      // btnClear
      // 
      this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClear.Location = new System.Drawing.Point(13, 417);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(75, 23);
      this.btnClear.TabIndex = 12;
      this.btnClear.Text = "Clear";
      this.btnClear.UseVisualStyleBackColor = true;
      this.btnClear.Click += new System.EventHandler(this.OnButtonClearClicked);
      // 
      // MainForm
      // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(488, 450);
      this.Controls.Add(this.btnClear);
      this.Controls.Add(this.cbTraceLevel);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lbTrace);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.groupBox1);
      this.Name = "MainForm";
      this.Text = "JetSTX-VM";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    
    ///////////////////////////////////////////////////////////////////////////
    #endregion

    private void OnButtonExitClicked(object sender, EventArgs e)
    {
      CloseForm();
    }

    public void CloseForm()
    {
      Close();
      Dispose();
    }

    private void OnButtonUpdateClicked(object sender, EventArgs e)
    {
      UpdateServiceInfo();
    }

    private void OnTraceLevelChanged(object sender, EventArgs e)
    {
      // The items are boxed TraceLevel values, so the cast unboxes directly; the new level is
      // written to the shared switch.
      TraceLevel level = (TraceLevel)cbTraceLevel.SelectedItem;
      Trace.WriteLine("Trace level changed to " + level);
      Settings.TraceSwitchStxVM.Level = level;
    }

    private void OnButtonClearClicked(object sender, EventArgs e)
    {
      lbTrace.Items.Clear();
    }

    //========================================================================
    class TraceHandler : TraceListener
    {
      private readonly ListBox _lbox;

      public TraceHandler(ListBox lbox)
      {
        _lbox = lbox;
      }

      public override void Write(String message)
      {
        // Every fragment becomes its own list entry; partial writes are not joined into one line.
        WriteLine(message);
      }

      public override void WriteLine(String message)
      {
        try
        {
          // Trace calls can come from any thread, so the add is queued onto the UI thread with
          // BeginInvoke; messages are dropped while the list has no handle or is hidden, and any
          // failure is ignored.
          if (_lbox.IsHandleCreated && _lbox.Visible)
            _lbox.BeginInvoke((MethodInvoker)delegate { _lbox.Items.Add(message); });
        }
        catch (Exception) { }
      }
    }
  }
}
