/*
 * Pairs one publisher/subscriber with a project name string.
 */
namespace FenvoDor
{
    public class PublisherSubscriberWithPrjName
    {
        public PublisherSubscriber PubSub { get; set; }
        public string PrjName { get; set; }
    }
}
