/*
 * Serializable event data for a log entry with a numeric code and a message.
 */
namespace Solnolia.StxVM
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class LoggerEventArgs : EventArgs
	{
		[DataMember(Name = "Code")] private readonly int _code;
		[DataMember(Name = "Message")] private readonly string _message;

		public LoggerEventArgs(int code, string message)
		{
			_code = code;
			_message = message;
		}

		public int Code
		{
			get { return _code; }
		}

		public string Message
		{
			get { return _message; }
		}

		public override string ToString()
		{
			// Only the message is rendered; the code is left out of the text.
			return $"{Message}";
		}
	}
}
