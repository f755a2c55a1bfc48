/*
 * Serializable event data for one numbered input or output line and its on or off state.
 */
namespace Solnolia.StxVM
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class IOStateEventArgs : EventArgs
	{
		[DataMember(Name = "IsOutput")] private readonly bool _isOutput;
		[DataMember(Name = "No")] private readonly int _no;
		[DataMember(Name = "Value")] private readonly bool _value;

		public IOStateEventArgs(bool isOutput, int no, bool value)
		{
			_isOutput = isOutput;
			_no = no;
			_value = value;
		}

		public bool IsInput => !IsOutput;

		public bool IsOutput => _isOutput;

		public int No => _no;

		public bool Value => _value;

		public override string ToString()
		{
			return $"{(IsInput ? "IN" : "OUT")} {No} = {(Value ? "ON" : "OFF")}";
		}
	}
}
