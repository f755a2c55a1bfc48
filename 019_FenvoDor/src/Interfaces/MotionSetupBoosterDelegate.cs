/*
 * Callback taking a single on/off bool, named for a motion setup booster.
 */
namespace FenvoDor.Interfaces
{
	public delegate void MotionSetupBoosterDelegate(bool bOn);
}
