/*
 * Callback given controller and axis data; returns a bool and an out error message.
 */
namespace FenvoDor.Interfaces
{
	public delegate bool StartTestControllerDelegate(IControllerData cData, IAxisData axisData, out string strErrorMessage);
}
