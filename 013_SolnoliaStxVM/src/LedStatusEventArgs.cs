/*
 * Serializable event data reporting an LED number, a mode and a message.
 */
namespace Solnolia.StxVM
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class LedStatusEventArgs : EventArgs
	{
		[DataMember(Name = "Led")] private readonly int _led;
		[DataMember(Name = "Mode")] private readonly int _mode;
		[DataMember(Name = "Message")] private readonly string _message;

		public LedStatusEventArgs(byte led, byte mode, string message)
		{
			// Masking a byte with 0xff keeps the value in the range 0 to 255.
			_led = led & 0xff;
			_mode = mode & 0xff;
			_message = message;
		}

		public int Led
		{
			get { return _led; }
		}

		public int Mode
		{
			get { return _mode; }
		}

		public string Message
		{
			get { return _message; }
		}

		public override string ToString()
		{
			// LED 2 in mode 1 with message "ok" renders as "LED 2 - Mode 1: ok".
			return $"LED {Led} - Mode {Mode}: {Message}";
		}
	}
}
