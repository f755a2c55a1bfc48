/*
 * Callback with no result that hands an IIOInfo object, named listIOs, to the callee.
 */
namespace FenvoDor.Interfaces
{
	public delegate void GetIOsDelegate(IIOInfo listIOs);
}
