/*
 * Wraps a MotionCommandConverter for COM callers so they can turn wizard strings into API text for
 * one hardware configuration. Configure must succeed first: it resets the converter and stores the
 * configuration for later Convert calls. Failures are written to Trace and reported as false or
 * null, never thrown to the caller.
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
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7833D8AB-D6B3-47DD-983B-BC5F28D462E9")]
    [ComVisible(true)]
    public class MotionCommandConverterAdapter : IMotionCommandConverterAdapter
    {
        /// <summary>
        /// One converter per adapter; Configure clears its state on every reconfiguration.
        /// </summary>
        private readonly IMotionCommandConverter converter;

        private IHardwareConfiguration hardwareConfig;
        public MotionCommandConverterAdapter()
        {
            converter = new MotionCommandConverter();
        }

        /// <summary>
        /// Reset runs before the configuration is resolved, so earlier conversion state is dropped
        /// even when resolving then fails. Returns false when no configuration is found.
        /// </summary>
        public bool Configure(IntPtr hwmClient, string projectName, string projectPath, string configName)
        {
            bool isSuccess = false;

            try
            {
                converter.Reset(); 

                hardwareConfig = MotionAdapterUtilities.GetHardwareConfiguration(hwmClient, projectName, projectPath, configName);
                isSuccess = hardwareConfig != null;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// Without a configured hardware set, returns false and leaves apiString unchanged. When
        /// the converter throws, apiString receives the wizard text unchanged and false is
        /// returned.
        /// </summary>
        public bool Convert(string wizardString, ref string apiString)
        {
            bool isSuccess = false;

            try
            {
                if (hardwareConfig != null)
                {
                    apiString = converter.Convert(hardwareConfig, wizardString);
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                apiString = wizardString;
                Trace.WriteLine(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// Null when the converter throws while reporting its library.
        /// </summary>
        public string RequiredLibrary
        {
            get
            {
                string requiredLibrary = null;
                try
                {
                    requiredLibrary = converter.RequiredLibrary;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return requiredLibrary;
            }
        }
    }
}
