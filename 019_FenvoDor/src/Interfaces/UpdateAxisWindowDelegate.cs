/*
 * Callback passing an axis window path together with the axis data for it.
 */
namespace FenvoDor.Interfaces
{
	public delegate void UpdateAxisWindowDelegate(string strAxisWindowPath, IAxisData axisData);
}
