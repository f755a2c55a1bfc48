/*
 * Wraps a MotionCommandLogger for COM callers. Start resolves the hardware configuration, always
 * passing an empty project path, and starts the logger only when a configuration is found. Log
 * passes that stored configuration with each entry, and Stop ends logging. Each call writes
 * exceptions to Trace and returns false instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Programming.Conversion;

namespace Solnolia.Motion.Interop
{
    [Guid("797183F6-7A73-4F8E-9352-90F55483CB0D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MotionCommandLoggerAdapter : IMotionCommandLoggerAdapter
    {
        private readonly IMotionCommandLogger logger;

        /// <summary>
        /// Set by each Start call, even to null, and read by every later Log call.
        /// </summary>
        private IHardwareConfiguration hardwareConfig;

        public MotionCommandLoggerAdapter()
        {
            logger = new MotionCommandLogger();
        }

        public bool IsEnabled
        {
            get { return logger.IsEnabled; }
        }

        /// <summary>
        /// True only when a configuration was found and the logger started without throwing.
        /// </summary>
        public bool Start(IntPtr hwmClient, string projectName, string configName, string version)
        {
            //obviously not used
            string projectPath = "";
            bool isSuccess = false;
            try
            {
                hardwareConfig = MotionAdapterUtilities.GetHardwareConfiguration(hwmClient, projectName, projectPath, configName);
                if (hardwareConfig != null)
                {
                    logger.Start(projectName, hardwareConfig, version);
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// Does not check that Start succeeded; the stored configuration, possibly null, is passed
        /// as is. Returns true unless the logger throws.
        /// </summary>
        public bool Log(string filename, int line, string wizardString, string stStxCode)
        {
            bool isSuccess = false;

            try
            {
                logger.Log(filename, line, hardwareConfig, wizardString, stStxCode);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// True unless the logger throws while stopping.
        /// </summary>
        public bool Stop()
        {
            bool isSuccess = false;
            try
            {
                logger.Stop();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return isSuccess;
        }
    }
}
