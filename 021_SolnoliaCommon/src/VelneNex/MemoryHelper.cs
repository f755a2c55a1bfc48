/*
 * Connects to a Jet32 target on a background thread, reads its static, global and const RAM sizes,
 * and reports completion through MemoryMappingFinished. ConnectAsync is polled: it starts
 * ConnectTask when no attempt has run yet, or when the previous thread has ended, the last attempt
 * failed and the retry interval has passed; otherwise it returns the last result. ConnectTask
 * connects, queries the mapping, disconnects, then stores the sizes and raises the event.
 * ResetConnectAsync clears the result so the next poll may retry, and TerminateTask waits for a
 * running attempt to end.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.VelneNex
{
  public class MemoryHelper
  {
    private readonly INTERFACEPARAMWDotNet _interfaceParam;
    private Thread _thread;
    public static int c_dwTryAgainDefaultIntervall_ms = (int)TimeSpan.FromSeconds(10).TotalMilliseconds;
    private int dwTimeOfLastTryToConnect;
    public event PropertyChangedEventHandler MemoryMappingFinished;

    public MemoryHelper(INTERFACEPARAMWDotNet interfaceParam)
    {
      this._interfaceParam = interfaceParam;
      this.MemoryMappingValid = false;
      this.LastConnectWasSuccessful = false;
      this.StaticRam = 0;
      this.GlobalRam = 0;
      this.ConstRam = 0;
      // Backdated by the default interval so the elapsed time already counts as that long before
      // any attempt.
      this.dwTimeOfLastTryToConnect = Environment.TickCount - MemoryHelper.c_dwTryAgainDefaultIntervall_ms;
    }

    public bool MemoryMappingValid { get; set; }

    public int StaticRam { get; set; }

    public int GlobalRam { get; set; }

    public int ConstRam { get; set; }

    public bool LastConnectWasSuccessful { get; set; }

    public bool ConnectAsync(int dwTryAgainIntervall_ms)
    {
      int num = Environment.TickCount - this.dwTimeOfLastTryToConnect;
      // With no thread yet, an attempt always starts; e.g. an interval of 10000 with the last try
      // 4000 ms ago returns the stored result without retrying.
      if (this._thread != null && (this._thread.IsAlive || this.LastConnectWasSuccessful || num <= dwTryAgainIntervall_ms))
        return this.LastConnectWasSuccessful;
      this.dwTimeOfLastTryToConnect = Environment.TickCount;
      this._thread = new Thread(new ThreadStart(this.ConnectTask))
      {
        IsBackground = true,
        Priority = ThreadPriority.AboveNormal,
        Name = nameof (MemoryHelper) + "_" + nameof (ConnectAsync) + "_" + "Thread"
      };
      this._thread.Start();
      // The outcome isn't known yet, so callers poll again later.
      return false;
    }

    public void ConnectTask()
    {
      IConnectionService service = ServiceProvider.Get<IConnectionService>();
      ConnectionJet32 connection = new ConnectionJet32(this._interfaceParam);
      this.LastConnectWasSuccessful = service.Connect(connection) != 0;
      if (!this.LastConnectWasSuccessful)
        return;
      int dwStaticRam = 0;
      int dwGlobalRam = 0;
      int dwConstRam = 0;
      bool memoryMapping = Solnolia.Jet64DotNet.Jet32.Jet32GetMemoryMapping(connection.Jet32Handle, 0, ref dwStaticRam, ref dwGlobalRam, ref dwConstRam) != 0;
      // The mapping is read before this disconnect because it needs the open handle; on a failed
      // read the sizes keep their values and no event is raised.
      service.Disconnect(connection);
      if (!memoryMapping)
        return;
      this.StaticRam = dwStaticRam;
      this.GlobalRam = dwGlobalRam;
      this.ConstRam = dwConstRam;
      this.OnMemoryMappingFinished(new PropertyChangedEventArgs("MemoryMappingCorrect"));
    }

    public void Disconnect()
    {
      if (!this.LastConnectWasSuccessful)
        return;
      ServiceProvider.Get<IConnectionService>().Disconnect(new ConnectionJet32(this._interfaceParam));
    }

    public void ResetConnectAsync()
    {
      this.LastConnectWasSuccessful = false;
      this.MemoryMappingValid = false;
      this.dwTimeOfLastTryToConnect = Environment.TickCount - MemoryHelper.c_dwTryAgainDefaultIntervall_ms;
    }

    public void TerminateTask()
    {
      if (this._thread == null || !this._thread.IsAlive)
        return;
      bool flag = false;
      // Waits in one-second slices until the thread ends, with no overall timeout.
      while (!flag)
        flag = this._thread.Join(1000);
    }

    protected virtual void OnMemoryMappingFinished(PropertyChangedEventArgs e) => this.MemoryMappingFinished?.BeginInvoke(this, e, null, null);
  }
}
