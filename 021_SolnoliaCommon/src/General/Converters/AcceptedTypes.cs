namespace Solnolia.Common.General.Converters
{
	/// <summary>
	/// Type that can be accepted by converter.
	/// </summary>
	public enum AcceptedTypes
	{
		/// <summary>
		/// Accepts Boolean input value.
		/// </summary>
		Bool,

		/// <summary>
		/// Accepts String input value.
		/// </summary>
		String,

		/// <summary>
		/// Accepts Command input value, but only to reset another command then.
		/// </summary>
		Command
	}

}
