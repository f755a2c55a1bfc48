/*
 * Estimates when a controller was switched on. It connects, reads a millisecond time register and
 * subtracts that value from the current local time. The overload that takes a controller type and
 * endpoint only builds an Ethernet connection parameter and delegates to the other, which
 * disconnects any adapter it obtained.
 */
using System;
using System.Net;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;

namespace Solnolia.Common.LoggerClient
{
    class LoggerUtilities
    {

        public static DateTime GetControllerBootTime(ControllerType ctrlType, IPEndPoint ipEndPoint, int timeout)
        {
            return GetControllerBootTime(new JetConnectionParam.Ethernet(ctrlType.ID, ipEndPoint.Address, ipEndPoint.Port, timeout, true, false));
        }

        /// <summary>
        /// Reads out the Controller Boot Time as a <see cref="DateTime"/>
        /// </summary>
        /// <param name="connParam"></param>
        /// <returns>Controller Boot Time (Time the controller was turned on)</returns>
        public static DateTime GetControllerBootTime(JetConnectionParam connParam)
        {
            // DateTime.MinValue is returned when the controller lacks MC support or when any step
            // throws, since exceptions are swallowed.
            DateTime bootDateTime = DateTime.MinValue;
            IJet32Adapter jet32Adapter = null;
            try
            {
                ControllerType.MotionInfo.MCInfo mcInfo = connParam.ControllerInfo.Motion.MC;
                if (mcInfo.IsSupported)
                {
                    jet32Adapter = Jet32Adapter.Get(connParam);
                    jet32Adapter.Connect();
                    uint timeAddress = mcInfo.Register.Time;
                    int timeMs = jet32Adapter.Register.ReadValue<int>(timeAddress);
                    // A register value of 3,600,000, for example, gives a time one hour before
                    // now; a negative value would give a time in the future.
                    bootDateTime = DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 0, timeMs));
                }
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                try
                {
                    // Disconnect runs only if an adapter was obtained, and a failure there is
                    // printed to the console without changing the returned time.
                    jet32Adapter?.Disconnect();
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
               
            }

            return bootDateTime;
        }
    }
}
