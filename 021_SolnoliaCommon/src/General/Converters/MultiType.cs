namespace Solnolia.Common.General.Converters
{
	/// <summary>
	/// Describes how to interpret a multi binding.
	/// </summary>
	public enum MultiType
	{
		/// <summary>
		/// Use AND operator in multi binding.
		/// </summary>
		AND,

		/// <summary>
		/// Use OR operator in multi binding.
		/// </summary>
		OR
	}
}
