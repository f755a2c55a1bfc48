/*
 * Hosts the JetStxVM WCF service on a named pipe, in a process meant to live only as long as the
 * process that launched it. Main turns on optional file logging, parses the command line (falling
 * back to the default pipe name) and constructs WindowsApplication. That constructor does not
 * return until the message loop ends. ServiceApplication holds the shared lifecycle: it opens the
 * service host, starts a thread that checks the parent process every two seconds, and when the
 * parent exits or the window closes, it stops the host and kills the current process.
 */
#region Using Directives

using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Solnolia.Common;


#endregion Using Directives

namespace Solnolia.StxVM
{
    #region Program Class

    /// <summary>
    ///     Program
    /// </summary>
    public class Program
    {

        #region Member Data

        private const string SERVICE_URI = @"net.pipe://localhost";

        private const string DEFAULT_PIPE_NAME = "PipeJetStxVM";

        #endregion Member Data

        #region EntryPoint

        /// <summary>
        ///     The entry point for the service
        /// </summary>
        /// <param name="args">The command line parameters</param>
        private static void Main(string[] args)
        {
            InitLogging();

            CommandLineArguments cmdLineArgs = ParseArgs(args);
            // The constructor runs Application.Run, so Main stays here until the message loop ends
            // or the process is killed.
            new WindowsApplication(cmdLineArgs);
        }

