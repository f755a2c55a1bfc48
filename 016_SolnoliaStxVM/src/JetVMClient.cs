/*
 * Loads a native library, preferring a copy in the user profile, and reports where it came from.
 * It also lets the program control a VM either inside this process or in a child process reached
 * over a duplex WCF named pipe. JetVMClient.Create enters the MutexStxVM lock and picks the
 * in-process or out-of-process subclass from Settings.StartOutOfProcess. Each subclass hands its
 * IJetStxVM to the base class through StxVM. VM callbacks pass through a nested handler into the
 * Raise methods and out as the public events. The public wrappers swallow exceptions and return
 * defaults, and Dispose tears down the subclass, raises a final alive-state event and leaves the
 * mutex.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Forms;

using Solnolia.Common;

using Trace = System.Diagnostics.Trace;

namespace Solnolia.StxVM {
    /// <summary>
    /// Loads a native library preferably from the user profile directory, falling back to the
    /// Windows DLL search path, and reports where it was actually loaded from.
    /// </summary>
    internal static class JetVmNativeLoader
    {
        /// <summary>
        /// Flag for LoadLibraryEx: when the file name is a full path, the DLL's dependencies are
        /// searched starting in that DLL's own directory instead of the application directory.
        /// </summary>
        private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;
        /// <summary>
        /// Guards _preload so that concurrent first calls load the DLL only once.
        /// </summary>
        private static readonly object Sync = new object();
        /// <summary>
        /// Result of the first EnsurePreloaded call. It stays null until then and is never reset,
        /// so a failed load is also kept for the rest of the process.
        /// </summary>
        private static PreloadInfo _preload;

        /// <summary>
        /// Record of one preload attempt. GetRequiredFunction reads it for the handle and error
        /// text, and BuildReport reads it for its warnings.
        /// </summary>
        internal sealed class PreloadInfo
        {
            public string DllName { get; set; }
            public string ProfileDir { get; set; }
            public string ProfilePath { get; set; }
            public bool ProfileFileExists { get; set; }
            /// <summary>
            /// Module handle; IntPtr.Zero means neither load succeeded. The module is never freed
            /// here.
            /// </summary>
            public IntPtr Handle { get; set; }
            public bool LoadedFromProfile { get; set; }
            /// <summary>
            /// Win32 error of the last failed LoadLibraryEx. If the profile load fails and the
            /// fallback succeeds, this keeps the profile error, which BuildReport prints.
            /// </summary>
            public int LastError { get; set; }
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibraryEx(string lpLibFileName, IntPtr hFile, uint dwFlags);

        /// <summary>
        /// GetProcAddress takes only an ANSI export name, hence CharSet.Ansi. With BestFitMapping
        /// off, non-ASCII characters are not mapped to look-alike characters.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true, BestFitMapping = false)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        /// <summary>
        /// Adds one directory to the process DLL search order; a later call replaces it.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// Preloads the native DLL from the user profile directory. Idempotent; never throws.
        /// </summary>
        public static PreloadInfo EnsurePreloaded(string dllName)
        {
            lock (Sync)
            {
                // The cached result is returned even if dllName differs from the name passed on
                // the first call.
                if (_preload != null)
                {
                    return _preload;
                }

                PreloadInfo info = new PreloadInfo { DllName = dllName };
                try
                {
                    // The user's home folder; combined with dllName it gives the full path tried
                    // first.
                    info.ProfileDir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                    info.ProfilePath = Path.Combine(info.ProfileDir, dllName);

                    // Companion DLLs that the native library loads may live in the profile
                    // directory as well - make that directory visible to standard DLL search.
                    SetDllDirectory(info.ProfileDir);

                    // The full-path load is tried only when the file exists, so a missing profile
                    // copy leaves LastError at 0 for the fallback to set. The SetDllDirectory
                    // return value is ignored.
                    if (File.Exists(info.ProfilePath))
                    {
                        info.ProfileFileExists = true;
                        // A full path plus the altered search flag make the DLL's own dependencies
                        // resolve from the profile folder first.
                        info.Handle = LoadLibraryEx(info.ProfilePath, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
                        if (info.Handle != IntPtr.Zero)
                        {
                            info.LoadedFromProfile = true;
                        }
                        else
                        {
                            info.LastError = Marshal.GetLastWin32Error();
                        }
                    }

                    // Reached when the profile file is missing or failed to load. The bare name
                    // goes through the standard search order, which now includes the profile
                    // directory set above.
                    if (info.Handle == IntPtr.Zero)
                    {
                        info.Handle = LoadLibraryEx(dllName, IntPtr.Zero, 0);
                        if (info.Handle == IntPtr.Zero)
                        {
                            info.LastError = Marshal.GetLastWin32Error();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only traced. The partly filled info is still cached and
                    // returned, so this method does not throw.
                    Trace.TraceError("Loading " + dllName + " failed: " + ex);
                }

                _preload = info;
                return info;
            }
        }

        /// <summary>
        /// Creates a native function delegate for the given DLL, loading the DLL first if
        /// necessary. Throws an exception with a precise, traceable statement when the DLL or
        /// the entry point cannot be found.
        /// </summary>
        public static T GetRequiredFunction<T>(string dllName, string entryPoint) where T : class
        {
            // Every call goes through the cache, so after the first call no further loading
            // happens and every entry point comes from the same handle.
            PreloadInfo preload = EnsurePreloaded(dllName);

            if (preload.Handle == IntPtr.Zero)
            {
                // A zero handle covers both failed loads and an exception inside EnsurePreloaded.
                // LastError then holds the last load error, or 0.
                throw new DllNotFoundException("Unable to load DLL '" + dllName + "': not found in the user profile ("
                    + preload.ProfileDir + ") and not on the Windows DLL search path (Win32 error "
                    + preload.LastError + ").");
            }

            // The address is looked up afresh on each call; no delegate is cached here.
            IntPtr procAddress = GetProcAddress(preload.Handle, entryPoint);
            if (procAddress == IntPtr.Zero)
            {
                // The message names the profile path only when that copy is the one that was
                // loaded.
                throw new EntryPointNotFoundException("Unable to find an entry point named '" + entryPoint
                    + "' in '" + (preload.LoadedFromProfile ? preload.ProfilePath : dllName) + "'.");
            }

            // T is constrained only to class, so the Delegate result is cast through object. T
            // must be a delegate type matching the native signature, or
            // GetDelegateForFunctionPointer throws.
            return (T)(object)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(T));
        }

        /// <summary>
        /// Diagnostic report describing what is actually loaded under the given module name,
        /// where it came from and whether that matches the preload. Never throws.
        /// </summary>
        public static string[] BuildReport(string dllName)
        {
            // Lines are added in this order: the actual location, duplicate copies, profile
            // warnings, then a copy next to the executable.
            List<string> lines = new List<string>();

            try
            {
                // The report calls EnsurePreloaded itself, so it triggers the load if nothing has
                // loaded the DLL yet.
                PreloadInfo preload = EnsurePreloaded(dllName);
                List<ProcessModule> modules = FindLoadedModules(dllName);

                if (modules.Count == 0)
                {
                    lines.Add(dllName + " is not loaded.");
                }
                else
                {
                    // Only the first matching module is described here; all of them are listed in
                    // the warning below.
                    lines.Add(dllName + " loaded from: " + modules[0].FileName);
                    lines.Add("  " + DescribeFile(modules[0].FileName));
                }

                // For example, one copy loaded from the profile and one from the executable folder
                // give two modules, and this warning lists both.
                if (modules.Count > 1)
                {
                    lines.Add("*** WARNING: " + modules.Count + " copies of " + dllName
                        + " are loaded in this process - the VM may be running any of them:");
                    foreach (ProcessModule module in modules)
                    {
                        lines.Add("***          " + module.FileName + " (" + DescribeFile(module.FileName) + ")");
                    }
                }

                // A missing profile file is reported even when the fallback load also failed and
                // nothing is loaded.
                if (!preload.ProfileFileExists)
                {
                    lines.Add("*** WARNING: " + dllName + " was not found in the user profile ("
                        + preload.ProfileDir + "); it was loaded via the Windows DLL search path.");
                }
                else if (!preload.LoadedFromProfile)
                {
                    // The profile file existed but its full-path load failed, so any loaded copy
                    // came through the search path.
                    lines.Add("*** WARNING: " + preload.ProfilePath + " could not be loaded (Win32 error "
                        + preload.LastError + ").");
                }

                // Null when no file named dllName sits next to the main executable, or when that
                // folder cannot be determined.
                string shadowCopy = ShadowCopyPath(dllName);
                // No note is written when the copy next to the executable is the same file as the
                // profile copy.
                if (shadowCopy != null && !IsSamePath(shadowCopy, preload.ProfilePath))
                {
                    lines.Add("*** Note: another copy exists next to the executable: " + shadowCopy
                        + " (" + DescribeFile(shadowCopy) + ")");
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept, so the failure stays one line of the report.
                lines.Add("Determining the origin of " + dllName + " failed: " + ex.Message);
            }

            return lines.ToArray();
        }

        /// <summary>
        /// All modules of the current process whose module name matches.
        /// </summary>
        private static List<ProcessModule> FindLoadedModules(string dllName)
        {
            // ModuleName is the file name without its folder, so copies from different folders all
            // match. If enumeration throws, the empty list makes BuildReport say the DLL is not
            // loaded.
            try
            {
                return Process.GetCurrentProcess().Modules.Cast<ProcessModule>()
                    .Where(m => string.Equals(m.ModuleName, dllName, StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }
            catch (Exception)
            {
                return new List<ProcessModule>();
            }
        }

        /// <summary>
        /// Path to a copy of the DLL next to the executable, if any.
        /// </summary>
        private static string ShadowCopyPath(string dllName)
        {
            try
            {
                // MainModule is the running executable, and its folder is where the extra copy is
                // looked for.
                string appDir = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                if (string.IsNullOrEmpty(appDir))
                {
                    return null;
                }

                string candidate = Path.Combine(appDir, dllName);
                return File.Exists(candidate) ? candidate : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string DescribeFile(string path)
        {
            try
            {
                FileInfo file = new FileInfo(path);
                // A listed module path can refer to a file that has been deleted since it was
                // loaded.
                if (!file.Exists)
                {
                    return "file no longer exists";
                }

                string version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                return "version " + (string.IsNullOrEmpty(version) ? "<none>" : version)
                    + ", " + file.Length.ToString("N0") + " bytes, "
                    + file.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                return "file details unavailable: " + ex.Message;
            }
        }

        /// <summary>
        /// Null or empty on either side counts as different. Otherwise both paths are normalised
        /// with GetFullPath and compared case-insensitively, and the raw strings are compared if
        /// normalising throws.
        /// </summary>
        private static bool IsSamePath(string a, string b)
        {
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
            {
                return false;
            }

            try
            {
                return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
            }
        }
    }

    /// <summary>
    /// Base class that owns the VM object, the events and the mutex release. Subclasses supply only
    /// the VM through StxVM, a communication check and their own teardown.
    /// </summary>
    public abstract class JetVMClient : IDisposable
    {
        /// <summary>
        /// Looked up first next to the running program, then in ApplicationInfo.ApplicationDir.
        /// </summary>
        private const string StxVMProcessName = "StxVMProcess32.exe";
        /// <summary>
        /// Holds the VM object directly in this process. Calls are ordinary method calls, so
        /// communication always counts as OK.
        /// </summary>
        private class JetVMClientInProcess : JetVMClient
        {
            private readonly IJetStxVMCallback _callbackHandler;

            /// <summary>
            /// ext selects JetStxExtVM, otherwise JetStxVM. The port goes only to the base class,
            /// which uses it to derive timeouts.
            /// </summary>
            public JetVMClientInProcess(int port, bool ext)
                : base(port)
            {
                // The handler is created first because each VM constructor receives it.
                _callbackHandler = new CallbackHandler(this);
                if (ext)
                {
                    StxVM = new JetStxExtVM(_callbackHandler);
                }
                else
                {
                    StxVM = new JetStxVM(_callbackHandler);
                }
            }

            protected override bool IsCommunicationOK
            {
                get { return true; }
            }

            /// <summary>
            /// Nothing is released here. StxVM stays set after Dispose, so IsAlive keeps returning
            /// true for this client.
            /// </summary>
            protected override void DoDispose()
            {
            }

            /// <summary>
            /// Nested so that it can call the protected Raise methods on the owning client. Each
            /// callback maps onto one event.
            /// </summary>
            private class CallbackHandler : IJetStxVMCallback
            {
                private readonly JetVMClient _client;

                public CallbackHandler(JetVMClient client)
                {
                    _client = client;
                }

                public void OnNotification(NotifyEventArgs e)
                {
                    _client.RaiseNotifyChanged(e);
                }

                public void OnLoggerMessage(LoggerEventArgs e)
                {
                    _client.RaiseLoggerChanged(e);
                }

                public void LedStatusChanged(LedStatusEventArgs e)
                {
                    _client.RaiseLedStatusChanged(e);
                }

                public void IOStateChanged(IOStateEventArgs e)
                {
                    _client.RaiseIOStateChanged(e);
                }
            }
        }

        /// <summary>
        /// Starts StxVMProcess32.exe as a child and talks to it over a duplex WCF named-pipe
        /// channel. Callbacks from the child arrive over the same channel.
        /// </summary>
        private class JetVMClientOutOfProcess : JetVMClient
        {
            /// <summary>
            /// Caps both the channel-open attempts, about 100 ms apart, and the 200 ms polls while
            /// waiting for a killed child to exit.
            /// </summary>
            private const int MaxOpenRetries = 50;
            private readonly IJetStxVMCallback _callbackHandler;
            /// <summary>
            /// Kept as a field because OnChannelFaulted builds replacement channels from it.
            /// </summary>
            private DuplexChannelFactory<IJetStxVM> _pipeFactory;
            private Process _vmProcess;
            private readonly bool _isJetSTXEXTVM;
            private readonly string _pipeName;

            public JetVMClientOutOfProcess(int port, bool isJetSTXEXTVM)
                : base(port)
            {
                _isJetSTXEXTVM = isJetSTXEXTVM;
                _callbackHandler = new JetStxVMCallback(this);
                // One pipe per parent process, port and VM kind. For example, process 1234, port
                // 5000 and ext true give PipeJetStxVM_P1234_Port5000_EXT.
                _pipeName = string.Format("PipeJetStxVM_P{0}_Port{1}_{2}", Process.GetCurrentProcess().Id, port, isJetSTXEXTVM ? "EXT" : "STD");
                // The child is started before the channel, and CreateChannel retries until the
                // child has opened its end of the pipe.
                _vmProcess = StartProcess();
                StxVM = CreateChannel();
                ((ICommunicationObject)StxVM).Faulted += OnChannelFaulted;
            }

            /// <summary>
            /// Opening the factory only prepares the client side; it does not connect to the child.
            /// </summary>
            private DuplexChannelFactory<IJetStxVM> CreatePipeFactory()
            {
                DuplexChannelFactory<IJetStxVM> context = new DuplexChannelFactory<IJetStxVM>(_callbackHandler,
                    new NetNamedPipeBinding(), new EndpointAddress("net.pipe://localhost/" + _pipeName));
                context.Open();
                return context;
            }

            /// <summary>
            /// Creates a channel and retries Open until the child is listening: up to 50 attempts
            /// with about 100 ms between them, so roughly five seconds at least before giving up.
            /// </summary>
            private IJetStxVM CreateChannel()
            {
                _pipeFactory = CreatePipeFactory();
                IJetStxVM channel = _pipeFactory.CreateChannel();

                IContextChannel context = channel as IContextChannel;
                // A proxy that is not an IContextChannel is returned unopened and without the
                // longer timeout.
                if (context != null)
                {
                    // Allows each VM call up to ten minutes before WCF reports a timeout.
                    context.OperationTimeout = new TimeSpan(0, 10, 0);
                    if (context.State != CommunicationState.Opened)
                    {
                        bool success = false;
                        int counter = 0;
                        while (!success)
                        {
                            try
                            {
                                context.Open();
                            }
                            catch (Exception ex) when (ex is EndpointNotFoundException || ex is CommunicationException || ex is TimeoutException)
                            {
                                // Bounded back-off, so that a VM process that never comes up does not block the caller forever.
                                counter++;
                                // On the 50th failure the exception goes to the constructor and
                                // from there to Create, which leaves the mutex.
                                if (counter >= MaxOpenRetries)
                                {
                                    Trace.TraceError(string.Format("*** Giving up creating WCF channel for pipe '{0}' after {1} attempts: {2}", _pipeName, counter, ex));
                                    throw;
                                }

                                Thread.Sleep(100);
                                Trace.WriteLine("*** Re-Creating WCF channel... (attempt " + counter + ")");
                                // Abort() rather than Close(): the channel that failed to open may be faulted,
                                // and Close() on a faulted channel throws and would bypass this retry handling.
                                _pipeFactory.Abort();
                                // A new factory for each attempt, because the aborted one can no
                                // longer create channels.
                                _pipeFactory = CreatePipeFactory();
                                channel = _pipeFactory.CreateChannel();
                                context = channel as IContextChannel;
                                context.OperationTimeout = new TimeSpan(0, 10, 0);
                                continue;
                            }

                            // Reached only when Open did not throw.
                            success = true;
                        }
                    }
                }

                return channel;
            }

            /// <summary>
            /// True only while the current proxy is Opened. A faulted, closed or null proxy makes
            /// every public wrapper return its default.
            /// </summary>
            protected override bool IsCommunicationOK
            {
                get
                {
                    bool result = false;
                    try
                    {
                        // Reads the field directly; a null or non-WCF object counts as not
                        // connected.
                        ICommunicationObject item = _stxVm as ICommunicationObject;
                        result = item != null && item.State == CommunicationState.Opened;
                    }
                    catch (Exception)
                    {
                    }

                    return result;
                }
            }

            private Process StartProcess()
            {
                // Folder of the running executable, where the child executable is expected first.
                string currentDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                if (string.IsNullOrEmpty(currentDirectory))
                {
                    throw new ApplicationException("Failed to start process: executable path not available");
                }

                string strExe = Path.Combine(currentDirectory, StxVMProcessName);
                if (!File.Exists(strExe))
                {
                    strExe = Path.Combine(ApplicationInfo.ApplicationDir.FullName, StxVMProcessName);
                    Trace.TraceInformation("STX-VM: " + strExe);
                }

                // A missing file is only traced here. Process.Start below then throws, and the
                // exception propagates.
                if (!File.Exists(strExe))
                {
                    Trace.TraceError("ERROR: File not found: " + strExe);
                }

                // The arguments pass the pipe name, so the child listens on the endpoint
                // CreatePipeFactory targets. They also pass this process id, the window setting
                // and the VM kind.
                CommandLineArguments cla = new CommandLineArguments();
                cla.Add("PipeName", _pipeName);
                cla.Add("ParentProcess", Process.GetCurrentProcess().Id);
                cla.Add("ShowWindow", Settings.ShowWindow);
                cla.Add("JetSTXEXTVM", _isJetSTXEXTVM);

                // UseShellExecute must be false for the EnvironmentVariables change below to reach
                // the child.
                ProcessStartInfo info = new ProcessStartInfo(strExe, cla.ToString())
                {
                    UseShellExecute = false,
                    CreateNoWindow = false,
                    WorkingDirectory = ApplicationInfo.ApplicationDir.FullName
                };

                // Putting the application directory first in the child's Path means DLLs in that
                // folder are found before other Path entries.
                string path = info.EnvironmentVariables["Path"];
                path = ApplicationInfo.ApplicationDir.FullName + ";" + path;
                info.EnvironmentVariables["Path"] = path;

                Process process = new Process()
                {
                    StartInfo = info
                };

                try
                {
                    // A false return is turned into an exception, so the constructor fails the
                    // same way as for any other start error.
                    if (!process.Start())
                    {
                        throw new ApplicationException("Failed to start process");
                    }
                }
                catch (Exception ex)
                {
                    // Written to the console, then rethrown unchanged to the constructor and to
                    // Create.
                    Console.WriteLine(ex);
                    throw;
                }

                return process;
            }

            /// <summary>
            /// Handles a faulted channel. If the child has exited, the client is disposed;
            /// otherwise a new channel is built from the existing factory. Any exception is
            /// swallowed, which can leave StxVM faulted so that IsCommunicationOK stays false.
            /// </summary>
            private void OnChannelFaulted(object sender, EventArgs e)
            {
                try
                {
                    ICommunicationObject communicationObject = sender as ICommunicationObject;
                    if (communicationObject != null)
                    {
                        // Unhooked first, so that Abort or a later fault of this same proxy does
                        // not enter the handler again.
                        communicationObject.Faulted -= OnChannelFaulted;
                        communicationObject.Abort();

                        // Refresh discards cached process state, so HasExited is current.
                        _vmProcess.Refresh();
                        if (_vmProcess.HasExited)
                        {
                            // A child that has exited cannot be reconnected. Dispose releases the
                            // proxy, the factory and the process object and raises the final
                            // alive-state event with false.
                            Dispose();
                            return;
                        }

                        // The cast only checks that the sender is the VM proxy; the replacement
                        // uses the same pipe address.
                        IJetStxVM jetStxVm = sender as IJetStxVM;
                        if (jetStxVm != null)
                        {
                            // Opened, so that IsCommunicationOK reports true again; hooked after,
                            // as a failed open faults the channel again.
                            StxVM = _pipeFactory.CreateChannel();
                            ((ICommunicationObject)StxVM).Open();
                            ((ICommunicationObject)StxVM).Faulted += OnChannelFaulted;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Each teardown step nulls its field in finally, so a repeated call skips steps that
            /// already ran. The steps run in this order: proxy, factory, then child process.
            /// </summary>
            protected override void DoDispose()
            {
                lock (this)
                {
                    if (StxVM != null)
                    {
                        try
                        {
                            ((IClientChannel)StxVM).Close();
                            ((IDisposable)StxVM).Dispose();
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            StxVM = null;
                        }
                    }

                    if (_pipeFactory != null)
                    {
                        try
                        {
                            // Close can throw on a faulted factory, and Abort then releases it
                            // without a graceful shutdown.
                            _pipeFactory.Close();
                        }
                        catch (Exception)
                        {
                            _pipeFactory.Abort();
                        }
                        finally
                        {
                            _pipeFactory = null;
                        }
                    }

                    if (_vmProcess != null)
                    {
                        try
                        {
                            _vmProcess.Refresh();
                            if (!_vmProcess.HasExited)
                            {
                                // Kill returns before the process is gone. The loop polls every
                                // 200 ms for up to 50 rounds, about ten seconds.
                                _vmProcess.Kill();
                                for (int i = 0; i < MaxOpenRetries && !_vmProcess.HasExited; i++)
                                {
                                    Thread.Sleep(200);
                                    _vmProcess.Refresh();
                                }

                                _vmProcess.Refresh();
                                if (!_vmProcess.HasExited)
                                {
                                    // Only traced; the Process object is disposed either way.
                                    Trace.TraceError("STX-VM process did not terminate as expected");
                                }
                            }

                            _vmProcess.Dispose();
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceWarning(ex.ToString());
                        }
                        finally
                        {
                            _vmProcess = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Passed to the duplex factory as the callback instance. WCF calls these methods when
            /// the child reports, and each one forwards to the matching Raise method.
            /// </summary>
            private class JetStxVMCallback : IJetStxVMCallback
            {
                private readonly JetVMClient _client;

                public JetStxVMCallback(JetVMClient client)
                {
                    _client = client;
                }

                public void OnNotification(NotifyEventArgs e)
                {
                    _client.RaiseNotifyChanged(e);
                }

                public void OnLoggerMessage(LoggerEventArgs e)
                {
                    _client.RaiseLoggerChanged(e);
                }

                public void LedStatusChanged(LedStatusEventArgs e)
                {
                    _client.RaiseLedStatusChanged(e);
                }

                public void IOStateChanged(IOStateEventArgs e)
                {
                    _client.RaiseIOStateChanged(e);
                }
            }
        }

        /// <summary>
        /// Read only by InitSolnoliaVM, which turns a positive value into the two TCP timeouts.
        /// </summary>
        private readonly int _port;
        /// <summary>
        /// Set once by Dispose and never cleared. It makes Dispose run only once and stops the four
        /// data events from firing during and after teardown.
        /// </summary>
        private bool _isDisposing;
        /// <summary>
        /// The WCF proxy or the in-process VM. Only the out-of-process IsCommunicationOK reads it
        /// directly; other code uses StxVM.
        /// </summary>
        private IJetStxVM _stxVm;

        protected abstract bool IsCommunicationOK { get; }
        protected abstract void DoDispose();

        /// <summary>
        /// The mutex is entered before the client is built. If the constructor fails (for example,
        /// the child does not start or the pipe never opens), the catch leaves the mutex before
        /// rethrowing. On success the mutex stays held until Dispose. Settings.StartOutOfProcess is
        /// read on each call.
        /// </summary>
        public static JetVMClient Create(int port, bool isJetSTXEXTVM, bool mutex = true)
        {
            try
            {
                if (mutex)
                {
                    MutexStxVM.Create();
                    MutexStxVM.Instance.Enter();
                }

                JetVMClient result;
                if (Settings.StartOutOfProcess)
                {
                    result = new JetVMClientOutOfProcess(port, isJetSTXEXTVM);
                }
                else
                {
                    result = new JetVMClientInProcess(port, isJetSTXEXTVM);
                }

                return result;
            }
            catch (Exception)
            {
                if (mutex)
                {
                    try
                    {
                        MutexStxVM.Instance.Leave();
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceWarning(ex.ToString());
                        // ignored
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// When true, Dispose also disposes MutexStxVM.Instance after leaving it.
        /// </summary>
        public bool DisposeMutexThread { get; set; }

        protected JetVMClient(int port)
        {
            _port = port;
            _isDisposing = false;
        }

        protected IJetStxVM StxVM
        {
            get { return _stxVm; }
            set { _stxVm = value; }
        }

        /// <summary>
        /// Data events are cleared and _isDisposing is set before DoDispose, so callbacks that
        /// arrive during teardown are dropped. The alive-state event fires only afterwards, as the
        /// last notice. The mutex is left in finally, whenever an instance exists, even for clients
        /// created with mutex false.
        /// </summary>
        public void Dispose()
        {
            // Second and later calls return at once.
            if (_isDisposing)
            {
                return;
            }

            try
            {
                _isDisposing = true;
                NotifyEvent = null;
                LoggerEvent = null;
                IOEvent = null;
                LedStatusEvent = null;
                DoDispose();

                // Raised with false after teardown, then its handlers are dropped so no further
                // alive-state events reach them.
                RaiseAliveStateChanged(new AliveStateEventArgs(false));
                AliveStateEvent = null;
            }
            finally
            {
                try
                {
                    if (MutexStxVM.Instance != null)
                    {
                        MutexStxVM.Instance.Leave();
                    }

                    if (MutexStxVM.Instance != null && DisposeMutexThread)
                    {
                        MutexStxVM.Instance.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning(ex.ToString());
                    // Not our problem
                }
            }
        }

        public delegate void AliveStateEventHandler(object sender, AliveStateEventArgs e);

        public event AliveStateEventHandler AliveStateEvent;

        public delegate void NotifyEventHandler(object sender, NotifyEventArgs e);

        public event NotifyEventHandler NotifyEvent;

        public delegate void LoggerEventHandler(object sender, LoggerEventArgs e);

        public event LoggerEventHandler LoggerEvent;

        public delegate void IOEventHandler(object sender, IOStateEventArgs e);

        public event IOEventHandler IOEvent;

        public delegate void LedStatusEventHandler(object sender, LedStatusEventArgs e);

        public event LedStatusEventHandler LedStatusEvent;

        /// <summary>
        /// Unlike the other Raise methods, this one ignores _isDisposing, because Dispose raises it
        /// after setting that flag.
        /// </summary>
        protected void RaiseAliveStateChanged(AliveStateEventArgs e)
        {
            if (AliveStateEvent != null)
            {
                AliveStateEvent(this, e);
            }
        }

        /// <summary>
        /// Dropped once disposing has started; the three methods below use the same guard.
        /// </summary>
        protected void RaiseNotifyChanged(NotifyEventArgs e)
        {
            if (_isDisposing)
            {
                return;
            }

            if (NotifyEvent != null)
            {
                NotifyEvent(this, e);
            }
        }

        protected void RaiseLoggerChanged(LoggerEventArgs e)
        {
            if (_isDisposing)
            {
                return;
            }

            if (LoggerEvent != null)
            {
                LoggerEvent(this, e);
            }
        }

        protected void RaiseLedStatusChanged(LedStatusEventArgs e)
        {
            if (_isDisposing)
            {
                return;
            }

            if (LedStatusEvent != null)
            {
                LedStatusEvent(this, e);
            }
        }

        protected void RaiseIOStateChanged(IOStateEventArgs e)
        {
            if (_isDisposing)
            {
                return;
            }

            if (IOEvent != null)
            {
                IOEvent(this, e);
            }
        }

        /// <summary>
        /// Derives the receive and send TCP timeouts from _port: 0 or a negative value gives 50000
        /// and 52000, while 30000 gives 28000 and 30000. Returns false when communication is down
        /// or the call throws.
        /// </summary>
        public bool InitSolnoliaVM(string strAppDir, string id)
        {
            bool result = false;
            try
            {
                int tcpTimeoutRx = 50000;
                int tcpTimeoutTx = 52000;
                if (_port > 0)
                {
                    tcpTimeoutRx = _port - 2000;
                    tcpTimeoutTx = _port;
                }

                // && skips the VM call entirely when the channel is not open.
                result = IsCommunicationOK && StxVM.InitSolnoliaVM(strAppDir, tcpTimeoutRx, tcpTimeoutTx, id);
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// result starts at true but the assignment replaces it. So the method returns false when
        /// communication is down, and true when the VM call throws, because the assignment then
        /// never happens.
        /// </summary>
        public bool DeinitSolnoliaVM()
        {
            bool result = true;
            try
            {
                result = IsCommunicationOK && StxVM.DeinitSolnoliaVM();
            }
            catch (Exception)
            {
            }

            return result;
        }

        public bool StartInterpreter()
        {
            bool result = false;
            try
            {
                result = IsCommunicationOK && StxVM.StartInterpreter();
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Same pattern as DeinitSolnoliaVM: false when disconnected, true if the VM call throws.
        /// </summary>
        public bool TerminateInterpreter()
        {
            bool result = true;
            try
            {
                result = IsCommunicationOK && StxVM.TerminateInterpreter();
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Returns false both when the interpreter is stopped and when the VM cannot be reached.
        /// </summary>
        public bool InterpreterIsRunning()
        {
            bool result = false;
            try
            {
                if (IsCommunicationOK)
                {
                    result = StxVM.IsInterpreterRunning();
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// A disconnected VM or a failing call is ignored without any report to the caller.
        /// </summary>
        public void SetInput(int nr, bool state)
        {
            try
            {
                if (IsCommunicationOK)
                {
                    StxVM.SetInput(nr, state);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks only that a VM object is set, not the channel state. The out-of-process client
        /// clears it in DoDispose; the in-process client never does.
        /// </summary>
        public bool IsAlive()
        {
            return StxVM != null;
        }

        /// <summary>
        /// Returns String.Empty when disconnected or when the call throws.
        /// </summary>
        public string GetStxProgramName()
        {
            string result = String.Empty;
            try
            {
                if (IsCommunicationOK)
                {
                    result = StxVM.GetStxProgramName();
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// False when no program is running, when disconnected, or when the call throws.
        /// </summary>
        public bool IsProgramRunning()
        {
            bool result = false;
            try
            {
                if (IsCommunicationOK)
                {
                    result = StxVM.IsProgramRunning();
                }
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
