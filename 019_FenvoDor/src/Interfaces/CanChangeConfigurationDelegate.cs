/*
 * Parameterless callback returning a bool, named as a check on changing configuration.
 */
namespace FenvoDor.Interfaces
{
	public delegate bool CanChangeConfigurationDelegate();
}
