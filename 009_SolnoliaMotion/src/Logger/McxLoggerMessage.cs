/*
 * A LoggerMessage that also carries the UID of the motion-control object it concerns and, once set
 * after construction, the parsed user command data.
 */
using Solnolia.Common.LoggerClient;
using Solnolia.Motion.McxProxy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Solnolia.Motion.Logger
{
	public class McxLoggerMessage : LoggerMessage
	{
		public McxLoggerMessage(LogLevel level, string source, McxObjectUID mcxObject, string message, string details, DateTime timeStamp)
			: base(level, source, message, details, timeStamp)
		{
			McxObject = mcxObject;
		}

		public McxObjectUID McxObject { get; }

		internal McxLoggerMessageParser.UserCommandData UserCmd { get; set; }
	}
}
