/*
 * Callback taking project and configuration names, named for refreshing PubSub name IDs.
 */
namespace FenvoDor.Interfaces
{
	public delegate void RefreshPubSubNameIDDelegate(string strPrj, string strConfig);
}
