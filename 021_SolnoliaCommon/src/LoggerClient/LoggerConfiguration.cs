/*
 * Reads and writes a controller's logger settings for one channel through remote procedure calls:
 * which log levels are on, plus a filter list of up to ten main and sub ID pairs. Configure must
 * run first, because it stores the connection parameters that every later call uses. Each read or
 * write goes through RemoteCall, which opens a new adapter connection, makes one call against the
 * fixed target and disconnects again. Writes pass through ExecuteCommand, which turns any non-zero
 * return code from the device into an RpcException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;

namespace Solnolia.Common.LoggerClient
{
    public class LoggerConfiguration
    {
        public const int OBJECT_ARRAY_SIZE = 10;
         
        /// <summary>
        /// Function numbers sent as the third RpcTarget value; Reset is 1 and the following members
        /// count up from it, so ReadConfig is 2 and WriteConfig is 3.
        /// </summary>
        private enum LoggerFunction
        {
            Reset = 1,
            ReadConfig,
            WriteConfig
        };

        /// <summary>
        /// Sequential layout with 4-byte packing keeps the marshaled fields in declaration order;
        /// WriteConfiguration sets each flag to 1 for enabled or 0 for disabled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct LogLevelConfig
        {
            public int logError;
            public int logWarning;
            public int logInfo;
            public int logVerbose;
            public int logDebug;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct LoggerObject
        {
            public int mainID;
            public int subID;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct LoggerObjectFilter
        {
            public uint objectCount;

            /// <summary>
            /// The marshaler always transfers exactly OBJECT_ARRAY_SIZE entries, which is why
            /// WriteConfiguration pads the array to ten and objectCount tells how many entries are
            /// real.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = OBJECT_ARRAY_SIZE)]
            public LoggerObject[] objectList;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct LoggerConfig
        {
            public int channel;
            public LogLevelConfig logLevelConfig;
            public LoggerObjectFilter filterConfig;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct OutDataReturnCode
        {
            public readonly int ReturnCode;
        };

        private JetConnectionParam _connParam;

        public void Configure(ControllerType ctrlType, IPAddress ipAddress, int port, int timeout)
        {
            _connParam = new JetConnectionParam.Ethernet(ctrlType.ID, ipAddress, port, timeout, false, false);
        }

        public void Configure(JetConnectionParam connParam)
        {
            _connParam = connParam;
        }

        public LogLevel GetLogLevel(int channel)
        {
            return LogLevel.Info;
        }

        public (LogLevelConfig, IEnumerable<LoggerObject>) ReadConfiguration(int channel)
        {
            var inData = new RpcGenericData<int>(channel);
            var outData = new RpcGenericData<LoggerConfig>();
            RemoteCall((int) LoggerFunction.ReadConfig, inData, outData);
            // Only the first objectCount entries are real and the rest of the fixed array is
            // padding; if objectCount is larger than the array, Take just returns all ten.
            List<LoggerObject> objList = outData.Data.filterConfig.objectList.Take((int) outData.Data.filterConfig.objectCount).ToList();
            return (outData.Data.logLevelConfig, objList);
        }

        public void WriteConfiguration(int channel, LogLevel minLogLevel)
        {
            // A flag is set when minLogLevel compares greater than or equal to its level, so which
            // flags come out set follows the numeric order of the LogLevel members.
            var logLevelConfigNew = new LogLevelConfig
            {
                logError   = (minLogLevel >= LogLevel.Error)   ? 1 : 0,
                logWarning = (minLogLevel >= LogLevel.Warning) ? 1 : 0,
                logInfo    = (minLogLevel >= LogLevel.Info)    ? 1 : 0,
                logVerbose = (minLogLevel >= LogLevel.Verbose) ? 1 : 0,
                logDebug   = (minLogLevel >= LogLevel.Debug)   ? 1 : 0,
            };
            // An empty filter list is written as objectCount 0 with ten zero pairs.
            var objListNew = new List<LoggerObject> { Capacity = 0 };
            WriteConfiguration(channel, logLevelConfigNew, objListNew);
        }

        public void WriteConfiguration(int channel, LogLevelConfig logLevelConfig, IEnumerable<LoggerObject> objList)
        {
            var allObjects = objList.ToList();
            // Example: with 12 objects, the first 10 are sent and objectCount is 10; with 3
            // objects, 7 zero pairs are appended and objectCount is 3.
            var first10Objects = allObjects.Take(OBJECT_ARRAY_SIZE).ToList();
            first10Objects.AddRange(Enumerable.Repeat(new LoggerObject {mainID = 0, subID = 0}, OBJECT_ARRAY_SIZE - first10Objects.Count));

            var config = new LoggerConfig
            {
                channel = channel,
                logLevelConfig = logLevelConfig,
                filterConfig = new LoggerObjectFilter
                {
                    objectCount = (uint) Math.Min(OBJECT_ARRAY_SIZE, allObjects.Count()),
                    objectList = first10Objects.ToArray()
                }
            };
            ExecuteCommand(LoggerFunction.WriteConfig, config);
        }

        private void ExecuteCommand<S>(LoggerFunction rpcFunction, S inParams)
            where S : struct
        {
            var inData = new RpcGenericData<S>(inParams);
            var outData = new RpcGenericData<OutDataReturnCode>();
            RemoteCall((int)rpcFunction, inData, outData);
            // The reply holds only a return code, and any non-zero value is raised as an
            // RpcException that carries that code.
            if (outData.Data.ReturnCode != 0)
            {
                throw new RpcException("Device command execution failed", outData.Data.ReturnCode);
            }
        }

        private void RemoteCall(int rpcFunction, RpcData inData, RpcData outData)
        {
            var rpcTarget = new RpcTarget(-4, 0, rpcFunction);
            IJet32Adapter adapter = null;
            try
            {
                // A fresh adapter is obtained and connected for every call, using whatever
                // parameters Configure stored last.
                adapter = Jet32Adapter.Get(_connParam);
                adapter.Connect();
                adapter.RPC.RemoteCall(rpcTarget, inData, outData);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Disconnect runs even when the call threw; its own errors are only printed to the
                // console, so an exception from the call itself still propagates.
                if (adapter != null)
                {
                    try
                    {
                        adapter.Disconnect();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            }
        }
    }
}
