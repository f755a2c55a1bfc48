/*
 * Receives log messages from a controller over two connections and republishes them through the
 * LoggerMessage event. Configure sets the controller type, address, port and timeout;
 * SetOnline(true) then connects and SetOnline(false) disconnects. Both connections report to the
 * same received and lost handlers, which turn raw channel content into LoggerMessage objects,
 * using registered parsers where present. When a connect fails or a connection drops, a single
 * background task retries every 50 ms while the client stays online. Failure notices are limited
 * to one per ten seconds. The trace, exception and logger switches are remembered locally and
 * replayed after each successful connect.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Properties;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Solnolia.Common.LoggerClient
{
    using Resources = Solnolia.Common.Properties.Resources;
    public class LoggerClient : ILoggerClient, IDisposable
    {
        public static readonly bool DEBUG_LOGGING = false;

        private const string LOG_CHANNEL_SOURCE_STX_TRACE = "STX-Trace";
        private const string LOG_CHANNEL_SOURCE_DEBUG = "Debug";
        private const string LOG_CHANNEL_SOURCE_JETSYM = "JetSym";

        private const string CMD_LOGGER_ON = "logger on\r\n";
        private const string CMD_LOGGER_OFF = "logger off\r\n";
        private const string CMD_TRACE_ON = "trace on\r\n";
        private const string CMD_TRACE_OFF = "trace off\r\n";
        private const string CMD_EXCEPT_ON = "except on\r\n";
        private const string CMD_EXCEPT_OFF = "except off\r\n";

        /// <summary>
        /// Minimum number of seconds between two connect-failed or connection-lost error messages.
        /// </summary>
        private const int INTERVAL_CONNECT_FAILED_MESSAGES = 10;

        /// <summary>
        /// Non-null while a reconnect loop runs; guarded by _syncReconnectObj so that only one loop
        /// is started at a time.
        /// </summary>
        private Task _taskReconnect;
        /// <summary>
        /// MinValue means no failure has been reported since the last restore. The next failure is
        /// then logged at once, and no restored notice is sent.
        /// </summary>
        private DateTime _timeStampLastConnectFailedMessage = DateTime.MinValue;
        private ControllerType _ctrlType;
        private bool _online;
        private bool _disposed;
        private bool _traceEnabled;
        private bool _exceptEnabled;
        private bool _loggerEnabled;

        /// <summary>
        /// _syncObj serialises Connect and Disconnect; _syncReconnectObj guards only
        /// _taskReconnect.
        /// </summary>
        private readonly object _syncObj = new object();
        private readonly object _syncReconnectObj = new object();
        private readonly CancellationTokenSource _cancellationTokenReconnect = new CancellationTokenSource();
        private readonly IDictionary<int, LoggerMessageParser> _messageParserMap = new Dictionary<int, LoggerMessageParser>();
        private readonly LoggerConnection _loggerConnection = new LoggerConnection();
        private readonly LoggerConnectionMC _loggerConnectionMC = new LoggerConnectionMC();
        private readonly LoggerConfiguration _loggerConfiguration = new LoggerConfiguration();
        /// <summary>
        /// Changed in place by Configure; the loopback address and port 1024 are used only if
        /// Configure is never called.
        /// </summary>
        private readonly IPEndPoint _ipEndPoint = new IPEndPoint(IPAddress.Loopback, 1024);
        private int _timeout = 2000;

        public event EventHandler StatusChanged;

        public LoggerClient()
        {
            ControllerBootTime = DateTime.MinValue;
            // Both connections share the same handlers, so messages and drops from either one go
            // down the same path.
            _loggerConnection.MessageReceived += OnMessageReceived;
            _loggerConnection.ConnectionLost += OnConnectionLost;

            _loggerConnectionMC.MessageReceived += OnMessageReceived;
            _loggerConnectionMC.ConnectionLost += OnConnectionLost;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Clearing _online also makes a running Reconnect loop stop at its next check.
                    _online = false;
                    _loggerConnection.MessageReceived -= OnMessageReceived;
                    _loggerConnection.ConnectionLost -= OnConnectionLost;
                    _loggerConnection.Dispose();

                    _loggerConnectionMC.MessageReceived -= OnMessageReceived;
                    _loggerConnectionMC.ConnectionLost -= OnConnectionLost;
                    _loggerConnectionMC.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Only the primary connection counts; the state of the second connection does not affect
        /// this value.
        /// </summary>
        public bool IsConnected => _loggerConnection.Connected;

        public bool IsOnline => _online;

        /// <summary>
        /// Stores the desired state first, so that a Reconnect loop started by a failing Connect
        /// sees _online as true.
        /// </summary>
        public void SetOnline(bool online)
        {
            _online = online;
            if (_online)
            {
                Connect();
            }
            else
            {
                Disconnect();
            }
        }

        private void Connect()
        {
            // A quick check without the lock, repeated inside the lock because another thread may
            // connect in between.
            if (IsConnected)
            {
                return;
            }

            lock (_syncObj)
            {
                if (!IsConnected)
                {
                    try
                    {
                        _loggerConnection.Connect(_ipEndPoint, _timeout);
                        if (!_loggerConnection.Connected)
                        {
                            // Sends a failed primary connect into the same catch path as a thrown
                            // error, so the second connection is not attempted.
                            throw new System.IO.IOException(string.Empty);
                        }

                        _loggerConnectionMC.Connect(_ctrlType, _ipEndPoint, _timeout);

                        if (_loggerConnection.Connected)
                        {
                            // Refreshed on every successful connect; message parsers receive it
                            // with each message.
                            ControllerBootTime = LoggerUtilities.GetControllerBootTime(_ctrlType, _ipEndPoint, _timeout);
                            RaiseStatusChanged();

                            // Replays the stored switch states, because property changes made
                            // while disconnected were never sent.
                            SendData(_traceEnabled ? CMD_TRACE_ON : CMD_TRACE_OFF);
                            SendData(_exceptEnabled ? CMD_EXCEPT_ON : CMD_EXCEPT_OFF);
                            SendData(_loggerEnabled ? CMD_LOGGER_ON : CMD_LOGGER_OFF);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Connect never throws to its caller; errors go to OnConnectFailed, which
                        // may start the reconnect loop.
                        OnConnectFailed(ex);
                    }
                }
            }
        }

        private void Disconnect()
        {
            if (!IsConnected)
            {
                return;
            }

            lock (_syncObj)
            {
                if (IsConnected)
                {
                    try
                    {
                        // Errors while closing are swallowed, so StatusChanged is still raised
                        // from the finally block.
                        _loggerConnection.Disconnect();
                        _loggerConnectionMC.Disconnect();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        RaiseStatusChanged();
                    }
                }
            }
        }

        private void OnConnectFailed(Exception ex)
        {
            try
            {
                // Example: the first failure at t=0 compares against MinValue, logs, and stores 0.
                // Failures at 3 s and 9 s stay silent, and one at 11 s logs again.
                if (DateTime.Now.Subtract(_timeStampLastConnectFailedMessage).TotalSeconds > INTERVAL_CONNECT_FAILED_MESSAGES)
                {
                    _timeStampLastConnectFailedMessage = DateTime.Now;
                    string mainMsg = string.Format(Resources.ConnectFailed, _ctrlType.Name, _ipEndPoint.Address.ToString());
                    WriteMessage(LogLevel.Error, mainMsg, ex.Message);
                }

                // Called while Connect still holds _syncObj; Monitor locks are reentrant, so the
                // nested lock in Disconnect does not deadlock.
                Disconnect();
            }
            finally
            {
                lock (_syncReconnectObj)
                {
                    // When this runs from inside the Reconnect loop, _taskReconnect is already
                    // set, so no second loop starts.
                    if (_taskReconnect == null)
                    {
                        _taskReconnect = Task.Factory.StartNew(Reconnect, _cancellationTokenReconnect.Token);
                    }
                }
            }
        }

        private void OnConnectionLost(object sender, EventArgs e)
        {
            try
            {
                // A drop after going offline is not reported; the reconnect task still starts, but
                // its loop exits at once because _online is false.
                if (_online)
                {
                    if (DateTime.Now.Subtract(_timeStampLastConnectFailedMessage).TotalSeconds > INTERVAL_CONNECT_FAILED_MESSAGES)
                    {
                        _timeStampLastConnectFailedMessage = DateTime.Now;
                        string mainMsg = string.Format(Resources.ConnectionLost, _ctrlType.Name, _ipEndPoint.Address.ToString());
                        WriteMessage(LogLevel.Error, mainMsg, string.Empty);
                    }
                }

                Disconnect();
            }
            finally
            {
                lock (_syncReconnectObj)
                {
                    if (_taskReconnect == null)
                    {
                        _taskReconnect = Task.Factory.StartNew(Reconnect, _cancellationTokenReconnect.Token);
                    }
                }
            }
        }

        private void Reconnect()
        {
            try
            {
                // Loops until connected or until SetOnline(false) or Dispose clears _online. Each
                // failed Connect logs through OnConnectFailed under the ten-second limit.
                while (_online)
                {
                    Connect();

                    if (_loggerConnection.Connected)
                    {
                        // A restored notice is sent only after a logged failure; resetting to
                        // MinValue lets the next failure be logged at once.
                        if (_timeStampLastConnectFailedMessage != DateTime.MinValue)
                        {
                            _timeStampLastConnectFailedMessage = DateTime.MinValue;
                            string mainMsg = string.Format(Resources.ConnectionRestored, _ctrlType.Name, _ipEndPoint.Address.ToString());
                            var message = new LoggerMessage(LogLevel.Info, LOG_CHANNEL_SOURCE_JETSYM, mainMsg, string.Empty);
                            LoggerMessage?.Invoke(this, new LoggerEventArgs(null, -3, message));
                        }

                        break;
                    }

                    Thread.Sleep(50);
                }
            }
            finally
            {
                lock (_syncReconnectObj)
                {
                    // Cleared in finally, so a later failure can start a new loop even if this one
                    // ended with an exception.
                    _taskReconnect = null;
                }
            }
        }

        protected void RaiseStatusChanged()
        {
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnMessageReceived(object sender, MessageReceivedEventArgs e)
        {
            LoggerMessage message;
            // Channels -1 and -4 are handled before the parser map, so parsers registered for them
            // are never called.
            if (e.Channel == -1)
            {
                message = new LoggerMessage(LogLevel.Info, LOG_CHANNEL_SOURCE_STX_TRACE, e.Content ?? "", string.Empty);
            }
            else if (e.Channel == -4)
            {
                message = new LoggerMessage(LogLevel.Info, LOG_CHANNEL_SOURCE_DEBUG, e.Content ?? "", string.Empty);
            }
            else if (_messageParserMap.ContainsKey(e.Channel))
            {
                message = _messageParserMap[e.Channel].Invoke(e.Content, ControllerBootTime);

                // On channel -2 a parser can return null to drop the message; on other channels a
                // null message is still raised.
                if (e.Channel == -2 && message == null)
                {
                    return;
                }
            }
            else
            {
                // Channels without a parser become Info messages with a CH- prefix; for example,
                // channel 7 gives the source CH-7.
                message = new LoggerMessage(LogLevel.Info, $"CH-{e.Channel}", e.Content ?? "", string.Empty);
            }

            LoggerMessage?.Invoke(this, new LoggerEventArgs(_ipEndPoint.Address, e.Channel, message));
        }

        /// <summary>
        /// Commands are dropped while disconnected; the stored flags are sent on the next Connect
        /// instead.
        /// </summary>
        private void SendData(string data)
        {
            if (IsConnected)
            {
                _loggerConnection.Write(data);
            }
        }

        public event LoggerEventHandler LoggerMessage;
        /// <summary>
        /// Takes effect on the next Connect. The shared endpoint object is updated in place, and
        /// the same values are passed to _loggerConfiguration.
        /// </summary>
        public void Configure(ControllerType ctrlType, IPAddress ipAddress, int port, int timeout)
        {
            _ctrlType = ctrlType;

            _ipEndPoint.Address = ipAddress;
            _ipEndPoint.Port = port;

            _timeout = timeout;

            _loggerConfiguration.Configure(ctrlType, ipAddress, port, timeout);
        }

        public void AddMessageParser(int channel, LoggerMessageParser messageParser)
        {
            // Dictionary.Add throws ArgumentException if a parser is already registered for the
            // channel.
            _messageParserMap.Add(channel, messageParser);
        }

        public bool TraceEnabled
        {
            get { return _traceEnabled; }
            set
            {
                // Only a change is sent, and only while connected; the stored value is replayed on
                // the next connect either way.
                if (_traceEnabled != value)
                {
                    _traceEnabled = value;
                    SendData(_traceEnabled ? CMD_TRACE_ON : CMD_TRACE_OFF);
                }
            }
        }

        public bool ExceptEnabled
        {
            get { return _exceptEnabled; }
            set
            {
                if (_exceptEnabled != value)
                {
                    _exceptEnabled = value;
                    SendData(_exceptEnabled ? CMD_EXCEPT_ON : CMD_EXCEPT_OFF);
                }
            }
        }

        public bool LoggerEnabled
        {
            get { return _loggerEnabled; }
            set
            {
                if (_loggerEnabled != value)
                {
                    _loggerEnabled = value;
                    SendData(_loggerEnabled ? CMD_LOGGER_ON : CMD_LOGGER_OFF);
                }
            }
        }

        /// <summary>
        /// Local messages use channel -3 and a null IP, the same markers Reconnect uses for its
        /// restored notice.
        /// </summary>
        public void WriteMessage(LogLevel level, string mainMsg, string details = null)
        {
            var message = new LoggerMessage(level, LOG_CHANNEL_SOURCE_JETSYM, mainMsg, details);
            LoggerMessage?.Invoke(this, new LoggerEventArgs(null, -3, message));
        }

        /// <summary>
        /// MinValue until the first successful connect; passed to parsers together with each
        /// message's content.
        /// </summary>
        private DateTime ControllerBootTime
        {
            get;
            set;
        }
    }
}
