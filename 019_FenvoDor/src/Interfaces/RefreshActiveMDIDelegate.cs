/*
 * Parameterless callback with no result, named for refreshing the active MDI.
 */
namespace FenvoDor.Interfaces
{
	public delegate void RefreshActiveMDIDelegate();
}
