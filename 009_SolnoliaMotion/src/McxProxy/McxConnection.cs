/*
 * Wraps a replaceable controller connection and presents it as its own RPC and register
 * interfaces, so callers keep one object while the underlying connection is swapped. SetConnection
 * detaches from the old connection's state event, caches the new connection's RPC and Register
 * objects, subscribes to the new one and republishes the state. Each forwarded call checks the
 * cached object first; with no connection, reads and calls return a default and writes are
 * dropped. ConnectionState is a copy refreshed on every state notification, not read live.
 */
using System;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;

namespace Solnolia.Motion.McxProxy
{
    public class McxConnection : IJet32Rpc, IJet32Register, IMcxConnection
    {
        /// <summary>
        /// These three fields are replaced together under the lock in SetConnection; null in all
        /// three means no connection.
        /// </summary>
        private IJet32Connection _ctrlConnection = null;
        private IJet32Rpc _ctrlRpc = null;
        private IJet32Register _ctrlRegister = null;

        public event EventHandler ConnectionStateChanged;

        #region Constructor/Destructor
        public McxConnection()
            :this(null)
        {}

        public McxConnection(IJet32Connection jet32)
        {
            SetConnection(jet32);
        }

        /// <summary>
        /// SetConnection(null) unsubscribes from the current connection and raises
        /// ConnectionStateChanged with the enum's default state.
        /// </summary>
        ~McxConnection()
        {
            SetConnection(null);
        }
        #endregion

        #region Connection-Status
        private void OnConnectionStateChanged(object sender, EventArgs e)
        {
            NotifyConnectionStateChanged();
        }

        private void NotifyConnectionStateChanged()
        {
            lock (this)
            {
                // With no connection the state falls back to default(JetConnectionState), so
                // IsOnline reports false.
                ConnectionState = _ctrlConnection?.ConnectionState ?? default(JetConnectionState);
            }
            // When reached from SetConnection the lock is still held, so handlers run inside it;
            // when reached from the connection's own event they run outside it.
            ConnectionStateChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetConnection(IJet32Connection ctrlConnection)
        {
            // Passing the instance already held does nothing and raises no event.
            if (_ctrlConnection != ctrlConnection)
            {
                lock (this)
                {
                    // Unsubscribing first stops the old connection's state changes from
                    // overwriting this object's state.
                    if (_ctrlConnection != null)
                        _ctrlConnection.ConnectionStateChanged -= OnConnectionStateChanged;
                    _ctrlConnection = ctrlConnection;
                    _ctrlRpc = null;
                    _ctrlRegister = null;
                    if (_ctrlConnection != null)
                    {
                        _ctrlRpc = _ctrlConnection.RPC;
                        _ctrlRegister = _ctrlConnection.Register;
                        _ctrlConnection.ConnectionStateChanged += OnConnectionStateChanged;
                    }
                    // Raised even when the new connection is null, so listeners see the drop to
                    // offline.
                    NotifyConnectionStateChanged();
                }
            }
        }

        public bool IsOnline => ConnectionState == JetConnectionState.Connected;

        public JetConnectionState ConnectionState { get; private set; }

        public JetConnectionParam ConnectionParam => _ctrlConnection?.ConnectionParameter;

        public ControllerType ControllerInfo => _ctrlConnection?.ConnectionParameter.ControllerInfo;

        #endregion

        #region Interefaces
        /// <summary>
        /// Returning this routes every call through the null checks below, so a reference obtained
        /// here stays usable across connection swaps.
        /// </summary>
        public IJet32Rpc   RPC      => this;
        public IJet32Register Register => this;
        #endregion

        #region IJet32Rpc
        public bool IsMcRpcSupported => _ctrlRpc != null && _ctrlRpc.IsMcRpcSupported;

        public int RemoteCall(RpcTarget rpcTarget, RpcData inData, RpcData outData, RpcData paramData)
        {
            try
            {
                // Both a missing RPC object and a thrown exception give -1; the exception is only
                // written to the trace output.
                return _ctrlRpc?.RemoteCall(rpcTarget, inData, outData, paramData) ?? -1;
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
            return -1;
        }
        #endregion

        #region IJet32Register
        /// <summary>
        /// Without a register object, reads return default(T) and writes are ignored without error.
        /// </summary>
        public T ReadValue<T>(uint registerNo)
        {
            if (_ctrlRegister == null)
                return default(T);
            return _ctrlRegister.ReadValue<T>(registerNo);
        }

        public void WriteValue<T>(uint registerNo, T value)
        {
            if (_ctrlRegister == null)
                return;
            _ctrlRegister.WriteValue<T>(registerNo, value);
        }

        public bool ReadBoolValue(uint registerNo, int bit)
        {
            if (_ctrlRegister == null)
                return false;
            return _ctrlRegister.ReadBoolValue(registerNo, bit);
        }

        public bool ReadOutputValue(uint registerNo)
        {
            if (_ctrlRegister == null)
                return false;
            return _ctrlRegister.ReadOutputValue(registerNo);
        }

        public void WriteBoolValue(uint registerNo, int bit, bool value)
        {
            if (_ctrlRegister == null)
                return;
            _ctrlRegister.WriteBoolValue(registerNo, bit, value);
        }

        public void WriteOutputValue(uint registerNo, bool bValue)
        {
            if (_ctrlRegister == null)
                return;
            _ctrlRegister.WriteOutputValue(registerNo, bValue);
        }

        /// <summary>
        /// Returns null rather than an empty array when there is no connection, so callers must
        /// check for null.
        /// </summary>
        public T[] ReadValues<T>(uint registerNo, int count, Jet32BlockMode blockMode)
        {
            if (_ctrlRegister == null)
                return null;
            return _ctrlRegister.ReadValues<T>(registerNo, count, blockMode);
        }

        public T[] ReadIndexedValues<T>(uint registerNoIndex, uint registerNoData, int idxFrom, int idxTo)
        {
            if (_ctrlRegister == null)
                return null;
            return _ctrlRegister.ReadIndexedValues<T>(registerNoIndex, registerNoData, idxFrom, idxTo);
        }
        #endregion
    }
}
