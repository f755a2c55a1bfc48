/*
 * Event data for one logger message: the source IP, the channel number and the parsed message, all
 * fixed at construction.
 */
using System;
using System.Net;

namespace Solnolia.Common.LoggerClient
{
    public class LoggerEventArgs : EventArgs
    {
        public LoggerEventArgs(IPAddress ip = null, int channel = -1, LoggerMessage message = null)
        {
            IP = ip;
            Channel = channel;
            Message = message;
        }

        public IPAddress IP { get; private set; }
        public int Channel { get; private set; }
        public LoggerMessage Message { get; private set; }

        /// <summary>
        /// Message must be set, because its Message and Details are read without a null check.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}. {2}", IP, Message.Message, Message.Details);
        }
    }
}
