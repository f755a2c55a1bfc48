/*
 * Parameterless callback returning a bool, named for reading the monitor mode.
 */
namespace FenvoDor.Interfaces
{
	public delegate bool GetMonitorModeDelegate();
}
