/*
 * Wraps access to an STX virtual machine behind one client type. The VM is either hosted in this
 * process or reached over a duplex WCF named pipe to a child process started here. Create can
 * enter the MutexStxVM lock, picks the variant from Settings.StartOutOfProcess, and leaves the
 * lock again if construction fails; Dispose releases it. Each Service API method checks
 * IsCommunicationOK, calls the IJetStxVM proxy held in StxVM, and turns exceptions into a default
 * result. VM callbacks pass through a nested IJetStxVMCallback into the protected Raise methods
 * and on to the public events, which go quiet once disposal has begun.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ServiceModel;
using Solnolia.Common;

namespace Solnolia.StxVM
{
  /// <summary>
  /// Subclasses must assign StxVM in their constructor and supply IsCommunicationOK and DoDispose;
  /// the Service API, events and mutex handling are shared.
  /// </summary>
  public abstract class JetVMClient : IDisposable
  {
    /// <summary>
    /// Port passed to Create; only InitSolnoliaVM reads it, to derive the two port numbers sent to
    /// the VM.
    /// </summary>
    private readonly int          _port;
    /// <summary>
    /// Set once at the start of Dispose and never reset; it makes later Dispose calls return at
    /// once and makes every Raise method except RaiseAliveStateChanged drop its event.
    /// </summary>
    private          bool         _isDisposing;
    /// <summary>
    /// Backing field for StxVM; the out-of-process IsCommunicationOK reads it directly.
    /// </summary>
    private          IJetStxVM    _stxVm;

    /// <summary>
    /// Checked by the Service API before every call into StxVM; when false the call is skipped and
    /// the method's default result is returned.
    /// </summary>
    protected abstract bool IsCommunicationOK { get; }

    /// <summary>
    /// Subclass teardown of the VM connection, run from Dispose after the event handlers other than
    /// AliveStateEvent have been cleared.
    /// </summary>
    protected abstract void DoDispose();

    /// <summary>
    /// With mutex true the shared MutexStxVM is created and entered before the client is built, so
    /// an exception from either variant's constructor must leave it again before being rethrown.
    /// </summary>
    public static JetVMClient Create(int port, bool mutex=true)
    {
      try
      {
        if (mutex)
        {
          MutexStxVM.Create();
          MutexStxVM.Instance.Enter();
        }

        // Create Factory ...
        if (Settings.StartOutOfProcess)
          return new JetVMClientOutOfProcess(port);

        return new JetVMClientInProcess(port);
      }
      catch (Exception)
      {
        if (mutex)
        {
          // Release if failed ...
          try { MutexStxVM.Instance.Leave(); }
          catch (Exception e) { Trace.TraceWarning(e.ToString()); }
        }

        // The bare throw keeps the original stack trace; a failing Leave above is only traced, so
        // it cannot replace this exception.
        throw;
      }
    }

    /// <summary>
    /// When true, Dispose also disposes the MutexStxVM instance after leaving it; otherwise Dispose
    /// only calls Leave.
    /// </summary>
    public Boolean DisposeMutexThread { get; set; }

    protected JetVMClient(Int32 port)
    {
      _port       = port;
      _isDisposing = false;
    }


    /// <summary>
    /// Set by the subclass constructors; the out-of-process client replaces it after a channel
    /// fault and sets it to null in DoDispose, which makes IsAlive return false.
    /// </summary>
    protected IJetStxVM StxVM
    {
      get { return _stxVm; }
      set { _stxVm = value; }
    }


    #region Implements IDisposable
    ///////////////////////////////////////////////////////////////////////////

    public void Dispose()
    {
      // Second and later calls, including one made by OnChannelFaulted after disposal began,
      // return here without touching the mutex again.
      if (_isDisposing)
        return;

      try
      {
        _isDisposing         = true;
        // Handlers are dropped before DoDispose so callbacks arriving while the channel and
        // process shut down reach no subscriber; AliveStateEvent is kept for the final false
        // notification below.
        NotifyEvent = null;
        LoggerEvent = null;
        IOEvent     = null;
        LedStatusEvent = null;

        DoDispose();

        // indicate that the SERVICE is unavailable ...
        RaiseAliveStateChanged(new AliveStateEventArgs(false));
        // Cleared only after subscribers have been told the service is gone.
        AliveStateEvent = null;
      }
      finally
      {
        // release lock if it's still entered ...
        try
        {
          // Runs even if DoDispose or an alive-state handler threw; failures here are only traced,
          // and an exception from the try block still propagates afterwards.
          if (MutexStxVM.Instance != null)
            MutexStxVM.Instance.Leave();

          // dispose the mutex as well ...
          if ((MutexStxVM.Instance != null) && DisposeMutexThread)
            MutexStxVM.Instance.Dispose();
        }
        catch (Exception e) { Trace.TraceWarning(e.ToString()); }
      }
    }

    ///////////////////////////////////////////////////////////////////////////
    #endregion

    #region Service API
    ///////////////////////////////////////////////////////////////////////////

    public Boolean InitSolnoliaVM(String strAppDir, String id)
    {
      // Stays false when the channel is not open or the call throws; otherwise it holds the
      // service's answer.
      Boolean ret = false;

      try
      {
        // determine port numbers to use ...
        Int32 port1 = 50000;
        Int32 port2 = 52000;

        // Zero or negative _port keeps the defaults 50000 and 52000; otherwise port2 is _port and
        // port1 lies 2000 below it, e.g. _port 53000 gives 51000 and 53000.
        if (_port > 0)
        {
          port1 = _port - 2000;
          port2 = _port;
        }

        // call server method in a safe way ...
        ret = IsCommunicationOK &&
                   StxVM.InitSolnoliaVM(strAppDir, port1, port2, id);
      }
      catch (Exception) { }

      return ret;
    }


    ///////////////////////////////////////////////////////////////////////////

    public Boolean DeinitSolnoliaVM()
    {
      // Starts true, unlike InitSolnoliaVM: if the remote call throws, the catch leaves true, but
      // a false IsCommunicationOK short-circuits the && and assigns false without calling the
      // service.
      Boolean ret = true;

      try
      {
        // call server method in a safe way ...
        ret = IsCommunicationOK && 
                   StxVM.DeinitSolnoliaVM();
      }
      catch (Exception) { }

      return ret;
    }

    ///////////////////////////////////////////////////////////////////////////

    public Boolean StartInterpreter()
    {
      // False both when the channel is down and when the call throws; the caller cannot tell these
      // apart.
      Boolean ret = false;

      try
      {
        // call server method in a safe way ...
        ret = IsCommunicationOK && 
                   StxVM.StartInterpreter();
      }
      catch (Exception) { }

      return ret;
    }

    ///////////////////////////////////////////////////////////////////////////

    public Boolean TerminateInterpreter()
    {
      // Same rule as DeinitSolnoliaVM: an exception leaves the result true, a closed channel gives
      // false.
      Boolean ret = true;

      try
      {
        // call server method in a safe way ...
        ret = IsCommunicationOK && 
                   StxVM.TerminateInterpreter();
      }
      catch (Exception) { }

      return ret;
    }

    ///////////////////////////////////////////////////////////////////////////

    public Boolean InterpreterIsRunning()
    {
      // Any failure reads as "not running".
      Boolean ret = false;

      try
      {
        // call server method in a safe way ...
        if (IsCommunicationOK)
          ret = StxVM.IsInterpreterRunning();
      }
      catch (Exception) { }

      return ret;
    }

    ///////////////////////////////////////////////////////////////////////////

    public void SaveNVRAM(String strFile)
    {
      // Fire-and-forget: a closed channel or a failing call is silently ignored, so the caller
      // cannot tell whether anything was saved.
      try
      {
        // call server method in a safe way ...
        if(IsCommunicationOK)
          StxVM.SaveNVRAM(strFile);
      }
      catch (Exception) { }
    }

    ///////////////////////////////////////////////////////////////////////////

    public void SetInput(Int32 nr, Boolean state)
    {
      // Same silent handling as SaveNVRAM; nr and state are passed to the service as given.
      try
      {
        // call server method in a safe way ...
        if(IsCommunicationOK)
          StxVM.SetInput(nr, state);
      }
      catch (Exception) { }
    }

    ///////////////////////////////////////////////////////////////////////////

    public Boolean IsAlive()
    {
      // Checks only that a proxy is assigned, not its channel state; the out-of-process client
      // returns false after DoDispose, while the in-process one keeps its JetStxVM and stays true.
      return (StxVM != null);
    }

    ///////////////////////////////////////////////////////////////////////////

    public String GetStxProgramName()
    {
      // Empty string, not null, when the channel is down or the call throws.
      string name = String.Empty;

      try
      { 
        if(IsCommunicationOK)
          name = StxVM.GetStxProgramName();
      }
      catch (Exception) { }

      return name;
    }


    ///////////////////////////////////////////////////////////////////////////

    public Boolean IsProgramRunning()
    {
      bool ret = false;

      try
      {
        if (IsCommunicationOK)
          ret = StxVM.IsProgramRunning();
      }
      catch (Exception) { }

      return ret;
    }

    ///////////////////////////////////////////////////////////////////////////
    #endregion

    #region Callback-Handling
    ///////////////////////////////////////////////////////////////////////////

    public delegate void AliveStateEventHandler(Object sender, AliveStateEventArgs e);

    public event AliveStateEventHandler AliveStateEvent;
    
    public delegate void NotifyEventHandler(Object sender, NotifyEventArgs e);
    
    public event NotifyEventHandler NotifyEvent;
    
    public delegate void LoggerEventHandler(Object sender, LoggerEventArgs e);
    
    public event LoggerEventHandler LoggerEvent;
    
    public delegate void IOEventHandler(Object sender, IOStateEventArgs e);
    
    public event IOEventHandler IOEvent;
    
    public delegate void LedStatusEventHandler(Object sender, LedStatusEventArgs e);
    
    public event LedStatusEventHandler LedStatusEvent; 
    
    /// <summary>
    /// Unlike the other Raise methods this one ignores _isDisposing, because Dispose uses it to
    /// report the final false state.
    /// </summary>
    protected void RaiseAliveStateChanged(AliveStateEventArgs e)
    {
      if (AliveStateEvent != null)
        AliveStateEvent(this, e);
    }


    /// <summary>
    /// Reached from the nested callback handlers, possibly on a WCF thread; events are dropped once
    /// Dispose has begun.
    /// </summary>
    protected void RaiseNotifyChanged(NotifyEventArgs e)
    {
      if(_isDisposing)
        return;
      
      if (NotifyEvent != null)
        NotifyEvent(this, e);
    }

    protected void RaiseLoggerChanged(LoggerEventArgs e)
    {
      if(_isDisposing)
        return;
      
      if (LoggerEvent != null)
        LoggerEvent(this, e);
    }

    protected void RaiseLedStatusChanged(LedStatusEventArgs e)
    {
      if(_isDisposing)
        return;
      
      if (LedStatusEvent != null)
        LedStatusEvent(this, e);
    }

    protected  void RaiseIOStateChanged(IOStateEventArgs e)
    {
      if(_isDisposing)
        return;
      
      if (IOEvent != null)
        IOEvent(this, e);
    }
    ///////////////////////////////////////////////////////////////////////////
    #endregion

    //=========================================================================
    private class JetVMClientOutOfProcess : JetVMClient
    {
      /// <summary>
      /// Used both for the endpoint address here and as the PipeName argument given to the child
      /// process, so both sides use the same pipe.
      /// </summary>
      private const string PipeName = "PipeJetStxVM";
      
      /// <summary>
      /// Receives duplex callbacks from the child; the same instance is reused by every rebuilt
      /// factory.
      /// </summary>
      private readonly IJetStxVMCallback      _callbackHandler;
      private DuplexChannelFactory<IJetStxVM> _pipeFactory;
      /// <summary>
      /// Child process handle; polled while opening the channel and on faults, killed and disposed
      /// in DoDispose.
      /// </summary>
      private Process                         _vmProcess;
      
      /// <summary>
      /// Order matters: the callback handler must exist before CreateChannel builds the duplex
      /// factory, the process must be running so the open loop can watch it, and Faulted is hooked
      /// only once the channel is open.
      /// </summary>
      public JetVMClientOutOfProcess(Int32 port) : base(port)
      {
        _callbackHandler = new JetStxVMCallback(this); 
        _vmProcess       = StartProcess();
        StxVM            = CreateChannel();
        
        var temp = StxVM as ICommunicationObject;
        temp.Faulted += OnChannelFaulted;
      }

      private IJetStxVM CreateChannel()
      {
        _pipeFactory = new DuplexChannelFactory<IJetStxVM>(
          _callbackHandler,
          new NetNamedPipeBinding(), 
          new EndpointAddress("net.pipe://localhost/" + PipeName));
        _pipeFactory.Open();

        IJetStxVM proxy = _pipeFactory.CreateChannel();
        // If the proxy is not an IContextChannel, it is returned as created, without the operation
        // timeout or the open loop.
        IContextChannel temp = proxy as IContextChannel;

        if (temp != null)
        {
          // Calls into the VM may block up to ten minutes before timing out.
          temp.OperationTimeout = new TimeSpan(0,10,0);  // 10 min
          if (temp.State != CommunicationState.Opened)
          {
            bool opened = false;
            Stopwatch waited = Stopwatch.StartNew();
            // Read from a fresh default binding, the same kind the factory was built with.
            TimeSpan openTimeout = new NetNamedPipeBinding().OpenTimeout;
            // Retries until the child opens the pipe; gives up once the child has exited or the
            // binding's open timeout has passed. Only EndpointNotFoundException retries; any
            // other failure propagates out of the constructor.
            while (!opened)
            {
              try
              {
                temp.Open();
              }
              catch (EndpointNotFoundException)
              {
                // Refresh drops cached process data before HasExited is read.
                _vmProcess.Refresh();
                if (_vmProcess.HasExited || waited.Elapsed > openTimeout)
                {
                  // Kills the child and closes the factory before the exception leaves the
                  // constructor; StxVM is still null here, so DoDispose skips the channel step.
                  DoDispose();
                  throw;
                }
                // Waits 100 ms, then replaces the whole factory and proxy before the next Open
                // attempt.
                System.Threading.Thread.Sleep(100);
                Trace.WriteLine("*** Re-Creating WCF channel...");
                _pipeFactory.Abort();
                _pipeFactory = new DuplexChannelFactory<IJetStxVM>(
                  _callbackHandler,
                  new NetNamedPipeBinding(), 
                  new EndpointAddress("net.pipe://localhost/" + PipeName));
                _pipeFactory.Open();
                proxy = _pipeFactory.CreateChannel();
                temp = proxy as IContextChannel;
                temp.OperationTimeout = new TimeSpan(0,10,0);  // 10 min
                continue;
              }
              opened = true;
            }
          }
        }

        return proxy;
      }

      /// <summary>
      /// True only for an assigned proxy in the Opened state; Created, Faulted, Closing and Closed
      /// all read as false.
      /// </summary>
      protected override Boolean IsCommunicationOK
      {
        get 
        {
          bool ret = false;

          try
          {
            // call server method in a safe way ...
            var comObject = _stxVm as ICommunicationObject;
            ret = (comObject != null) && 
                       (comObject.State == CommunicationState.Opened);
          }
          catch (Exception) { }

          return ret;
        }
      }

      private Process StartProcess()
      {
        //////////////////////////////////////////////////////////////////////
        // determine path of exe

        String exePath = Path.GetDirectoryName(
          System.Windows.Forms.Application.ExecutablePath);

        // GetDirectoryName gives null or empty for an empty or root path, leaving no folder to
        // search.
        if(String.IsNullOrEmpty(exePath))
          throw new ApplicationException("Failed to start process: executable path not available");
        
        string strExe = Path.Combine(exePath, "JetStxVMProcess.exe");
        // Looks beside the running executable first, then in ApplicationInfo.ApplicationDir.
        if (!File.Exists(strExe))
        {
          // use application folder ...
          strExe = Path.Combine(ApplicationInfo.ApplicationDir.FullName, "JetStxVMProcess.exe");
          Trace.TraceInformation("STX-VM: " + strExe);
        }
        // A missing file is only traced here; the Start call below is still attempted.
        if (!File.Exists(strExe))
        { 
          // ERROR Exe file not found!
          Trace.TraceError("ERROR: File not found: " + strExe);
        }

        // The child receives the pipe name to serve, this process's id and the ShowWindow setting.
        CommandLineArguments arguments = new CommandLineArguments();
        arguments.Add("PipeName",      PipeName);
        arguments.Add("ParentProcess", Process.GetCurrentProcess().Id);
        arguments.Add("ShowWindow",    Settings.ShowWindow);

        // Prepare the process to run
        ProcessStartInfo startInfo = 
          new ProcessStartInfo(strExe, arguments.ToString()) { 
            UseShellExecute = false,
            CreateNoWindow  = true};

        // Start the process ...
        Process vmProcess = new Process{StartInfo = startInfo};
        if (!vmProcess.Start())
        {
          // ERROR process failed to start!
          throw new ApplicationException("Failed to start process");
        }

        return vmProcess;
      }

      /// <summary>
      /// The faulted channel is unhooked and aborted; then the client is either torn down
      /// completely or given a new channel.
      /// </summary>
      private void OnChannelFaulted(Object sender, EventArgs e)
      {
        // Any failure during recovery is swallowed, leaving StxVM as it stands at that point.
        try
        {
          if (sender is ICommunicationObject)
          {
            ICommunicationObject tempSender = (ICommunicationObject)sender;
            tempSender.Faulted -= this.OnChannelFaulted;

            tempSender.Abort();
            _vmProcess.Refresh();
            // A child that has exited cannot serve a new channel, so the whole client is disposed,
            // which also reports the false alive state and leaves the mutex.
            if (_vmProcess.HasExited)
            {
              // release resource
              Dispose();
            }
            else
            {
              if (sender is IJetStxVM)
              {
                // Reuses the existing factory and its callback handler.
                StxVM = _pipeFactory.CreateChannel();
                var temp = StxVM as ICommunicationObject;
                // opened, else every Service API call stays a no-op; watched after, as a failed
                // open faults it again
                temp.Open();
                temp.Faulted += OnChannelFaulted;
              }
            }
          }
        }
        catch (Exception) { }
      }


      /// <summary>
      /// The lock serializes teardown from Dispose and from the failure path of CreateChannel; each
      /// field is nulled in a finally, so a repeated call finds nothing left to release.
      /// </summary>
      protected override void DoDispose()
      {
        // release resources 
        lock (this)
        {
          // close the service channel at first
          if (StxVM != null)
          {
            try
            {
              // close connection ...
              try
              {
                ((IClientChannel)StxVM).Close();
                ((IDisposable)StxVM).Dispose();
              }
              catch (Exception) { }
            }
            finally
            { 
              StxVM = null; 
            }
          }
          
          if(_pipeFactory != null)
          {
            try
            {
              try
              {
                // close connection ...
                _pipeFactory.Close();
              }
              catch (Exception)
              {
                // Abort is the fallback when a graceful Close throws.
                _pipeFactory.Abort();
              }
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
              try
              {
                _vmProcess.Refresh();
                // make sure process is terminated ...
                if (!_vmProcess.HasExited)
                {
                  _vmProcess.Kill();

                  // Polls up to 50 times at 200 ms, about ten seconds, for the killed process to
                  // exit.
                  for(Int32 i=0; (i<50)  // wait 10 seconds ...
                           && (!_vmProcess.HasExited);  i++)
                  {
                    System.Threading.Thread.Sleep(200);
                    _vmProcess.Refresh();
                  }

                  _vmProcess.Refresh();
                  if (!_vmProcess.HasExited)
                  {
                    // still not terminated!
                    Trace.TraceError("STX-VM process did not terminate as expected");
                  }
                }

                // Releases the handle whether or not the process has exited.
                _vmProcess.Dispose();
              }
              catch (Exception e) { Trace.TraceWarning(e.ToString()); }
            }
            finally 
            { 
              _vmProcess = null; 
            }
          }
        }
      }

      //======================================================================
      private class JetStxVMCallback : IJetStxVMCallback
      {
        /// <summary>
        /// The client whose Raise methods receive each callback.
        /// </summary>
        private readonly JetVMClient _client;

        public JetStxVMCallback(JetVMClient client)
        {
          _client = client;
        }

        /// <summary>
        /// Each callback is forwarded unchanged; the Raise methods drop it while the client is
        /// disposing.
        /// </summary>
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

    //=========================================================================
    private class JetVMClientInProcess : JetVMClient
    {
      private readonly IJetStxVMCallback _callbackHandler;

      public JetVMClientInProcess(Int32 port) : base(port)
      {
        _callbackHandler = new CallbackHandler(this);
        // The VM runs in this process and calls the handler directly, so there is no channel whose
        // state needs checking.
        StxVM = new JetStxVM(_callbackHandler);
      }

      /// <summary>
      /// No channel exists, so communication always counts as OK.
      /// </summary>
      protected override Boolean IsCommunicationOK { get { return true; } }

      /// <summary>
      /// Nothing to release; StxVM stays assigned after Dispose.
      /// </summary>
      protected override void DoDispose() { }

      //======================================================================
      private class CallbackHandler : IJetStxVMCallback
      {
        private readonly JetVMClient _client;

        public CallbackHandler(JetVMClient client)
        {
          _client = client;
        }

        /// <summary>
        /// Forwards exactly like JetStxVMCallback in the out-of-process client.
        /// </summary>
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
  }
}
