using System;

namespace Solnolia.Common.LoggerClient
{
    /// <summary>
    /// The handler is internal while its args type is public, so code outside this assembly can use
    /// the args but not this delegate.
    /// </summary>
    internal delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);

    /// <summary>
    /// Represents a STANDARD_MSG
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(int channel, string message)
        {
            _channel = channel;
            _message = message;
        }

        /// <summary>
        /// Assigned only in the constructor, and the properties have no setters.
        /// </summary>
        private int _channel;
        /// <summary>
        /// server's channel number
        /// </summary>
        public int Channel
        {
            get { return _channel; }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
        }
    }
}
