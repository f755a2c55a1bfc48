/*
 * Connects to a target on a background thread, reads its static, global and const RAM sizes, and
 * reports them through the MemoryMappingFinished event. ConnectAsync is meant to be polled: it
 * returns false until a background attempt has succeeded, and it starts a new attempt only when
 * the last one failed and the retry interval has passed. ConnectTask writes the success flag and
 * sizes that the calling thread reads, with no locking. TerminateTask lets a caller wait for the
 * worker to end.
 */
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Jet32;
using System;
using System.ComponentModel;
using System.Threading;
using static Solnolia.Jet64DotNet.Jet32;


namespace Solnolia.Common.VelneNex
{
    public class MemoryHelper
    {
        public MemoryHelper(INTERFACEPARAMWDotNet interfaceParam)
        {
            _interfaceParam = interfaceParam;
            MemoryMappingValid = false;
            LastConnectWasSuccessful = false;
            StaticRam = 0;
            GlobalRam = 0;
            ConstRam = 0;

            // Backdates the last attempt by the default interval, so the elapsed-time check in
            // ConnectAsync starts from an earlier point.
            dwTimeOfLastTryToConnect = Environment.TickCount - c_dwTryAgainDefaultIntervall_ms;

        }

        public event PropertyChangedEventHandler MemoryMappingFinished;
        public static int c_dwTryAgainDefaultIntervall_ms = 10000; // 10 sekunden

        private INTERFACEPARAMWDotNet _interfaceParam;
        private Thread _thread;
        private int dwTimeOfLastTryToConnect;

        public bool MemoryMappingValid { get; set; }
        public int StaticRam { get; set; }
        public int GlobalRam { get; set; }
        public int ConstRam { get; set; }

        public bool LastConnectWasSuccessful { get; set; }

        public bool ConnectAsync(int dwTryAgainIntervall_ms)
        {
            // A thread starts on the first call, or when the earlier worker has ended, failed, and
            // more than the interval has passed. With a 10000 ms interval and a last attempt at
            // tick 5000, a call at 12000 has 7000 elapsed and returns false. A call at 16000 has
            // 11000 elapsed and starts a new worker.
            if (_thread == null || (!_thread.IsAlive && (!LastConnectWasSuccessful && ((Environment.TickCount - dwTimeOfLastTryToConnect) > dwTryAgainIntervall_ms))))
            {
                _thread = new Thread(ConnectTask);
                _thread.IsBackground = true;
                _thread.Priority = ThreadPriority.AboveNormal;
                _thread.Name = "MemoryHelper_ConnectAsync_Thread";
                _thread.Start();
                // Returns false even on the call that starts the worker, because its result is not
                // known yet.
                dwTimeOfLastTryToConnect = Environment.TickCount;
                return false;
            }
            else
            {
                if (!LastConnectWasSuccessful)
                    return false;

                // The attempt time is also refreshed here, on a call made after a successful
                // connect.
                dwTimeOfLastTryToConnect = Environment.TickCount;
                return LastConnectWasSuccessful;
            }
        }

        public void ConnectTask()
        {
            IConnectionService connectionService = ServiceProvider.Get<IConnectionService>();
            ConnectionJet32 conn = new ConnectionJet32(_interfaceParam);

            // A nonzero result from Connect counts as success.
            LastConnectWasSuccessful = connectionService.Connect(conn) != 0;
            if(LastConnectWasSuccessful)
            {
                int dwStaticRam = 0, dwGlobalRam = 0, dwConstRam = 0;

                bool bRetVal = Jet64DotNet.Jet32.Jet32GetMemoryMapping(conn.Jet32Handle, 0, ref dwStaticRam, ref dwGlobalRam, ref dwConstRam) != 0;

                // The connection is closed before the mapping result is checked, so it is released
                // whether or not the query worked.
                connectionService.Disconnect(conn);

                // The sizes are kept and the event is raised only if both the connect and the
                // mapping query succeeded.
                if(bRetVal)
                {
                    StaticRam = dwStaticRam;
                    GlobalRam = dwGlobalRam;
                    ConstRam  = dwConstRam;

                    OnMemoryMappingFinished(new PropertyChangedEventArgs("MemoryMappingCorrect"));
                }
                
            }
        }

        public void Disconnect()
        {
            if (LastConnectWasSuccessful)
            {

                IConnectionService connectionService = ServiceProvider.Get<IConnectionService>();
                // A new ConnectionJet32 is built from the same interface parameters instead of
                // reusing the one from ConnectTask.
                ConnectionJet32 conn = new ConnectionJet32(_interfaceParam);

              connectionService.Disconnect(conn);
            }
        }

        public void ResetConnectAsync()
        {

        }

        public void TerminateTask()
        {
            if (_thread == null || !_thread.IsAlive)
                return;

            bool bResult = false;
            // Waits in one-second slices until the worker ends, and blocks for as long as the
            // worker keeps running.
            while(bResult == false)
            {
                bResult = _thread.Join(1000);
            }
        }

        protected virtual void OnMemoryMappingFinished(PropertyChangedEventArgs e)
        {
            if (MemoryMappingFinished != null)
                MemoryMappingFinished.BeginInvoke(this, e, null, null);
        }
    }
}
