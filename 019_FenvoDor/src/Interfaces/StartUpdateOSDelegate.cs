/*
 * Same inputs as the test-controller callback, but reports back only an out error message.
 */
namespace FenvoDor.Interfaces
{
	public delegate void StartUpdateOSDelegate(IControllerData cData, IAxisData axisData, out string strErrorMessage);
}
