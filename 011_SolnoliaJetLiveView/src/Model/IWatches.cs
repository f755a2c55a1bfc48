using System.Collections.Generic;

namespace Solnolia.JetLiveView.Model
{
    /// <summary>The watch rows of a LiveView document, in file order.</summary>
    public interface IWatches : IList<Watch>
    {
    }
}
