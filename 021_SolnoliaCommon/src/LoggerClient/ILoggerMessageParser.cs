/*
 * Turns a raw logger string, with a time base, into a LoggerMessage; SetContext supplies the
 * hardware configuration.
 */
using System;
using Solnolia.Common.Hardware;

namespace Solnolia.Common.LoggerClient
{
    public interface ILoggerMessageParser
    {
        void SetContext(IHardwareConfiguration hwConfig);

        LoggerMessage ParseMessage(string message, DateTime timeBase);
    }
}
