/*
 * Callback receiving project and configuration names together with axis group data.
 */
namespace FenvoDor.Interfaces
{
	public delegate void AddAxisGroupDelegate(string strPrj, string strConfig, IAxisGroupData axisGroupData);
}
