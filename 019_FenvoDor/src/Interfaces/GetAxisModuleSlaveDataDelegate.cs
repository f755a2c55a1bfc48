/*
 * Callback passing project and configuration names plus an axis configuration object with settable
 * properties.
 */
namespace FenvoDor.Interfaces
{
	public delegate void GetAxisModuleSlaveDataDelegate(string strPrj, string strConfig, IAxisConfigurationData axisConfData);
}
