/*
 * Serializable event data carrying only a numeric code, which ToString renders as plain digits.
 */
namespace Solnolia.StxVM
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class NotifyEventArgs : EventArgs
	{
		[DataMember(Name = "Code")] private readonly int _code;

		public NotifyEventArgs(int code)
		{
			_code = code;
		}

		public int Code
		{
			get { return _code; }
		}

		public override string ToString()
		{
			return $"{Code}";
		}
	}
}
