/*
 * Polls a controller's motion-control logger over a Jet32 register connection and raises each new
 * record as JSON-like text on the MC channel. Connect opens the adapter asynchronously, and a
 * background loop starts only if the logger version check passes; the loop reads the logger's
 * in-pointer every 700 ms. When the in-pointer has moved since the last pass, a LoggerDataReader
 * fetches register values in chunks and LoggerMessageData decodes them one record at a time. The
 * records are then reversed and raised. A new boot found by CheckBootTime sets _lastIndex to -1 so
 * the next pass rereads up to 40000 values, and clearing the adapter in Disconnect ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;

namespace Solnolia.Common.LoggerClient
{
    internal class LoggerConnectionMC : IDisposable
    {
        public event MessageReceivedEventHandler MessageReceived;

        public event EventHandler ConnectionLost;

        public static readonly TraceSwitch traceJet32Logger = new TraceSwitch("Jet32LoggerClient", "Jet32 Logger Client", Convert.ToInt32(TraceLevel.Off).ToString());
        private static readonly bool DEBUG_TRACE = false;

        private static readonly bool WRITE_DEBUG_FILE = false;
        private static readonly string DBG_PATH = @"D:\\MCLoggerConnection.dat";

        /// <summary>
        /// Pulls raw values from the logger's register window into a local buffer of 500 ints and
        /// hands them out record by record. _startIdx counts down from the given index toward
        /// _endIdx as chunks are read, while _readIdx and _writeIdx mark the unread part of
        /// _buffer.
        /// </summary>
        private class LoggerDataReader
        {
            private const int BUFFER_SIZE = 40000;

            //// number of MessageData items... they consist of 2 plus x ints, so about 40000 * (20 + 2) * 4 Bytes are transferred (worst case)
            private const int CHUNK_SIZE = 250;

            private readonly IJet32Adapter _jet32;
            private readonly int _count;

            private readonly uint _mcLogBaseRegister;

            private int _startIdx;
            private readonly int _endIdx;

            private int[] _buffer = new int[2 * CHUNK_SIZE];
            private int _readIdx = 0;
            private int _writeIdx = 0;

            public LoggerDataReader(IJet32Adapter jet32, int index, int count)
            {
                _jet32 = jet32;
                // A negative count, as when _lastIndex is -1 or the in-pointer moved backwards,
                // reads up to BUFFER_SIZE values. Example: _lastIndex 100 and index 130 give count
                // 30 and _endIdx 100.
                _count = ((count < 0) ? BUFFER_SIZE : count);

                var ct = _jet32.ConnectionParameter.ControllerInfo;

                // The register base comes from the adapter's own controller info, not from the
                // ControllerType passed to Connect.
                _mcLogBaseRegister = ct.Motion.MC.Register.Logger;

                _startIdx = index;

                _endIdx = _startIdx - _count;
            }

            /// <summary>
            /// Static, so every reader shares it and the out-pointer write and the data read that
            /// follows it stay paired even when several readers exist.
            /// </summary>
            private static readonly object syncObject = new object();

            public LoggerMessageData ReadNext()
            {
                LoggerMessageData result = null;

                // Records are returned while controller values remain or unread values are left in
                // the buffer; null ends the read, either here or when ReadMessage meets the end
                // marker or an invalid header.
                if ((_startIdx > _endIdx) || (_readIdx < _writeIdx))
                {
                    // Refills the buffer before a record could run past the written data, because
                    // one record can span up to MAX_LOGGER_PARAMCOUNT + 3 values.
                    if (_writeIdx < (_readIdx + LoggerMessageData.MAX_LOGGER_PARAMCOUNT + 3))
                    {
                        Refresh();
                    }

                    result = LoggerMessageData.ReadMessage(ref _buffer, ref _readIdx);
                }

                return result;
            }

            /// <summary>
            /// Unread values move to index 0, then up to CHUNK_SIZE new values are appended,
            /// followed by three 65535 values that make ReadMessage return null. A refill only
            /// happens with at most 22 unread values, so at most 22 + 250 + 3 entries are written,
            /// which fits in the 500-entry buffer.
            /// </summary>
            private void Refresh()
            {
                // move rest of buffer to beginning of buffer
                Array.Copy(_buffer, _readIdx, _buffer, 0, _writeIdx - _readIdx);
                _writeIdx = _writeIdx - _readIdx;
                _readIdx = 0;

                int count = _startIdx - _endIdx;
                if (count > 0)
                {
                    // data available in MC logger buffer
                    int requestedRecords = Math.Min(count, CHUNK_SIZE);

                    lock (syncObject)
                    {
                        // The out-pointer register at base + 1 is set to _startIdx before all
                        // values are read from the single register at base + 3 in same-register
                        // block mode.
                        SetOutPointer(_startIdx);
                        int[] data = _jet32.Register.ReadValues<int>(_mcLogBaseRegister + 3, requestedRecords, Jet32BlockMode.JET32_SAME_REG);

                        Array.Copy(data, 0, _buffer, _writeIdx, requestedRecords);

                        if (WRITE_DEBUG_FILE)
                        {
                            File.AppendAllLines(DBG_PATH, new string[] { String.Format("*** Start-Idx (Out-Pointer): {0}  ---   End-Idx: {1} \r\n", _startIdx, _endIdx) });
                            IEnumerable<string> lines = data.Take(requestedRecords).Select(i => i.ToString());
                            File.AppendAllLines(DBG_PATH, lines);
                        }
                    }
                    _writeIdx += requestedRecords;
                    // Example: with _startIdx 130 and _endIdx 100, one refill reads 30 values and
                    // leaves _startIdx at 100, so the next refill finds a count of 0.
                    _startIdx -= requestedRecords;
                }

                // mark end of valid data
                Array.Copy(new int[] { 65535, 65535, 65535 }, 0, _buffer, _writeIdx, 3);
            }

            private void SetOutPointer(int iNewOutPointer)
            {
                _jet32.Register.WriteValue<int>(_mcLogBaseRegister + 1, iNewOutPointer);
            }

            private int GetInPointer()
            {
                return _jet32.Register.ReadValue<int>(_mcLogBaseRegister + 2);
            }
        }

        private class LoggerMessageData
        {
            public const int MAX_LOGGER_PARAMCOUNT = 20;

            private readonly Int32 _millisSinceBoot;
            private readonly Int32 _messageId;
            private readonly Int32[] _paramData;
            private readonly string _json;

            /// <summary>
            /// Decodes one record at idx and moves idx past it; idx is written back only for a
            /// valid record, so a null result leaves it unchanged. A record is a timestamp and then
            /// a header, which either packs the message ID in its high 16 bits and the parameter
            /// count in its low 16 bits, or is the ID followed by a separate count value.
            /// </summary>
            public static LoggerMessageData ReadMessage(ref Int32[] data, ref int idx)
            {
                // working with a copy here
                var localIdx = idx;

                Int32 millisSinceBoot = data[localIdx++];
                Int32 header = data[localIdx++];

                Int32 paramCount = 0;
                // The header is treated as packed when it exceeds 65536, or when it is 1 and the
                // next value is above 1. Example: 0x00050002 gives two parameters and message ID
                // 5, and 1 followed by 7 gives one parameter and ID 0.
                if ((header > (Int32)Math.Pow(2, 16)) || ((header == 1) && (data[localIdx] > 1)))
                {
                    paramCount = (ushort)header;
                    header >>= 16;
                }
                else
                {
                    paramCount = data[localIdx++];
                }

                // A count above 20 is treated as invalid, so reading stops for the rest of the
                // buffer.
                if (paramCount > MAX_LOGGER_PARAMCOUNT)
                {
                    // discard the rest of the buffer - invalid chunck
                    return null;
                }

                // A negative ID, 65535 or Int32.MaxValue ends the read.
                if ((header < 0) || (header == 65535) || (header == Int32.MaxValue))
                {
                    return null;
                }

                Int32 count = 0;

                // For ID 0 or 1 with a single parameter, the value after the parameter is also
                // copied into paramData, but idx advances only by paramCount, so that value is
                // read again as the first value of the next record.
                if ((header == 0) || (header == 1))
                {
                    if (paramCount == 1)
                    {
                        count = 1;
                    }
                }

                Int32[] paramData = new Int32[paramCount + count];

                for (int i = 0; i < (paramCount + count); i++)
                {
                    paramData[i] = data[localIdx + i];
                }

                localIdx = localIdx + paramCount;

                // copy back local index data
                idx = localIdx;

                return new LoggerMessageData(millisSinceBoot, header, paramData);
            }

            private LoggerMessageData(Int32 millisSinceBoot, Int32 messageId, Int32[] paramData)
            {
                this._millisSinceBoot = millisSinceBoot;
                this._messageId = messageId;
                this._paramData = paramData;

                // The text is built once here and returned by ToString; it lists the three fields
                // as JSON members inside braces.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"\"MillisSinceBoot\": {this._millisSinceBoot}, ");
                sb.AppendLine($"\"MessageID\": {this._messageId}, ");
                sb.AppendLine("\"ParamData\": [" + string.Join(", ", this._paramData) + "]");
                this._json = "{" + sb + "}";
            }

            public Int32 MillisSinceBoot
            {
                get { return _millisSinceBoot; }
            }

            public Int32 MessageID
            {
                get { return _messageId; }
            }

            public Int32[] ParamData
            {
                get { return _paramData; }
            }

            public override string ToString()
            {
                return _json;
            }
        }

        private IJet32Adapter _jet32;
        private bool _disposed;
        /// <summary>
        /// The in-pointer seen on the last completed pass; it starts at 0, and -1 requests a full
        /// reread.
        /// </summary>
        private int _lastIndex;

        private const int UPDATE_INTERVAL = 700;

        public LoggerConnectionMC()
        {
            _jet32 = null;

            if (WRITE_DEBUG_FILE)
            {
                File.WriteAllLines(DBG_PATH, new string[] { "==== " + DateTime.Now + " ====", "" });
            }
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
                    if (_jet32 != null && _jet32.ConnectionState != JetConnectionState.Closed)
                    {
                        try
                        {
                            _jet32.Disconnect();
                        }
                        catch (Exception)
                        {
                            // consume exception
                        }
                    }

                    _jet32 = null;
                }
                _disposed = true;
            }
        }

        public bool Connected
        {
            get
            {
                return ((_jet32 != null) && (_jet32.ConnectionState != JetConnectionState.Closed));
            }
        }

        public void Connect(ControllerType ctrlType, IPEndPoint ipEndPoint, int timeout = 2000)
        {
            // Returns without connecting when the controller type has no MC support.
            if (!ctrlType.Motion.MC.IsSupported) return;

            try
            {
                Disconnect();

                var connParam = new JetConnectionParam.Ethernet(ctrlType.ID, ipEndPoint.Address, ipEndPoint.Port, timeout, true, false);

                _jet32 = Jet32Adapter.Get(connParam);
                // The callback runs once the connection attempt finishes; the register numbers are
                // stored before the receiver starts because GetInPointer depends on
                // _mcLogBaseRegister.
                _jet32.ConnectAsync(result =>
                {
                    if (result == Jet32Adapter.ConnectResult.succeeded)
                    {
                        var ri = ctrlType.Motion.MC.Register;

                        _mcLogBaseRegister = ri.Logger;
                        _ctrlTimeRegister = ri.Time;

                        if (IsMcLoggerAvailable(_jet32.Register, ri.Version))
                        {
                            StartReceiverThread();
                        }
                        else
                        {
                            Disconnect();
                        }
                    }
                });
            }
            catch (Exception)
            {
                // A failure while starting the connection leaves no adapter, so Connected reports
                // false.
                _jet32 = null;
            }
        }

        private static bool IsMcLoggerAvailable(IJet32Register regAccess, uint regNoVersion)
        {
            var major = regAccess.ReadValue<int>(regNoVersion);
            var minor = regAccess.ReadValue<int>(regNoVersion + 1);

            // Builds one version number: a minor above 1000 is used as it is, otherwise major is
            // multiplied by 100000 and minor is added, so major 1 and minor 97 give 100097. The
            // result is true only below version 1.98.
            int mmrr = (minor > 1000) ? minor : (100000 * major) + minor;

            var ver = NumberUtilities.IntToVersion(mmrr);

            return ver.CompareTo(new Version(1, 98, 0, 0)) < 0;
        }

        public void Disconnect()
        {
            try
            {
                if (Connected)
                {
                    _jet32.Disconnect();
                }
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                _jet32 = null;
                // Setting _checkBootTime makes the next receive pass compare the controller's boot
                // time again.
                _checkBootTime = true;
            }
        }

        private void StartReceiverThread()
        {
            Task.Factory.StartNew(Receive);
        }

        private DateTime _controllerBootTime = DateTime.MinValue;
        private bool _checkBootTime = true;

        private uint _mcLogBaseRegister;
        private uint _ctrlTimeRegister;

        private void Receive()
        {
            // The loop ends when Disconnect clears _jet32, because Connected then reads false.
            while (Connected)      // poll connection state
            {
                if (_checkBootTime)
                {
                    CheckBootTime();
                }

                try
                {
                    var inPointer = GetInPointer();

                    if (inPointer != _lastIndex)
                    {
                        // Example: a last index of 100 and an in-pointer of 130 read 30 values.
                        var count = (_lastIndex == -1) ? -1 : inPointer - _lastIndex;

                        var logReader = new LoggerDataReader(_jet32, inPointer, count);

                        List<LoggerMessageData> logBuffer = new List<LoggerMessageData>();

                        LoggerMessageData msg;
                        while ((msg = logReader.ReadNext()) != null)
                        {
                            logBuffer.Add(msg);
                        }
                        logBuffer.Reverse(); // restore order of reception

                        foreach (LoggerMessageData line in logBuffer)
                        {
                            // trigger events
                            try
                            {
                                // Each event runs in its own try block, so an exception from one
                                // handler neither stops the remaining records nor skips the update
                                // of _lastIndex.
                                MessageReceived?.Invoke(this, new MessageReceivedEventArgs(LoggerConstants.LOG_CHANNEL_MC, line.ToString()));
                            }
                            catch (Exception)
                            {
                                // ignore
                            }
                        }

                        // _lastIndex is updated only after every record was raised; an exception
                        // before this point leaves it unchanged, so the same range is read again
                        // on the next pass.
                        _lastIndex = inPointer;
                    }

                    Thread.Sleep(UPDATE_INTERVAL);
                }
                catch (Exception ex)
                {
                    // Reached when the adapter reports closed; ConnectionLost is raised and the
                    // loop ends.
                    if (!Connected)
                    {
                        Disconnect();
                        ConnectionLost?.Invoke(this, EventArgs.Empty);
                        break;
                    }

                    if (ex.InnerException is SocketException sockEx &&
                        sockEx.SocketErrorCode == SocketError.TimedOut)
                    {
                        Trace.TraceInformation("*** MC Logger: Receive Socket Timeout");
                    }
                    else
                    {
                        // Other errors schedule a boot-time check on the next pass, which resets
                        // _lastIndex to -1 if the controller has booted again.
                        _checkBootTime = true;
                        Trace.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// A boot time more than 10 seconds later than the stored one counts as a new boot, and the
        /// stored time starts at DateTime.MinValue. The flag is cleared only while the adapter is
        /// open, so the check repeats on each pass until then.
        /// </summary>
        private void CheckBootTime()
        {
            var jetLocal = _jet32;
            if (jetLocal != null && jetLocal.ConnectionState == JetConnectionState.Open)
            {
                DateTime bootTime = LoggerUtilities.GetControllerBootTime(_jet32.ConnectionParameter);
                var diff = bootTime.Subtract(_controllerBootTime);
                if (diff.TotalSeconds > 10)
                {
                    _controllerBootTime = bootTime;
                    _lastIndex = -1;
                }
                _checkBootTime = false;
            }
        }

        //-- Properties -------------------------------------------------------------------------------
        private int ControllerMillis
        {
            get
            {
                return _jet32.Register.ReadValue<int>(_ctrlTimeRegister);
            }
        }

        //-- Functions --------------------------------------------------------------------------------
        private int GetInPointer()
        {
            int inPointer = _jet32.Register.ReadValue<int>(_mcLogBaseRegister + 2);

            return inPointer;
        }
    }
}
