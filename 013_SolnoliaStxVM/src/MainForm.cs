/*
 * A Windows Forms window that shows a WCF ServiceHost's name, base addresses and endpoints, and
 * mirrors every Trace message into a list box. The trace-level combo box reads and writes the
 * shared switch in Settings. The form's listener is registered on the global Trace.Listeners and
 * removed when the form closes. The nested listener posts each line to the UI thread with
 * BeginInvoke, so background threads can trace without touching the control directly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;

namespace Solnolia.StxVM
{
	public class MainForm : Form
	{
		readonly TraceListener _traceListener;
		readonly ServiceHost _serviceHost;

		IContainer components;
		Label _lblUri;
		Label _lblName;
		ListBox lbEndpoints;
		Label _lblEndpoints;
		Button btnExit;
		Label lblService;
		ListBox lbURI;
		Button btnUpdate;
		GroupBox groupBox1;
		ListBox lbTrace;
		Label label1;
		ComboBox cbTraceLevel;
		Button btnClear;

		public MainForm()
		{
			InitializeComponent();

			var traceLevel = Settings.TraceSwitchStxVM.Level;

			cbTraceLevel.DataSource = Enum.GetValues(typeof(TraceLevel));
			cbTraceLevel.SelectedItem = traceLevel;

			// Added after the combo box is filled, so messages raised while it is being populated
			// do not reach the list box.
			_traceListener = new TraceHandler(lbTrace);
			Trace.Listeners.Add(_traceListener);

			// Unregisters the listener so global tracing stops posting to a list box that is going
			// away.
			Closing += (sender, e) => Trace.Listeners.Remove(_traceListener);
		}

		internal MainForm(ServiceHost serviceHost) : this()
		{
			_serviceHost = serviceHost;

			// The service info is bound only once the window handle exists, and the Refresh button
			// can bind it again later.
			HandleCreated += (sender, e) => UpdateServiceInfo();
		}

		void UpdateServiceInfo()
		{
			// The host is null when the parameterless constructor was used, or when StartService
			// failed and cleared it; the labels then keep their placeholder text.
			if (_serviceHost == null) return;

			try
			{
				lblService.Text = $"{_serviceHost.Description.Name} - {_serviceHost.Description.ServiceType.Name}";
				lbURI.DataSource = _serviceHost.BaseAddresses;
				lbURI.DisplayMember = "AbsoluteUri"; // only way to get at the limited properites of Uri!
				lbEndpoints.DataSource = _serviceHost.Description.Endpoints;
				lbEndpoints.DisplayMember = "Address";
			}
			catch (Exception ex)
			{
				// Binding failures go to Trace, so they also show up in the form's own trace list.
				Trace.TraceError(ex.ToString());
			}
		}

		void OnButtonExitClicked(object sender, EventArgs e)
		{
			CloseForm();
		}

		public void CloseForm()
		{
			Close();
			Dispose();
		}

		void OnButtonUpdateClicked(object sender, EventArgs e)
		{
			UpdateServiceInfo();
		}

		void OnTraceLevelChanged(object sender, EventArgs e)
		{
			// SelectedItem is a boxed TraceLevel because the DataSource is the enum's values.
			var level = (TraceLevel)cbTraceLevel.SelectedItem;

			Trace.WriteLine("Trace level changed to " + level);

			// Changing the level affects every trace check that reads this shared switch, not just
			// this window.
			Settings.TraceSwitchStxVM.Level = level;
		}

		void OnButtonClearClicked(object sender, EventArgs e)
		{
			lbTrace.Items.Clear();
		}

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

		void InitializeComponent()
		{
			_lblUri = new Label();
			_lblName = new Label();
			lbEndpoints = new ListBox();
			_lblEndpoints = new Label();
			btnExit = new Button();
			lblService = new Label();
			lbURI = new ListBox();
			btnUpdate = new Button();
			groupBox1 = new GroupBox();
			lbTrace = new ListBox();
			label1 = new Label();
			cbTraceLevel = new ComboBox();
			btnClear = new Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			//
			// _lblUri
			//
			_lblUri.AutoSize = true;
			_lblUri.Location = new Point(6, 52);
			_lblUri.Name = "_lblUri";
			_lblUri.Size = new Size(29, 13);
			_lblUri.TabIndex = 0;
			_lblUri.Text = "URI:";
			//
			// _lblName
			//
			_lblName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_lblName.AutoSize = true;
			_lblName.Location = new Point(6, 23);
			_lblName.Name = "_lblName";
			_lblName.Size = new Size(77, 13);
			_lblName.TabIndex = 1;
			_lblName.Text = "Service Name:";
			//
			// lbEndpoints
			//
			lbEndpoints.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lbEndpoints.FormattingEnabled = true;
			lbEndpoints.Location = new Point(92, 103);
			lbEndpoints.Name = "lbEndpoints";
			lbEndpoints.Size = new Size(376, 43);
			lbEndpoints.TabIndex = 2;
			//
			// _lblEndpoints
			//
			_lblEndpoints.AutoSize = true;
			_lblEndpoints.Location = new Point(6, 106);
			_lblEndpoints.Name = "_lblEndpoints";
			_lblEndpoints.Size = new Size(54, 13);
			_lblEndpoints.TabIndex = 3;
			_lblEndpoints.Text = "Endpoints";
			//
			// btnExit
			//
			btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnExit.Location = new Point(406, 417);
			btnExit.Name = "btnExit";
			btnExit.Size = new Size(75, 23);
			btnExit.TabIndex = 4;
			btnExit.Text = "Exit";
			btnExit.UseVisualStyleBackColor = true;
			btnExit.Click += OnButtonExitClicked;
			//
			// lblService
			//
			lblService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblService.Location = new Point(92, 23);
			lblService.Name = "lblService";
			lblService.Size = new Size(286, 23);
			lblService.TabIndex = 5;
			lblService.Text = "---";
			//
			// lbURI
			//
			lbURI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lbURI.FormattingEnabled = true;
			lbURI.Location = new Point(92, 52);
			lbURI.Name = "lbURI";
			lbURI.Size = new Size(376, 43);
			lbURI.TabIndex = 6;
			//
			// btnUpdate
			//
			btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnUpdate.Location = new Point(393, 18);
			btnUpdate.Name = "btnUpdate";
			btnUpdate.Size = new Size(75, 23);
			btnUpdate.TabIndex = 7;
			btnUpdate.Text = "Refresh";
			btnUpdate.UseVisualStyleBackColor = true;
			btnUpdate.Click += OnButtonUpdateClicked;
			//
			// groupBox1
			//
			groupBox1.Controls.Add(lblService);
			groupBox1.Controls.Add(_lblEndpoints);
			groupBox1.Controls.Add(lbURI);
			groupBox1.Controls.Add(lbEndpoints);
			groupBox1.Controls.Add(btnUpdate);
			groupBox1.Controls.Add(_lblUri);
			groupBox1.Controls.Add(_lblName);
			groupBox1.Location = new Point(13, 13);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(474, 158);
			groupBox1.TabIndex = 8;
			groupBox1.TabStop = false;
			groupBox1.Text = "Service Host";
			//
			// lbTrace
			//
			lbTrace.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lbTrace.FormattingEnabled = true;
			lbTrace.Location = new Point(13, 212);
			lbTrace.Name = "lbTrace";
			lbTrace.Size = new Size(468, 199);
			lbTrace.TabIndex = 9;
			//
			// label1
			//
			label1.AutoSize = true;
			label1.Location = new Point(10, 183);
			label1.Name = "label1";
			label1.Size = new Size(35, 13);
			label1.TabIndex = 10;
			label1.Text = "Trace";
			//
			// cbTraceLevel
			//
			cbTraceLevel.FormattingEnabled = true;
			cbTraceLevel.Location = new Point(71, 180);
			cbTraceLevel.Name = "cbTraceLevel";
			cbTraceLevel.Size = new Size(121, 21);
			cbTraceLevel.TabIndex = 11;
			cbTraceLevel.SelectedIndexChanged += OnTraceLevelChanged;
			//
			// btnClear
			//
			btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnClear.Location = new Point(13, 417);
			btnClear.Name = "btnClear";
			btnClear.Size = new Size(75, 23);
			btnClear.TabIndex = 12;
			btnClear.Text = "Clear";
			btnClear.UseVisualStyleBackColor = true;
			btnClear.Click += OnButtonClearClicked;
			//
			// MainForm
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(488, 450);
			Controls.Add(btnClear);
			Controls.Add(cbTraceLevel);
			Controls.Add(label1);
			Controls.Add(lbTrace);
			Controls.Add(btnExit);
			Controls.Add(groupBox1);
			Name = "MainForm";
			Text = "JetSTX-VM";
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		class TraceHandler : TraceListener
		{
			readonly ListBox _lbox;

			public TraceHandler(ListBox lbox)
			{
				_lbox = lbox;
			}

			/// <summary>
			/// Each Write fragment becomes its own list item, because it is forwarded to WriteLine.
			/// </summary>
			public override void Write(string message)
			{
				WriteLine(message);
			}

			public override void WriteLine(string message)
			{
				try
				{
					// BeginInvoke needs a window handle, so messages that arrive before the handle
					// exists or while the list is hidden are dropped, not queued.
					if (!_lbox.IsHandleCreated || !_lbox.Visible) return;

					// The call is asynchronous, so the tracing thread never waits for the UI
					// thread.
					_lbox.BeginInvoke(new MethodInvoker(() =>
					{
						_lbox.Items.Add(message);
					}));
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
