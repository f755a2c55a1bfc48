
namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Interface to IO modules in hardware configuration. IO module are electrically attached to a JX2/JX3/JX6 module.
    /// </summary>
    public interface IIOModule : IBusSlave, System.IComparable<IIOModule>
    {
        /// <summary>Position in <see cref="Solnolia.Common.Jet32.JetConnectionParam"/>. </summary>
        int IOIndex { get; }
    }
}
