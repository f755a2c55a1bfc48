/*
 * Translates ENI engine notification codes into trace levels and passes them as formatted text to
 * the callback given at construction; codes below the info threshold produce no message.
 */
using System;
using System.Diagnostics;
using EcEniEngine;

namespace Solnolia.CommonX.ConfigBuilderENI
{
    internal class EniBuilderErrorHandler : EcEniFile.IErrorHandler
    {
        private readonly Action<TraceLevel, string> msgHandler;

        public EniBuilderErrorHandler(Action<TraceLevel, string> msgHandler)
        {
            this.msgHandler = msgHandler;
        }

        public void HandleEniEngineNotification(EcEniEngineCode code, params object[] args)
        {
            var traceLevel = TraceLevel.Verbose;
            // Thresholds are tested from highest to lowest, so a code at or above ERROR_LEVEL is
            // reported as Error rather than Warning.
            if (code >= EcEniEngineCode.ERROR_LEVEL)
            {
                traceLevel = TraceLevel.Error;
            }
            else if (code >= EcEniEngineCode.WARN_LEVEL)
            {
                traceLevel = TraceLevel.Warning;
            }
            else if (code >= EcEniEngineCode.INFO_LEVEL)
            {
                traceLevel = TraceLevel.Info;
            }
            else
            {
                // do nothing...
                return;
            }
            // The code's name is used as the format string and filled from args, with an
            // "EniEngine: " prefix added.
            msgHandler(traceLevel, "EniEngine: " + string.Format(EcEniEngineCodeHelper.GetName(code), args)); 
        }
    }
}
