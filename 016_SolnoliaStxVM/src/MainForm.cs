/*
 * Shows a small status window for a WCF service host: the service name, its base addresses and
 * endpoints, plus a live list of trace output. The parameterless constructor adds a trace listener
 * that copies trace messages into the list box and removes it again when the form closes. The host
 * constructor fills the service details once the window handle exists, and Refresh fills them
 * again. Changing the combo box sets the level of the shared trace switch in Settings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;

namespace Solnolia.StxVM
{
    public class MainForm : Form
    {
        private readonly TraceListener _traceListener;
        private readonly ServiceHost _serviceHost;

        private IContainer components = null;
        private Label _lblUri;
        private Label _lblName;
        private ListBox lbEndpoints;
        private Label _lblEndpoints;
        private Button btnExit;
        private Label lblService;
        private ListBox lbURI;
        private Button btnUpdate;
        private GroupBox groupBox1;
        private ListBox lbTrace;
        private Label label1;
        private ComboBox cbTraceLevel;
        private Button btnClear;

        public MainForm()
        {
            InitializeComponent();

            TraceLevel traceLevel = Settings.TraceSwitchStxVM.Level;
            cbTraceLevel.DataSource = Enum.GetValues(typeof (TraceLevel));
            // Selects the switch's current level after the data source is set, so the combo box
            // matches the switch at start-up.
            cbTraceLevel.SelectedItem = traceLevel;

            _traceListener = new TraceHandler( lbTrace );
            Trace.Listeners.Add(_traceListener);
            // Removed on Closing so trace output stops going to a list box that is about to be
            // disposed.
            Closing += (sender, e) =>
                       {
                           Trace.Listeners.Remove(_traceListener);
                       };
        }

        internal MainForm( ServiceHost serviceHost ) : this()
        {
            _serviceHost = serviceHost;

            // Waits for HandleCreated so the list boxes are bound only once the form's window
            // exists.
            HandleCreated += ( sender, e ) => UpdateServiceInfo();
        }

        private void UpdateServiceInfo()
        {
            // Forms built without a host keep the placeholder service text and empty lists.
            if ( _serviceHost == null )
                return;

            try
            {
                lblService.Text = string.Format( "{0} - {1}", _serviceHost.Description.Name, _serviceHost.Description.ServiceType.Name );

                lbURI.DataSource = _serviceHost.BaseAddresses;
                lbURI.DisplayMember = "AbsoluteUri";

                lbEndpoints.DataSource = _serviceHost.Description.Endpoints;
                lbEndpoints.DisplayMember = "Address";
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        private void OnButtonExitClicked(object sender, EventArgs e)
        {
            CloseForm();
        }

        public void CloseForm()
        {
            // Dispose follows Close, so the form cannot be shown again after CloseForm.
            Close();
            Dispose();
        }

        private void OnButtonUpdateClicked(object sender, EventArgs e)
        {
            UpdateServiceInfo();
        }

        private void OnTraceLevelChanged(object sender, EventArgs e)
        {
            // Writes a trace message and then changes the switch level, so the new level is
            // recorded in the trace.
            TraceLevel traceLevel = (TraceLevel) cbTraceLevel.SelectedItem;
            Trace.WriteLine("Trace level changed to " + traceLevel.ToString());
            Settings.TraceSwitchStxVM.Level = traceLevel;
        }

        private void OnButtonClearClicked(object sender, EventArgs e)
        {
            lbTrace.Items.Clear();
        }

        #region Designer

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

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
            this._lblUri.Location = new System.Drawing.Point( 6, 52 );
            this._lblUri.Name = "_lblUri";
            this._lblUri.Size = new System.Drawing.Size( 29, 13 );
            this._lblUri.TabIndex = 0;
            this._lblUri.Text = "URI:";
            // 
            // _lblName
            // 
            this._lblName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this._lblName.AutoSize = true;
            this._lblName.Location = new System.Drawing.Point( 6, 23 );
            this._lblName.Name = "_lblName";
            this._lblName.Size = new System.Drawing.Size( 77, 13 );
            this._lblName.TabIndex = 1;
            this._lblName.Text = "Service Name:";
            // 
            // lbEndpoints
            // 
            this.lbEndpoints.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lbEndpoints.FormattingEnabled = true;
            this.lbEndpoints.Location = new System.Drawing.Point( 92, 103 );
            this.lbEndpoints.Name = "lbEndpoints";
            this.lbEndpoints.Size = new System.Drawing.Size( 376, 43 );
            this.lbEndpoints.TabIndex = 2;
            // 
            // _lblEndpoints
            // 
            this._lblEndpoints.AutoSize = true;
            this._lblEndpoints.Location = new System.Drawing.Point( 6, 106 );
            this._lblEndpoints.Name = "_lblEndpoints";
            this._lblEndpoints.Size = new System.Drawing.Size( 54, 13 );
            this._lblEndpoints.TabIndex = 3;
            this._lblEndpoints.Text = "Endpoints";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnExit.Location = new System.Drawing.Point( 406, 417 );
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size( 75, 23 );
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler( this.OnButtonExitClicked );
            // 
            // lblService
            // 
            this.lblService.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblService.Location = new System.Drawing.Point( 92, 23 );
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size( 286, 23 );
            this.lblService.TabIndex = 5;
            this.lblService.Text = "---";
            // 
            // lbURI
            // 
            this.lbURI.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lbURI.FormattingEnabled = true;
            this.lbURI.Location = new System.Drawing.Point( 92, 52 );
            this.lbURI.Name = "lbURI";
            this.lbURI.Size = new System.Drawing.Size( 376, 43 );
            this.lbURI.TabIndex = 6;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnUpdate.Location = new System.Drawing.Point( 393, 18 );
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size( 75, 23 );
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "Refresh";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler( this.OnButtonUpdateClicked );
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.lblService );
            this.groupBox1.Controls.Add( this._lblEndpoints );
            this.groupBox1.Controls.Add( this.lbURI );
            this.groupBox1.Controls.Add( this.lbEndpoints );
            this.groupBox1.Controls.Add( this.btnUpdate );
            this.groupBox1.Controls.Add( this._lblUri );
            this.groupBox1.Controls.Add( this._lblName );
            this.groupBox1.Location = new System.Drawing.Point( 13, 13 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 474, 158 );
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Service Host";
            // 
            // lbTrace
            // 
            this.lbTrace.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lbTrace.FormattingEnabled = true;
            this.lbTrace.Location = new System.Drawing.Point( 13, 212 );
            this.lbTrace.Name = "lbTrace";
            this.lbTrace.Size = new System.Drawing.Size( 468, 199 );
            this.lbTrace.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 10, 183 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 35, 13 );
            this.label1.TabIndex = 10;
            this.label1.Text = "Trace";
            // 
            // cbTraceLevel
            // 
            this.cbTraceLevel.FormattingEnabled = true;
            this.cbTraceLevel.Location = new System.Drawing.Point( 71, 180 );
            this.cbTraceLevel.Name = "cbTraceLevel";
            this.cbTraceLevel.Size = new System.Drawing.Size( 121, 21 );
            this.cbTraceLevel.TabIndex = 11;
            this.cbTraceLevel.SelectedIndexChanged += new System.EventHandler( this.OnTraceLevelChanged );
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnClear.Location = new System.Drawing.Point( 13, 417 );
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size( 75, 23 );
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler( this.OnButtonClearClicked );
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 488, 450 );
            this.Controls.Add( this.btnClear );
            this.Controls.Add( this.cbTraceLevel );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.lbTrace );
            this.Controls.Add( this.btnExit );
            this.Controls.Add( this.groupBox1 );
            this.Name = "MainForm";
            this.Text = "JetSTX-VM";
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Sends each trace message to the list box; Write forwards to WriteLine, so every fragment
        /// becomes its own list entry.
        /// </summary>
        private class TraceHandler : TraceListener
        {
            private readonly ListBox _lbox;

            public TraceHandler( ListBox lbox )
            {
                _lbox = lbox;
            }

            public override void Write( string message )
            {
                WriteLine( message );
            }

            public override void WriteLine( string message )
            {
                try
                {
                    // Messages written before the handle exists or while the list is hidden are
                    // dropped; the rest are added on the UI thread through BeginInvoke, so tracing
                    // from other threads does not touch the list box directly.
                    if ( _lbox.IsHandleCreated && _lbox.Visible )
                        _lbox.BeginInvoke( (MethodInvoker) ( () => _lbox.Items.Add( message ) ) );
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
