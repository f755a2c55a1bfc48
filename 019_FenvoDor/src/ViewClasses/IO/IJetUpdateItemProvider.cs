/*
 * Lets a type publish a sequence of Jet update items for others to enumerate.
 */
using System.Collections.Generic;
using Solnolia.Common.Jet32;

namespace FenvoDor.ViewClasses.IO
{
    public interface IJetUpdateItemProvider
    {
        IEnumerable<IJetUpdateItem> UpdateItems { get; }
    }
}
