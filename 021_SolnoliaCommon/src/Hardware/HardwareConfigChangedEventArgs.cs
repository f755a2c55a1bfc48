using System;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Event arguments passed with the HardwareConfigChanged event.
    /// </summary>
    public class HardwareConfigChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the category of the hardware configuration change to the event handlers.
        /// </summary>
        public HardwareConfigChangedEventArgs(HardwareConfigChangeCategory category)
        {
            Category = category;
        }

        public HardwareConfigChangeCategory Category { get; private set; }
    }
}
