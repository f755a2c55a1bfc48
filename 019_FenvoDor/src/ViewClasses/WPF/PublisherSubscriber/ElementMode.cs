/*
 * Three element modes for publisher-subscriber elements, numbered 0 to 2 implicitly.
 */
namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public enum ElementMode
    {
        Jx3BnEth,
        Jx3ComEIPA,
        Jx3ComPND

    }
}
