namespace Solnolia.Motion.DataTypes
{
	/// <summary>
	/// Interface to abstract Solnolia specific Enums
	/// </summary>
	public interface IJetEnumOption
	{
		/// <summary>
		/// ID is the symbolic option name and Value is the numeric code. Lookups can use either.
		/// </summary>
		string ID { get; }
		string Name { get; }
		int Value { get; }
	}
}
