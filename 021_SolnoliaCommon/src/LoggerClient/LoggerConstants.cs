namespace Solnolia.Common.LoggerClient
{
    /// <summary>
    /// Negative channel numbers are local pseudo-channels used by this client; positive ones are
    /// controller log channels.
    /// </summary>
    public class LoggerConstants
    {
        /// <summary>
        /// DebugFrame logging channel
        /// </summary>
        public const int LOG_CHANNEL_DEBUG = -4;

        /// <summary>
        /// Jet-Symphony logging channel
        /// </summary>
        public const int LOG_CHANNEL_JETSYM = -3;

        /// <summary>
        /// MC logging channel
        /// </summary>
        public const int LOG_CHANNEL_MC = -2;

        /// <summary>
        /// STX time interval messages
        /// </summary>
        public const int LOG_CHANNEL_STX_TRACE = -1;

        /// <summary>
        /// System log channel
        /// </summary>
        public const int LOG_CHANNEL_SYSTEM = 10;

        /// <summary>
        /// MCX log channel
        /// </summary>
        public const int LOG_CHANNEL_MCX = 11;

        /// <summary>
        /// DeviceManager log channel
        /// </summary>
        public const int LOG_CHANNEL_DEVMGR = 12;

        /// <summary>
        /// BusSystem log channel
        /// </summary>
        public const int LOG_CHANNEL_BUSSYS = 13;
    }
}
