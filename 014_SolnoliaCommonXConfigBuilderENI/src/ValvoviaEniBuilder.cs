/*
 * Provides one lazily created shared builder: Init creates an ENI file bound to the given I/O
 * manager and error handler, registers a logger with the message callback and turns on
 * version-string output, while Exit unregisters that logger.
 */
using System;
using System.Diagnostics;
using EcEniEngine;
using EcWin;

namespace Solnolia.CommonX.ConfigBuilderENI
{
    internal class ValvoviaEniBuilder : ValvoviaEniBuilderBase
    {
        private static ValvoviaEniBuilder _instance;

        public static ValvoviaEniBuilder Instance => _instance ?? (_instance = new ValvoviaEniBuilder());

        public static string LogFileName = "EniBuilder.log";

        public static string CmdLineVersionInfo => EcEniEngineApp.GetCmdLineVersionInfo("EniBuilder");
        
        /// <summary>
        /// Protected, so outside code gets the shared object through Instance.
        /// </summary>
        protected ValvoviaEniBuilder()
        {
        }

        public void Init(IEcEniFileIo ioManager, EcEniFile.IErrorHandler errorHandler, Action<TraceLevel, string> msgHandler)
        {
            EniFile = new EcEniFile(errorHandler, ioManager);
            InitLogger(msgHandler);
            EcEniEngineDefaults.WriteVersionStringToEni = true;
        }

        public void Exit()
        {
            UnregisterLogger();
        }
    }
}
