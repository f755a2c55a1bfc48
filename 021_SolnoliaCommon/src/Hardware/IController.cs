namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// A controller (main controller or one reached through it): a bus node with its controller
    /// type and connection parameters.
    /// </summary>
    public interface IController : IBusNode
    {
    }
}
