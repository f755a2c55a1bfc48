/*
 * Holds one log entry with an ID that is unique within the process, a time stamp, level, source,
 * text, details and a repeat count. IDs come from a static counter that is incremented under a
 * lock and starts at 1, so every constructor, the copy constructor included, assigns a new ID. The
 * constructor that takes no time stamp keeps time stamps strictly increasing through a shared last
 * time stamp.
 */
using System;

namespace Solnolia.Common.LoggerClient
{
    public class LoggerMessage
    {
        private static readonly object syncUID = new object();
        private static ulong id = 0;
        private static DateTime lastTimeStamp = DateTime.Now;


        private static ulong CreateID() { lock (syncUID) { return ++id; } }

        public LoggerMessage()
        {
            this.ID = CreateID();
            // MaxValue and LogLevel.NULL mark an entry with no real content, and Count stays 0.
            this.TimeStamp = DateTime.MaxValue;
            this.Level = LogLevel.NULL;
        }

        /// <summary>
        /// The copy gets a new ID, and Count is not copied, so it starts at 0.
        /// </summary>
        public LoggerMessage(LoggerMessage loggerMessage)
        {
            this.ID = CreateID();
            this.TimeStamp = loggerMessage.TimeStamp;
            this.Level = loggerMessage.Level;
            this.Source = loggerMessage.Source;
            this.Message = loggerMessage.Message;
            this.Details = loggerMessage.Details;
        }

        /// <summary>
        /// Example: if two messages are created within the same clock tick, the second one gets the
        /// first one's time stamp plus 1 ms.
        /// </summary>
        public LoggerMessage(LogLevel level, string source, string message, string details)
            : this(level, source, message, details, DateTime.Now)
        {
            // increment time stamp when less than or equal to previous one
            if (this.TimeStamp.Ticks <= lastTimeStamp.Ticks)
            {
                this.TimeStamp = lastTimeStamp.AddMilliseconds(1);
            }

            // Only this constructor updates lastTimeStamp, so messages created with an explicit
            // time or a delay do not affect this ordering.
            lastTimeStamp = this.TimeStamp;
        }


        public LoggerMessage(LogLevel level, string source, string message, string details, DateTime timeStamp)
        {
            this.ID = CreateID();
            this.Level = level;
            this.Source = source;
            this.Message = message;
            this.Details = details;
            this.TimeStamp = timeStamp;
            this.Count = 1;
        }

        public LoggerMessage(LogLevel level, string source, string message, string details, long delay)
        {
            this.ID = CreateID();
            // The delay is counted in 100 ns ticks, so 10,000,000 moves the time stamp one second
            // ahead.
            this.TimeStamp = DateTime.Now + new TimeSpan(delay);
            this.Level = level;
            this.Source = source;
            this.Message = message;
            this.Details = details;
            this.Count = 1;
        }


        //-- Properties -------------------------------------------------------------------

        public ulong ID { get; }
        public DateTime TimeStamp { get; private set; }
        public LogLevel Level { get; private set; }
        public string Source { get; private set; }
        public string Message { get; private set; }
        public string Details { get; private set; }
        public int Count { get; private set; }

        //-- Methods ----------------------------------------------------------------------

        public void IncrementCount()
        {
            // The count stops at 9999, and further calls leave it unchanged.
            if (this.Count < 9999)
                this.Count += 1;
        }
    }
}
