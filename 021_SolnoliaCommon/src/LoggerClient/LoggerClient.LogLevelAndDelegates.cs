using System;

namespace Solnolia.Common.LoggerClient
{
    public enum LogLevel
    {
        NULL = -1,
        Error = 0,
        Warning = 1,
        Info = 2,
        Verbose = 3,
        /// <summary>
        /// Value 4 is unused. Debug is 5, and NULL is -1, below Error.
        /// </summary>
        Debug = 5,
        /// <summary>
        /// The output window (010) shows these two on the Info background.
        /// </summary>
        ServerResponse = 6,
        InternalPacketInfo = 7
    }

    public delegate void LoggerEventHandler(object sender, LoggerEventArgs e);
    public delegate LoggerMessage LoggerMessageParser(string message, DateTime timeBase);
}
