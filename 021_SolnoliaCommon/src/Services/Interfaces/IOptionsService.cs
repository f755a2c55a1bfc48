/*
 * Gives read-only access to the IOptions instance through one property.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Services.Interfaces
{
    public interface IOptionsService
    {
        IOptions Options { get; }
    }
}
