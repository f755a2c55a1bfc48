/*
 * Reads a TCP byte stream from the controller's logger on a background task and turns it into
 * MessageReceived events. Incoming bytes collect in a growing buffer. Binary debug frames, which
 * start with 0x05 0xA0 and carry a length field, are cut out and dropped; when the debug
 * extensions option is on, a restart event inside a frame is reported on the debug channel. The
 * text around the frames is decoded as code page 850 and split into CRLF-terminated lines. A line
 * of the form ESC, channel number, colon, message is raised on that channel, plain text goes to
 * the STX trace channel, and malformed escape lines go to the JetSym channel. The receiver stops
 * once Disconnect replaces tcpClient, and raises ConnectionLost when the peer closes the
 * connection.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Solnolia.Common.LoggerClient
{
    internal class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(int channel, string content)
        {
            Channel = channel;
            Content = content;
        }

        public int Channel { get; }
        public string Content { get; }
    }

    internal class LoggerConnection : IDisposable
    {
        public event MessageReceivedEventHandler MessageReceived;

        public event EventHandler ConnectionLost;

        public static readonly TraceSwitch traceJet32Logger = new TraceSwitch("Jet32LoggerClient", "Jet32 Logger Client", Convert.ToInt32(TraceLevel.Off).ToString());
        private static Encoding ENCODING_CP850 = Encoding.GetEncoding(850);
        /// <summary>
        /// Matches one complete escape message: ESC, decimal channel digits, a colon, then any text
        /// including line feeds, ending in CRLF; ProcessEscapeMessage appends that CRLF before
        /// matching.
        /// </summary>
        private static readonly Regex rxEscMessage = new Regex("^\\e(?<channel>[0-9]+):(?<message>(.|\\n)*)\\r\\n$");

        private bool _disposed;
        private TcpClient tcpClient = new TcpClient();
        /// <summary>
        /// Holds decoded text that has not yet ended in a CRLF, carried over between calls of
        /// ProcessReceivedData.
        /// </summary>
        private string msgBuffer = string.Empty;

        public LoggerConnection()
        {
            // The receive size also sets the size of the read buffer and the starting size of the
            // frame buffer in Receive, which begins at twice this value.
            tcpClient.ReceiveBufferSize = 8192;
            tcpClient.SendBufferSize = 8192;
            tcpClient.NoDelay = true;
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
                    tcpClient?.Dispose();
                    tcpClient = null;
                }
                _disposed = true;
            }
        }

        public bool Connected => tcpClient.Connected;

        public void Connect(IPEndPoint ipEndPoint, int timeout = 2000)
        {
            try
            {
                tcpClient.Connect(ipEndPoint.Address, ipEndPoint.Port);
                // The read timeout makes a blocking Read in Receive fail after this many
                // milliseconds instead of waiting indefinitely; Receive logs that timeout and
                // keeps polling.
                tcpClient.GetStream().ReadTimeout = timeout;
                StartReceiverThread();
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                // A failed connect is swallowed, and replacing the client gives the next Connect
                // attempt an unused TcpClient while Connected reports false.
                if (!tcpClient.Connected)
                {
                    tcpClient = new TcpClient();
                }
            }
        }

        public void Disconnect()
        {
            try
            {
                if (tcpClient.Connected)
                {
                    tcpClient.GetStream().Close();
                    tcpClient.Close();
                }
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                // Swapping in a new TcpClient also ends the receiver task, which exits once its
                // captured client no longer equals tcpClient.
                tcpClient.Dispose();
                tcpClient = new TcpClient();
            }
        }

        public void Write(string message)
        {
            try
            {
                // Text is sent as code page 850; write errors are only printed to the console, so
                // callers never receive an exception from here.
                var buffer = ENCODING_CP850.GetBytes(message);
                var stream = tcpClient.GetStream();
                stream.Write(buffer, 0, buffer.Length);
                stream.Flush();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void StartReceiverThread()
        {
            Task.Factory.StartNew(Receive);
        }

        private void Receive()
        {
            // The client is captured so that a Disconnect from another thread, which replaces
            // tcpClient, is detected by comparing references.
            var client = tcpClient;
            var buffer = new byte[tcpClient.ReceiveBufferSize * 2];
            int idx = 0;

            var readBuffer = new byte[tcpClient.ReceiveBufferSize];
            while (client == tcpClient && client.Connected)      // poll connection state
            {
                try
                {
                    // When nothing is waiting, a 250 ms pause comes before the Read, which then
                    // blocks for up to the read timeout.
                    if (client.Available == 0) Thread.Sleep(250);

                    Array.Clear(readBuffer, 0, readBuffer.Length);
                    int recvBytes = client.GetStream().Read(readBuffer, 0, readBuffer.Length);
                    // Data read after the client was replaced is discarded without parsing.
                    if (client != tcpClient) break;
                    if (recvBytes == 0) // connection aborted
                    {
                        Disconnect();
                        ConnectionLost?.Invoke(this, EventArgs.Empty);
                        break;
                    }

                    // Grows the accumulation buffer to double its size, or to exactly the size
                    // needed if that is larger, so unparsed bytes are kept.
                    if (idx + recvBytes > buffer.Length) Array.Resize(ref buffer, Math.Max(buffer.Length * 2, idx + recvBytes));
                    Array.Copy(readBuffer, 0, buffer, idx, recvBytes);
                    idx += recvBytes;

                    // Each pass removes either a complete debug frame at the start of the buffer
                    // or the text in front of the next frame, and shifts the rest to index 0; the
                    // loop stops while a frame is still incomplete.
                    while (idx > 0)
                    {
                        int pos = GetDebugFramePosition(ref buffer, idx);

                        // A frame starts at index 0. Example: with idx 40 and a length field of
                        // 16, the frame takes 30 bytes; those are dropped and the remaining 10
                        // move to the front.
                        if (pos == 0)
                        {
                            if (idx < 2) break;
                            int offset = GetDebugFrameLength(ref buffer, idx);
                            // A negative offset means the 14-byte header is incomplete, and idx
                            // below offset means the frame body has not fully arrived; in both
                            // cases the loop waits for the next read.
                            if ((offset < 0) || (idx < offset)) break;

                            int remainder = idx - offset;
                            if (remainder > 0) Array.Copy(buffer, offset, buffer, 0, remainder);
                            Array.Clear(buffer, remainder, buffer.Length - remainder);
                            idx = remainder;
                        }
                        else
                        {
                            // A negative position means there is no frame marker, so all buffered
                            // bytes are text; otherwise only the bytes before the marker are
                            // decoded. Example: 'AB' followed by 0x05 0xA0 gives pos 2, so 'AB' is
                            // processed and the frame moves to index 0.
                            int length = (pos < 0) ? idx : pos;
                            if (length > 0)
                            {
                                var cp850Str = ENCODING_CP850.GetString(buffer, 0, length);
                                ProcessReceivedData(cp850Str);

                                int remainder = idx - length;
                                if (remainder > 0)
                                {
                                    Array.Copy(buffer, length, buffer, 0, remainder);
                                    Array.Clear(buffer, remainder, buffer.Length - remainder);
                                }
                                idx = remainder;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors that happen after the client was replaced end the loop without being
                    // logged.
                    if (client != tcpClient) break;
                    if (!tcpClient.Connected)
                    {
                        Disconnect();
                        ConnectionLost?.Invoke(this, EventArgs.Empty);
                        break;
                    }

                    // A read timeout only means that no data arrived, so it is traced and the loop
                    // polls again.
                    if (ex.InnerException is SocketException sockEx &&
                        sockEx.SocketErrorCode == SocketError.TimedOut)
                    {
                        Trace.TraceInformation("Logger connection (receive socket): no data received within the given timeout");
                    }
                    else
                    {
                        Trace.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first 0x05 that is followed by 0xA0. A 0x05 in the last
        /// position is also returned, so the text before it is released while that byte waits for
        /// the next read; if the next byte is not 0xA0, a later scan passes over it and it is
        /// decoded as text.
        /// </summary>
        private static int GetDebugFramePosition(ref byte[] buffer, int length)
        {
            for (int i = 0; i < length; i++)
            {
                if (buffer[i] == DBG_SYNC_0)
                {
                    if (i < (length - 1))
                    {
                        if (buffer[i + 1] == DBG_SYNC_1)
                        {
                            return i;
                        }
                    }
                    else
                    {
                        // syncTag0 at last buffer position,
                        // the decision is made once more data is available
                        return i;
                    }
                }
            }
            return -1;
        }

        private const byte DBG_SYNC_0 = 0x05;
        private const byte DBG_SYNC_1 = 0xA0;

        /// <summary>
        /// Gives the total size of the frame at index 0, or -1 while the 14-byte header is
        /// incomplete, and throws if bytes 0 and 1 are not the sync pair. The 16-bit length is
        /// big-endian in bytes 12 and 13; for example, 0x01 0x02 gives 258 and a total of 272.
        /// </summary>
        private int GetDebugFrameLength(ref byte[] buffer, int length)
        {
            if (length < 14)
            {
                return -1;
            }

            if ((buffer[0] != DBG_SYNC_0) || (buffer[1] != DBG_SYNC_1))
            {
                throw new ArgumentException("Sync-Header of DebugFrame expected");
            }

            int frameLength = (buffer[12] << 8) | buffer[13];

            int debugFrameLenNotOK = 14 + frameLength; // SyncTag0 + SyncTag1 + timestamp + channel + logLevel + frame length + frame


            // Without the debug extensions option the frame is only measured. With it, a frame
            // whose byte 14 is 2 carries a big-endian 32-bit restart option in bytes 16 to 19,
            // which is reported as text on the debug channel.
            if (!SpecialOptions.Eval.LoggerDebugExtensions) return debugFrameLenNotOK;

            var logLevelFrame = buffer[14];
            if (logLevelFrame == 0x2)
            {
                // extract data from debug frame
                byte[] data = buffer.Skip(16).Take(4).ToArray();

                // convert from big endian to little endian
                if (BitConverter.IsLittleEndian) Array.Reverse(data);
                int restartOption = BitConverter.ToInt32(data, 0);

                var handler = MessageReceived;
                handler?.Invoke(this, new MessageReceivedEventArgs(LoggerConstants.LOG_CHANNEL_DEBUG, "STX-VM restart event: " + RestartOptionToString(restartOption)));
            }

            return debugFrameLenNotOK;
        }

        /// <summary>
        /// Values 0 to 3 get a name; any other value is shown as its decimal number.
        /// </summary>
        private static string RestartOptionToString(int restartOption)
        {
            switch (restartOption)
            {
                case 0:
                    return "ShutDown";
                case 1:
                    return "Startup";
                case 2:
                    return "Reload";
                case 3:
                    return "Running";
            }

            return Convert.ToString(restartOption);
        }

        /// <summary>
        /// Removes EOT characters, appends the text to msgBuffer, releases the complete part and
        /// keeps any unfinished tail for the next call.
        /// </summary>
        private void ProcessReceivedData(string data)
        {
            if (string.IsNullOrEmpty(data)) return;

            data = ProcessEOT(data);

            msgBuffer += data;

            int bufferLength = -1;
            // The cut point is just after the last CRLF. Without a CRLF, text before the last ESC
            // is released, since the ESC starts a new message; an ESC at index 0 gives a cut of 0,
            // so nothing is released. Without either, text waits until msgBuffer exceeds 32768
            // characters and is then released whole.
            var pos = msgBuffer.LastIndexOf(CRLF, StringComparison.Ordinal);
            if (pos < 0)
            {
                var esc = msgBuffer.LastIndexOf(ESC);
                if (esc >= 0)
                {
                    bufferLength = esc;
                }
                else
                {
                    if (msgBuffer.Length > 32768)
                    {
                        bufferLength = msgBuffer.Length;
                    }
                }
            }
            else
            {
                bufferLength = pos + CRLF.Length;
            }

            if (bufferLength < 0) return;

            var completeMessages = msgBuffer.Substring(0, bufferLength);
            msgBuffer = (msgBuffer.Length > bufferLength) ? msgBuffer.Substring(bufferLength) : string.Empty;

            // Empty entries produced by consecutive CRLF pairs are dropped.
            var msgArr = completeMessages.Split(new string[] { CRLF }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string message in msgArr)
            {
                // The last ESC decides the case: no ESC means plain trace text, an ESC only at
                // index 0 means a single escape message, and an ESC further in means trace text
                // and escape messages mixed on one line.
                var escOffset = message.LastIndexOf(ESC);
                if (escOffset < 0)
                {
                    // no esc found, use -1 as server message indicator
                    MessageReceived?.Invoke(this, new MessageReceivedEventArgs(LoggerConstants.LOG_CHANNEL_STX_TRACE, message));
                }
                else if (escOffset == 0)
                {
                    // esc information only
                    ProcessEscapeMessage(message + CRLF);
                }
                else
                {
                    /// special case where a error message occurred:
                    /// message now contains trace message + esc message
                    var infoMsg = message.Substring(0, escOffset);
                    var escMsg = message.Substring(escOffset);

                    var infoMsgStartPos = infoMsg.IndexOf(ESC);
                    if (infoMsgStartPos < 0)
                    {
                        // No esc, everything after is info message
                        MessageReceived?.Invoke(this, new MessageReceivedEventArgs(LoggerConstants.LOG_CHANNEL_STX_TRACE, infoMsg));
                    }
                    else
                    {
                        // info message is from start up to ESC
                        var info = message.Substring(0, infoMsgStartPos);
                        // Text before the first ESC goes to the trace channel, then each
                        // ESC-separated piece before the last ESC is rebuilt with ESC and CRLF and
                        // parsed on its own.
                        MessageReceived?.Invoke(this, new MessageReceivedEventArgs(LoggerConstants.LOG_CHANNEL_STX_TRACE, info));
                        // each escape message up to the next ESC is raised on its own
                        foreach (var escapedMessage in infoMsg.Substring(infoMsgStartPos + 1).Split(ESC))
                            ProcessEscapeMessage(ESC + escapedMessage + CRLF);
                    }
                    // Example: 'stopped' followed by ESC and '5:halt' raises 'stopped' on the
                    // trace channel and then 'halt' on channel 5.
                    ProcessEscapeMessage(escMsg + CRLF);
                }
            }
        }

        private string ProcessEOT(string buffer)
        {
            // Every EOT character (char 3) is removed before the text is buffered and split into
            // lines.
            return buffer.Replace(Convert.ToString(EOT), string.Empty);
        }

        private const char EOT = (char)3;
        private const char ESC = (char)27;
        private const string CRLF = "\r\n";

        private void ProcessEscapeMessage(string buffer)
        {
            if (string.IsNullOrEmpty(buffer)) return;

            var match = rxEscMessage.Match(buffer);
            if (match.Success)
            {
                // The channel is the decimal number after ESC; the message keeps any inner line
                // feeds but not the final CRLF.
                int channel = int.Parse(match.Groups["channel"].Value);
                string message = match.Groups["message"].Value;
                MessageReceived?.Invoke(this, new MessageReceivedEventArgs(channel, message));
            }
            else
            {
                // Text that does not fit the escape format is passed on whole, under a header
                // line, on the JetSym channel instead of being dropped.
                string strExcMsg = "Invalid message format" + CRLF + CRLF + buffer + "}";
                MessageReceived?.Invoke(this, new MessageReceivedEventArgs(LoggerConstants.LOG_CHANNEL_JETSYM, strExcMsg));
            }
        }
    }
}
