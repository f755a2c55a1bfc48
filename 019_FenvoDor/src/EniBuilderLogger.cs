/*
 * Writes each engine message to trace output, appends it as a "level: text" line to a running log,
 * and counts the Error-level messages so callers can read both back.
 */
using System.Diagnostics;

namespace FenvoDor
{
    public class EniBuilderLogger
    {
        private string strENIBuildMsg;
        private int numErrors;

        public void MsgHandler(TraceLevel level, string text)
        {
            Trace.WriteLine("EniEngine Msg " + level.ToString() + ": " + text);

            strENIBuildMsg += level.ToString() + ": " + text + "\n";
            if (level == TraceLevel.Error)
                numErrors++;
        }

        /// <summary>
        /// Returns null until the first message arrives.
        /// </summary>
        public string GetENIBuildMsg()
        {
            return strENIBuildMsg;
        }

        public int GetNumErrors()
        {
            return numErrors;
        }
    }
}
