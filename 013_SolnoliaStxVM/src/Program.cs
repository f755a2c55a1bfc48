/*
 * Entry point of the VM host process. It turns on optional file logging, parses the command line
 * (falling back to the default pipe name) and constructs WindowsApplication, whose constructor
 * does all the work. The constructor opens a named-pipe ServiceHost, starts a thread that watches
 * the parent process, creates MainForm and runs the message loop. Shutdown goes through Dispose,
 * which aborts the host, closes the form and kills the current process. Dispose is reached when
 * the window closes or when the watcher sees the parent exit.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Solnolia.StxVM
{
	public class Program
	{
		const string SERVICE_URI = "net.pipe://localhost";
		const string DEFAULT_PIPE_NAME = "PipeJetStxVM";

		static void Main(string[] args)
		{
			// Logging comes first, so argument parse errors already reach the log file.
			InitLogging();

			new WindowsApplication(ParseArgs(args));
		}

		static CommandLineArguments ParseArgs(string[] args)
		{
			CommandLineArguments cmdLineArgs;

			try
			{
				cmdLineArgs = CommandLineArguments.Parse(args);

				Trace.WriteLine("CmdLineArgs: " + cmdLineArgs);
			}
			catch (Exception ex)
			{
				Trace.TraceError(ex.ToString());

				// Only PipeName is set here. Every other option then takes its GetFirstOrDefault
				// default, for example ParentProcess becomes -1.
				cmdLineArgs = new CommandLineArguments();
				cmdLineArgs.Add(CmdLineArgs.PipeName, DEFAULT_PIPE_NAME);

				Trace.WriteLine("Using default CmdLineArgs: " + cmdLineArgs);
			}

			return cmdLineArgs;
		}

		static void InitLogging()
		{
			//
			// Check if the app wants logging to file
			//
			if (!bool.TryParse(ConfigurationManager.AppSettings["FileLogging"], out var fFileLogging))
				return;

			if (!fFileLogging)
				return;

			//
			// Initialize file logging
			//

			var strLogFilePath = Path.Combine(Path.GetTempPath(), "JetStxVM.log");

			// The old log is deleted, so each run starts a fresh file.
			if (File.Exists(strLogFilePath))
				File.Delete(strLogFilePath);

			// AutoFlush writes each entry at once, so nothing is lost when Dispose kills the
			// process.
			Trace.AutoFlush = true;
			Trace.Listeners.Add(new TextWriterTraceListener(strLogFilePath));

			var sb = new StringBuilder();
			sb.AppendLine(new string('-', 60));
			sb.AppendLine($"JetSym v6.1.0.9304 - JetStxVM - Log File - {DateTime.Now}");
			sb.AppendLine(new string('-', 60));
			Trace.WriteLine(sb.ToString());


			Trace.WriteLine($"Initial trace level set to '{Settings.TraceSwitchStxVM.Level}'");
		}

		internal abstract class ServiceApplication : IDisposable
		{
			#region fields

			readonly Process _parentProcess;

			#endregion

			#region ctor

			protected ServiceApplication(CommandLineArguments cmdLineArgs)
			{
				PipeName = cmdLineArgs.GetFirstOrDefault(CmdLineArgs.PipeName, DEFAULT_PIPE_NAME);
				ParentProcessId = cmdLineArgs.GetFirstOrDefault(CmdLineArgs.ParentProcess, -1);
				ShowWindow = cmdLineArgs.GetFirstOrDefault(CmdLineArgs.ShowWindow, false);
				IsJetSTXEXTVM = cmdLineArgs.GetFirstOrDefault(CmdLineArgs.JetSTXEXTVM, false);

				if (ParentProcessId != -1)
				{
					// GetProcessById throws if no process has this id, and that exception leaves
					// the constructor.
					_parentProcess = Process.GetProcessById(ParentProcessId);
					ParentProcessName = _parentProcess.ProcessName;
				}
				else
				{
					_parentProcess = null;
					ParentProcessName = "<no parent process>";
				}
			}

			#endregion

			#region IDisposable members

			/// <summary>
			/// StopService runs first, then the current process is killed. When no exception
			/// occurs, callers do not continue past this call.
			/// </summary>
			public virtual void Dispose()
			{
				Trace.WriteLine("Dispose ServiceApplication");

				try
				{
					StopService();

					Trace.WriteLine("Terminating JetStxVM.");

					Process.GetCurrentProcess().CloseMainWindow();
					Process.GetCurrentProcess().Kill();
				}
				catch (Exception ex)
				{
					Trace.TraceError("*** ERROR (Dispose): " + ex);
				}
			}

			#endregion

			#region properties

			protected string PipeName { get; private set; }

			protected string ParentProcessName { get; private set; }

			protected int ParentProcessId { get; private set; }

			protected bool ParentProcessIsAlive
			{
				get
				{
					// Reports alive when there is no parent or when the check throws. With no
					// parent, the watcher therefore never ends the process.
					var result = true;

					try
					{
						if (_parentProcess != null)
						{
							// initially PollingProcess.HasExited is not initialized, so call Refresh to set all properties like HasExited
							_parentProcess.Refresh();

							result = !_parentProcess.HasExited;
						}
					}
					catch (Exception ex)
					{
						Trace.TraceError("Checking parent process failed. " + ex);
					}

					return result;
				}
			}

			protected bool ShowWindow { get; private set; }

			protected bool IsJetSTXEXTVM { get; private set; }

			internal ServiceHost ServiceHost { get; private set; }

			#endregion

			#region methods

			protected void StartService()
			{
				Trace.WriteLine($"Service JetStxVM: starting using pipe {PipeName}");

				ServiceHost = new ServiceHost(IsJetSTXEXTVM ? typeof(JetStxExtVM) : typeof(JetStxVM), new Uri(SERVICE_URI));
				try
				{
					ServiceHost.Faulted += OnHostFaulted;

					Trace.WriteLine("Service JetStxVM: adding Service Endpoint");
					ServiceHost.AddServiceEndpoint(typeof(IJetStxVM), new NetNamedPipeBinding(), PipeName);

					ServiceHost.Open();
					Trace.WriteLine("Service JetStxVM: up and running");

					// The watcher is started on the success path and on both failure paths, so the
					// process exits with its parent even when hosting failed.
					InitParentWatcher();
				}
				catch (EndpointNotFoundException ex)
				{
					Trace.TraceError("Service JetStxVM: endpoint not found - " + ex.Message);
					StopService();
					InitParentWatcher();
				}
				catch (Exception ex)
				{
					Trace.TraceError("Service JetStxVM: startup failed - " + ex.Message);
					StopService();
					InitParentWatcher();
				}
			}

			protected void StopService()
			{
				if (ServiceHost == null) return;

				Trace.WriteLine("Stopping service.");
				try
				{
					// Abort is used rather than a graceful close. ServiceHost is cleared even if
					// Abort throws, so a second call returns early.
					ServiceHost.Abort();
				}
				catch (Exception ex)
				{
					Trace.TraceError(ex.ToString());
				}
				finally
				{
					ServiceHost = null;
				}
			}

			static void OnHostFaulted(object sender, EventArgs e)
			{
				Trace.TraceError("Host Faulted!!!");
			}

			/// <summary>
			/// Runs on a non-background thread that checks the parent every 2 seconds. When the
			/// parent is gone, the finally block calls the virtual Dispose. In WindowsApplication
			/// that closes the form and kills the process, so an exited parent is noticed within
			/// about 2 seconds.
			/// </summary>
			void InitParentWatcher()
			{
				var pollingThreadStart = new ThreadStart(() =>
				{
					var exit = false;

					try
					{
						//
						// As long as the parent process is alive, do nothing
						//
						while (!exit)
						{
							Thread.Sleep(2000); // check each 2 seconds
							Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, $"Parent process still alive? {ParentProcessIsAlive}");

							if (!ParentProcessIsAlive)
							{
								exit = true;
								Trace.WriteLine($"Parent Process '{ParentProcessName}' (ID: '{ParentProcessId}') has exited.");
							}
						}
					}
					catch (Exception ex)
					{
						Trace.TraceError("*** FATAL ERROR (Parent Watcher). " + ex);
					}
					finally
					{
						Dispose();
					}
				});

				try
				{
					Trace.WriteLine("Starting watcher for parent process " + ParentProcessId);
					new Thread(pollingThreadStart) { Name = $"JetSym Watcher (Watching PID {ParentProcessId})", Priority = ThreadPriority.BelowNormal }.Start();
				}
				catch (Exception ex)
				{
					Trace.TraceError("Initializing parent process watcher failed. " + ex);
				}
			}

			#endregion
		}

		class WindowsApplication : ServiceApplication
		{
			readonly MainForm _mainForm;

			public WindowsApplication(CommandLineArguments cmdLineArgs) : base(cmdLineArgs)
			{
				//
				// Do automatic start of service
				//

				StartService();

				//
				// Create UI
				//
				_mainForm = new MainForm(ServiceHost);
				Trace.WriteLine($"--- {(IsJetSTXEXTVM ? "STXEXT-VM" : "STX - VM")} process up and running ({(ShowWindow ? "UI" : "No UI")}) ---");
				//
				// Run app
				//
				if (ShowWindow)
				{
					// Returns when the window closes; Dispose then ends the process.
					Application.Run(_mainForm);
					Trace.WriteLine("Application window was closed");
					Dispose();
				}
				else
				{
					_mainForm.ShowInTaskbar = false;
					_mainForm.WindowState = FormWindowState.Minimized; //. form itself is never visibel if show window is false
					_mainForm.FormBorderStyle = FormBorderStyle.FixedToolWindow; //doesn't make sense to let the empty window have a border
					// A message loop with no form. This path ends only when the parent watcher
					// calls Dispose.
					Application.Run();
				}
			}

			public sealed override void Dispose()
			{
				// The lock serializes the window-close path and the watcher thread. The IsDisposed
				// check means the form is closed only once, and base.Dispose then kills the
				// process.
				lock (this)
				{
					try
					{
						if (!_mainForm.IsDisposed)
						{
							Trace.WriteLine("Dispose WindowsApplication");
							_mainForm.Close();
							_mainForm.Dispose();
						}
					}
					catch (Exception ex)
					{
						Trace.TraceError("*** ERROR (Dispose failed): " + ex);
					}

					base.Dispose();
				}
			}
		}

		/// <summary>
		/// Key names used to look up values in CommandLineArguments.
		/// </summary>
		public class CmdLineArgs
		{
			public const string PipeName = "PipeName";
			public const string ParentProcess = "ParentProcess";
			public const string ShowWindow = "ShowWindow";
			public const string JetSTXEXTVM = "JetSTXEXTVM";
		}
	}
}
