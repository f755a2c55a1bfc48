/*
 * Supplies wrapper instances, and the RAS client factory takes one as input.
 */
namespace RASClient.Contracts.EthercatRasClient.Wrapper.Factories
{
    public interface ICEcRasClientDotNetWrapperFactory
    {
        ICEcRasClientDotNetWrapper Create();
    }
}
