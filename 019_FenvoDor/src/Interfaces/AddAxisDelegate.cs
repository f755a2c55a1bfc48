/*
 * Callback receiving project and configuration names, axis data, and an external-initialisation
 * flag.
 */
namespace FenvoDor.Interfaces
{
	public delegate void AddAxisDelegate(string strPrj, string strConfig, IAxisData axisData, bool bExternalInit);
}
