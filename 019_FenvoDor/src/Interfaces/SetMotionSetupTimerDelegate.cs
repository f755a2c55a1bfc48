/*
 * Callback taking one bool that sets or clears a motion setup timer.
 */
namespace FenvoDor.Interfaces
{
	public delegate void SetMotionSetupTimerDelegate(bool bSet);
}
