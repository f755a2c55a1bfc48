/*
 * Declares message severity levels and the handler delegate that receives a Message.
 */
namespace Solnolia.Controls
{
    public enum MessageType
    {
        Info,
        Warning,
        Error
    }

    public delegate void MessageEventHandler(Message message);
}
