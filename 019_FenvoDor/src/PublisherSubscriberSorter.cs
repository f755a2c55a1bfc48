using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

namespace FenvoDor
{
    // Class must only be used for sorting publishers and subscriber per order of
    // configured hosts (and its cards)
    public class PublisherSubscriberSorter
    {
        /// <summary>
        /// Either Pub or Sub may be null, as both are nullable.
        /// </summary>
        public Publisher? Pub { get; set; }
        public Subscriber? Sub { get; set; }

        public int AssociatedPubSub { get; set; }

        /// <summary>
        /// Host identity used to order entries by configured host.
        /// </summary>
        public string? HostId { get; set; }
    }
}
