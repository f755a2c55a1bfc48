/*
 * Runs a system command on a set of bus nodes in a background worker and shows one progress row
 * per node in a dialog. ShowDialog fills the rows sorted by BusNodeID, starts ExecuteSystemCommand
 * and then shows the dialog. The worker forwards each StatusChanged event of the command as a
 * progress report, and OnProgressChanged finds the row whose BusNode equals the event's node and
 * updates its message, status and percentage. When the worker finishes, OnRunWorkerCompleted
 * enables the close button, and that button's state also decides CanCloseForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;

namespace Solnolia.Controls.Jet32;

/// <summary>
///   Interaction logic for SystemCommandProgress.xaml
/// </summary>
public partial class SystemCommandProgress : WpfUserControl
{
	#region - Inner classes -

	/// <summary>
	///   Represents an entity for data to display in a dialog's table.
	/// </summary>
	public class DataRow : INotifyPropertyChanged
	{
		#region - Fields -

		/// <summary>
		///   Gets the network node which was passed in the ctor.
		/// </summary>
		private readonly IBusNode _busNode;

		private string _message;

		private Status _status;

		private int _progress;

		#endregion

		#region - Events -

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region - Ctor -

		public DataRow(IBusNode busNode)
		{
			_busNode = busNode;
			_message = string.Empty;
			_status = Status.Ready;
			_progress = 0;
		}

		#endregion

		/// <summary>
		/// The handler is copied to a local first, so a subscriber leaving between the null check
		/// and the call cannot cause a null invocation.
		/// </summary>
		protected void NotifyPropertyChanged(string sProp)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(sProp));
			}
		}

		/// <summary>
		/// Each setter raises PropertyChanged only when its value actually differs, so an update
		/// that repeats the previous values notifies nothing.
		/// </summary>
		internal void Update(string message, Status status, int progress)
		{
			Message = message;
			Status = status;
			Progress = progress;
		}

		public IBusNode BusNode => _busNode;

		public string Message
		{
			get { return _message; }
			set
			{
				// Null and empty are both stored as empty, so switching between them raises no
				// notification.
				value = string.IsNullOrEmpty(value) ? string.Empty : value;
				if (!Equals(_message, value))
				{
					_message = value;
					NotifyPropertyChanged("Message");
				}
			}
		}

		public Status Status
		{
			get { return _status; }
			set
			{
				if (!Equals(_status, value))
				{
					_status = value;
					NotifyPropertyChanged("Status");
				}
			}
		}

		public int Progress
		{
			get { return _progress; }
			set
			{
				if (!Equals(_progress, value))
				{
					_progress = value;
					NotifyPropertyChanged("Progress");
				}
			}
		}
	}

	/// <summary>
	///   Implements a <see cref="BackgroundWorker" /> to execute a system command.
	/// </summary>
	private class ExecuteSystemCommand : BackgroundWorker
	{
		#region - Fields -

		private readonly SystemCommand _command;

		private readonly List<IBusNode> _busNodes;

		#endregion

		#region - Ctor -

		/// <summary>
		///   Creates a new instance of a <see cref="ExecuteSystemCommand" />.
		/// </summary>
		/// <param name="sysCommand">The system command to execute.</param>
		/// <param name="busNodes">The list of network nodes to execute <paramref name="sysCommand" /> for.</param>
		public ExecuteSystemCommand(SystemCommand sysCommand, IEnumerable<IBusNode> busNodes)
		{
			_command = sysCommand;
			// Nodes are sorted by BusNodeID, the same order ShowDialog uses to build the rows.
			_busNodes = busNodes.OrderBy(bn => bn.BusNodeID).ToList();

			WorkerReportsProgress = true;
			WorkerSupportsCancellation = false;

			DoWork += OnDoWork;
		}

		#endregion

		#region - EventHandlers -

		private void OnDoWork(object sender, DoWorkEventArgs e)
		{
			_command.StatusChanged += OnStatusChanged;

			try
			{
				// Waits two seconds before executing; the command's status events are already
				// wired at this point.
				Thread.Sleep(2000);
				_command.Execute(_busNodes);
			}
			catch (Exception)
			{
			}
			finally
			{
				// Detaching in finally stops the command from reporting into this worker after it
				// ends, even if Execute throws.
				_command.StatusChanged -= OnStatusChanged;
			}
		}

		private void OnStatusChanged(object sender, StatusChangedEvent args)
		{
			// ReportProgress raises ProgressChanged through the context captured by
			// RunWorkerAsync, so the dialog updates its rows on its own thread; a percent outside
			// 0 to 100 makes ReportProgress throw.
			this.ReportProgress(args.Percent, args);
		}

		#endregion
	}

	#endregion

	#region - Fields -

	/// <summary>
	///   Fixed collection of rows for the display.
	/// </summary>
	private readonly System.Collections.ObjectModel.ObservableCollection<DataRow> _rows = new System.Collections.ObjectModel.ObservableCollection<DataRow>();

	private string _title;

	#endregion

	public SystemCommandProgress()
	{
		InitializeComponent();

		// The base title is kept until ShowDialog replaces it with the command's display name.
		_title = base.WindowTitle;
		itemsView.ItemsSource = _rows;
		Resizeable = true;

		RememberLastSize = true;

		// Minimum size as designed without DPI factor.
		var size = new Size(700, 400);
		// Scales the designed minimum size; for example, a factor of 1.5 turns 700 x 400 into 1050
		// x 600.
		var dpiFactor = RegistryHelper.GetAppliedDpiFactor();
		size.Width *= dpiFactor;
		size.Height *= dpiFactor;

		SetInitialSize(size);
	}

	#region - Properties -

	public override bool CanCloseForm => btnClose.IsEnabled;

	protected override string WindowTitle => _title;

	#endregion

	public void ShowDialog(System.Windows.Forms.IWin32Window owner, SystemCommand sysCommand, IEnumerable<IBusNode> busNodes, int helpId)
	{
		_title = sysCommand.DisplayName;
		HelpID = helpId;

		var modules = busNodes.OrderBy(bn => bn.BusNodeID).ToList();

		_rows.Clear();
		foreach (var module in modules)
		{
			var row = new DataRow(module);
			_rows.Add(row);
		}

		var command = new ExecuteSystemCommand(sysCommand, busNodes.ToList());
		command.ProgressChanged += OnProgressChanged;
		command.RunWorkerCompleted += OnRunWorkerCompleted;
		command.RunWorkerAsync();

		ShowDialog(owner, new System.Drawing.Size(400, 200));

		// The handlers are removed once the ShowDialog call returns, so this control receives no
		// further events from the worker.
		command.ProgressChanged -= OnProgressChanged;
		command.RunWorkerCompleted -= OnRunWorkerCompleted;
	}

	protected void OnProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		if (e.UserState is StatusChangedEvent args)
		{
			// A report for a node that has no row is ignored.
			var row = _rows.FirstOrDefault(r => object.Equals(r.BusNode, args.BusNode));
			row?.Update(args.Message, args.Status, e.ProgressPercentage);
		}
	}

	private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		btnClose.IsEnabled = true;
	}

	#region - EventHandlers -

	private void OnButtonCloseClicked(object sender, RoutedEventArgs e)
	{
		CloseForm();
	}

	#endregion
}
