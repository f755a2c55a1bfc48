using System;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    /// <summary>
    /// Exception for an invalid hardware configuration.
    /// </summary>
    public class InvalidHardwareConfigurationException : ApplicationException
    {
        #region Properties

        /// <summary>
        /// The invalid hardware configuration.
        /// </summary>
        public IHardwareConfiguration HardwareConfiguration { get; private set; }

        #endregion

        #region PublicInterface

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="hardwareConfig">The invalid hardware configuration.</param>
        /// <param name="message">Error message.</param>
        public InvalidHardwareConfigurationException(IHardwareConfiguration hardwareConfig, string message) :
            base(message)
        {
            // Stored as given and may be null. Because the type derives from ApplicationException,
            // handlers for ApplicationException also catch it.
            HardwareConfiguration = hardwareConfig;
        }

        #endregion
    }
}
