namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// A slave module that is itself master of further buses (e.g. a JX2 gateway to JX3).
	/// </summary>
	public interface IGateway : IBusMasterHost
	{
	}
}
