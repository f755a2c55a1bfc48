/*
 * Adds one parameterless InvokeFunction call to the IRemoteAccess contract.
 */
namespace Solnolia.Motion.Setup.ViewModel
{
    public interface IRemoteAccessMcx : IRemoteAccess
    {
        void InvokeFunction();
    }
}
