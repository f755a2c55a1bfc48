using System;
using System.Threading;

namespace Solnolia.Common
{
    public class SyncUtilities
    {
        /// <summary>
        /// 5,000,000 ticks of 100 ns each make 500 ms.
        /// </summary>
        public static readonly TimeSpan TimeSpan500ms = new TimeSpan(5000000); // 500ms        

        /// <summary>
        /// Runs the action under the lock and releases it even when the action throws. Throws
        /// TimeoutException if the lock isn't gained within the time span.
        /// </summary>
        public static void ExecuteSynchronized(object syncLock, TimeSpan timeSpan, Action action)
        {
            if (Monitor.TryEnter(syncLock, timeSpan))
            {
                try
                {
                    action();
                }
                finally
                {
                    Monitor.Exit(syncLock);
                }
            }
            else
            {
                throw new TimeoutException();
            }
        }

        /// <summary>
        /// This function will wait until either the given <see cref="Func&lt;bool&gt;"/> evaluates to true statement true or timeout in ms is exceeded.       
        /// </summary>
        /// <param name="condition">Function to evaluate.</param>
        /// <param name="timeout">Timeout in ms. 0 means infinite wait.</param>
        public static void WaitUntilTrue(Func<bool> condition, int timeout)
        {
            // Polls every 100 ms, so a timeout is only noticed after the sleep; with a 250 ms
            // timeout the throw comes at about 300 ms.
            const int defaultSleepTime = 100;
            TimeSpan maxWaitTime = new TimeSpan(0, 0, 0, 0, timeout);
            DateTime start = DateTime.Now;
            while (condition() == false)
            {
                Thread.Sleep(defaultSleepTime);

                if (timeout > 0)
                {
                    DateTime now = DateTime.Now;
                    if (now.Subtract(start) > maxWaitTime)
                    {
                        throw new TimeoutException("Timeout exceeded");
                    }
                }
            }
        }
    }
}
