/*
 * Exposes an array of IJetUpdateGroup objects through a read-only property.
 */
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup.ViewModel
{
    public interface IUpdateItems
    {
        IJetUpdateGroup[] UpdateItems { get; }
    }
}
