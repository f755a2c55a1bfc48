namespace FenvoDor
{
  /// <summary>
  /// This class encapsulates a Publisher and a Subscriber.
  /// Additonally it holds proper IDs to associate them.
  /// </summary>
  public class PubSubSorter
  {
    public PublisherSubscriber PubSub { get; set; }
    /// <summary>
    /// Holds the ID of the associated publisher or subscriber used to pair them.
    /// </summary>
    public int AssociatedPubSub { get; set; }
    public string HostId { get; set; }
  }
}