        private static CommandLineArguments ParseArgs(string[] args)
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
                // When parsing fails, only PipeName is set, so ParentProcess and ShowWindow take
                // the defaults set in ServiceApplication: -1 (no parent) and false.
                cmdLineArgs = new CommandLineArguments();
                cmdLineArgs.Add(CmdLineArgs.PipeName, DEFAULT_PIPE_NAME);
                Trace.WriteLine("Using default CmdLineArgs: " + cmdLineArgs);
            }
            return cmdLineArgs;
        }

        private static void InitLogging()
        {
            bool fileLogging;
            // A missing key gives null, TryParse fails and no file logging happens. The value must
            // be "true" or "false", in any letter case.
            var strFileLogging = ConfigurationManager.AppSettings["FileLogging"];

            if (bool.TryParse(strFileLogging, out fileLogging) == false)
            {
                return;
            }

            if (fileLogging == false)
            {
                return;
            }

            string logFile = Path.Combine(Path.GetTempPath(), "JetStxVM.log");
            // Deleting the file means every start begins a fresh log.
            if (File.Exists(logFile))
            {
                File.Delete(logFile);
            }

            // AutoFlush makes each entry reach disk right away, which matters because shutdown
            // ends by killing the process.
            Trace.AutoFlush = true;
            Trace.Listeners.Add(new TextWriterTraceListener(logFile));

            var sb = new StringBuilder();
            sb.AppendLine(new string('-', 60));
            sb.AppendLine(string.Format("JetSym v{0} - JetStxVM - Log File - {1}", "5.3.1.4146", DateTime.Now));
            sb.AppendLine(new string('-', 60));
            Trace.WriteLine(sb.ToString());
            // The switch level comes from the application configuration file.
            Trace.WriteLine(string.Format("Initial trace level set to '{0}'", Settings.TraceSwitchStxVM.Level));
        }

        #endregion EntryPoint

        #region CmdLineArgs

        /// <summary>
        /// These are the key names looked up in CommandLineArguments.
        /// </summary>
        public class CmdLineArgs
        {
            public const string PipeName = "PipeName";
            public const string ParentProcess = "ParentProcess";
            public const string ShowWindow = "ShowWindow";
        }

        #endregion CmdLineArgs

        #region ServiceApplication

        internal abstract class ServiceApplication : IDisposable
        {
            private readonly System.Diagnostics.Process _parentProcess;

            protected ServiceApplication(CommandLineArguments cmdLineArgs)
            {
                // The defaults are the standard pipe name, -1 meaning no parent to watch, and no
                // window.
                PipeName = cmdLineArgs.GetFirstOrDefault(CmdLineArgs.PipeName, DEFAULT_PIPE_NAME);
                ParentProcessId = cmdLineArgs.GetFirstOrDefault(CmdLineArgs.ParentProcess, -1);
                ShowWindow = cmdLineArgs.GetFirstOrDefault(CmdLineArgs.ShowWindow, false);

                if (ParentProcessId != -1)
                {
                    // GetProcessById throws ArgumentException when no process with that id is
                    // running, so that case makes construction throw.
                    _parentProcess = System.Diagnostics.Process.GetProcessById(ParentProcessId);
                    ParentProcessName = _parentProcess.ProcessName;
                }
                else
                {
                    _parentProcess = null;
                    ParentProcessName = "<no parent process>";
                }
            }

            /// <summary>
            /// Dispose stops the host, then closes the main window and kills the current process.
            /// Kill ends everything, so no code after a completed Dispose runs. Errors are only
            /// traced.
            /// </summary>
            public virtual void Dispose()
            {
                Trace.WriteLine("Dispose ServiceApplication");
                try
                {
                    StopService();

                    Trace.WriteLine("Terminating JetStxVM.");
                    var currentProcess = System.Diagnostics.Process.GetCurrentProcess();
                    currentProcess.CloseMainWindow();
                    currentProcess.Kill();
                }
                catch (Exception ex)
                {
                    Trace.TraceError("*** ERROR (Dispose): " + ex);
                }
            }

            protected string PipeName { get; private set; }

            protected string ParentProcessName { get; private set; }

            protected int ParentProcessId { get; private set; }

            /// <summary>
            /// This returns true when there is no parent or when the check throws, so only a
            /// confirmed exit leads to shutdown.
            /// </summary>
            protected bool ParentProcessIsAlive
            {
                get
                {
                    bool bAvailable = true;
                    try
                    {
                        if (_parentProcess != null)
                        {
                            // Refresh drops cached process information before HasExited is read.
                            _parentProcess.Refresh();
                            bAvailable = _parentProcess.HasExited == false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceError("Checking parent process failed. " + ex);
                    }
                    return bAvailable;
                }
            }

            protected bool ShowWindow { get; private set; }

            internal ServiceHost ServiceHost { get; private set; }

            #region Helper

            protected void StartService()
            {
                Trace.WriteLine(string.Format("Service JetStxVM: starting using pipe {0}", PipeName));
                const string baseAddress = SERVICE_URI;
                // The service type is JetStxVM, reached at the base address plus PipeName.
                ServiceHost = new ServiceHost(typeof(JetStxVM), new[] { new Uri(baseAddress) });
                try
                {
                    ServiceHost.Faulted += OnHostFaulted;
                    Trace.WriteLine("Service JetStxVM: adding Service Endpoint");
                    // The endpoint uses a NetNamedPipeBinding with default settings.
                    ServiceHost.AddServiceEndpoint(typeof(IJetStxVM), new NetNamedPipeBinding(), PipeName);
                    ServiceHost.Open();
                    Trace.WriteLine("Service JetStxVM: up and running");
                    // The watcher is started on success and in both failure paths, so the process
                    // still exits with its parent even when no service could be opened.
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

            /// <summary>
            /// Abort closes the host at once without waiting for calls in progress. Because the
            /// property is cleared in finally, later calls do nothing.
            /// </summary>
            protected void StopService()
            {
                if (ServiceHost == null)
                {
                    return;
                }

                Trace.WriteLine("Stopping service.");
                try
                {
                    try
                    {
                        ServiceHost.Abort();
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceError(ex.ToString());
                    }
                }
                finally
                {
                    ServiceHost = null;
                }
            }

            /// <summary>
            /// A faulted host is only logged; it is not reopened.
            /// </summary>
            private static void OnHostFaulted(object sender, EventArgs e)
            {
                Trace.TraceError("Host Faulted!!!");
            }

            private void InitParentWatcher()
            {
                ThreadStart threadStart = () =>
                {
                    // The loop ends only once the parent is seen to have exited. The finally block
                    // then calls the virtual Dispose, so WindowsApplication's override closes the
                    // form and the process is killed, also after an exception.
                    bool fatalShutdown = false;
                    try
                    {
                        while (fatalShutdown == false)
                        {
                            Thread.Sleep(2000);
                            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Parent process still alive? " + ParentProcessIsAlive);

                            if (ParentProcessIsAlive == false)
                            {
                                fatalShutdown = true;
                                string msg = string.Format("Parent Process '{0}' (ID: '{1}') has exited.", ParentProcessName, ParentProcessId);
                                Trace.WriteLine(msg);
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
                };

                try
                {
                    Trace.WriteLine("Starting watcher for parent process " + ParentProcessId);
                    // The thread name carries the watched PID, and it runs at below-normal
                    // priority because it mostly sleeps.
                    var parentWatchThread = new Thread(threadStart)
                                                {
                                                    Name = string.Format("JetSym Watcher (Watching PID {0})", ParentProcessId),
                                                    Priority = ThreadPriority.BelowNormal
                                                };
                    parentWatchThread.Start();
                }
                catch (Exception ex)
                {
                    var strMessage = "Initializing parent process watcher failed. " + ex;
                    Trace.TraceError(strMessage);
                }
            }

            #endregion Helper
        }

        #endregion ServiceApplication

        #region WindowsApplication

        private class WindowsApplication : ServiceApplication
        {
            private readonly MainForm _mainForm;

            public WindowsApplication(CommandLineArguments cmdLineArgs)
                : base(cmdLineArgs)
            {
                // The service starts before the form is created because MainForm receives the
                // host, which is null if startup failed.
                StartService();
                _mainForm = new MainForm(ServiceHost);

                Trace.WriteLine(string.Format("--- STX-VM process up and running ({0}) ---", ShowWindow ? "UI" : "No UI"));
                if (ShowWindow)
                {
                    // This blocks until the window is closed, then Dispose kills the process.
                    Application.Run(_mainForm);
                    Trace.WriteLine("Application window was closed");
                    Dispose();
                }
                else
                {
                    // The form is configured as hidden, and Application.Run() without a form never
                    // shows it. The message loop runs until the watcher's Dispose kills the
                    // process.
                    _mainForm.ShowInTaskbar = false;
                    _mainForm.WindowState = FormWindowState.Minimized;
                    _mainForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                    Application.Run();
                }
            }

            public sealed override void Dispose()
            {
                // The lock serializes a Dispose from the UI thread with one from the watcher
                // thread, and the IsDisposed check closes the form only once.
                lock (this)
                {
                    try
                    {
                        if (_mainForm.IsDisposed == false)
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
                    // This runs even if closing the form failed, and it ends by killing the
                    // process.
                    base.Dispose();
                }
            }
        }

        #endregion WindowsApplication
    }

    #endregion Program Class
}
