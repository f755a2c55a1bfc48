/*
 * Logger client contract, configured with controller type, IP address, port and timeout. It raises
 * LoggerMessage and accepts one parser for each channel number, to turn raw text into
 * LoggerMessage objects.
 */
using System;
using System.Net;

using Solnolia.Common.Hardware;

namespace Solnolia.Common.LoggerClient
{
    public interface ILoggerClient
       : IDisposable
    {
        event LoggerEventHandler LoggerMessage;

        void Configure(ControllerType ctrl, IPAddress ipAddress, int port, int timeout);
        void AddMessageParser(int channel, LoggerMessageParser messageParser);

        bool TraceEnabled { get; set; }
        bool ExceptEnabled { get; set; }
        bool LoggerEnabled { get; set; }

        void SetOnline(bool online);
        bool IsConnected { get; }
        bool IsOnline { get; }

        /// <summary>
        /// details defaults to null, so a message can carry only its main text.
        /// </summary>
        void WriteMessage(LogLevel level, string mainMsg, string details = null);
    }
}
