/*
 * Single option: whether broken connections are drawn as dotted lines.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IOsciOptions
    {
        bool ShowBrokenConnectionsAsDottedLines { get; set; }
    }
}
