/*
 * Reads EtherCAT diagnostic values as single 32-bit registers through the adapter that
 * Jet32Adapter.Get returns for the given connection parameters. Each getter first opens the
 * connection if its state is not Open, then reads one register and turns any read exception into
 * -1. An exception thrown by Connect itself happens outside the try and reaches the caller.
 * Dispose disconnects that adapter.
 */
using Solnolia.Common.Jet32;
using System;

namespace Solnolia.Common.EtherCat
{
    public class EtherCatDiagnosis : IDisposable
    {
        /// <summary>
        /// Set once in the constructor and then used by every getter and by Dispose.
        /// </summary>
        private IJet32Adapter _jet32Adapter;

        public EtherCatDiagnosis(JetConnectionParam jetConnectionParam)
        {
            _jet32Adapter = Jet32Adapter.Get(jetConnectionParam);
        }

        public int GetCurrentEtherCatState()
        {
            // Connecting on demand here means callers need no separate open step before the first
            // read.
            if (_jet32Adapter.ConnectionState != JetConnectionState.Open)
            {
                _jet32Adapter.Connect();
            }

            try
            {
                return _jet32Adapter.Register.ReadValue<Int32>(500002102u);
            }
            catch (Exception)
            {
                // -1 marks a failed read, and the caller gets no exception details.
                return -1;
            }
        }

        public int GetNumberOfFoundSlaves()
        {
            if (_jet32Adapter.ConnectionState != JetConnectionState.Open)
            {
                _jet32Adapter.Connect();
            }

            try
            {
                return _jet32Adapter.Register.ReadValue<Int32>(500002320u);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public int GetNumberOfSlavesInConfiguration()
        {
            if (_jet32Adapter.ConnectionState != JetConnectionState.Open)
            {
                _jet32Adapter.Connect();
            }

            try
            {
                return _jet32Adapter.Register.ReadValue<Int32>(500002319u);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public int GetAreAllSlavesInOperationalState()
        {
            if (_jet32Adapter.ConnectionState != JetConnectionState.Open)
            {
                _jet32Adapter.Connect();
            }

            try
            {
                return _jet32Adapter.Register.ReadValue<Int32>(500002321u);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public JetConnectionState GetConnectionState()
        {
            return _jet32Adapter.ConnectionState;
        }

        public void Dispose()
        {
            _jet32Adapter.Disconnect();
        }
    }
}
