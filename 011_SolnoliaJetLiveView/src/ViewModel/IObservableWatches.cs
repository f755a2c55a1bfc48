using System.Collections.Generic;

namespace Solnolia.JetLiveView.ViewModel
{
    /// <summary>The watch rows as the view shows them.</summary>
    public interface IObservableWatches : IList<ObservableWatch>
    {
    }
}
