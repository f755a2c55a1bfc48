/*
 * Holds one motion message as a type plus its text, with shared display colours and a two-letter
 * icon code derived from the type.
 */
using System;
using System.Drawing;

using Solnolia.Motion.Resources;

namespace Solnolia.Motion.Data
{
  public class MotionMessage
  {
    public static readonly Color COLOR_ERROR = Color.FromArgb(187, 0, 51);
    public static readonly Color COLOR_MESSAGE = Color.FromArgb(0, 102, 153);
    public static readonly Color COLOR_INFO = Color.Black;

    /// <summary>
    /// Text is stored as given, including null; both setters are private, so a message keeps its
    /// values after construction.
    /// </summary>
    public MotionMessage(MessageType type, string text)
    {
      Type = type;
      Text = text;
    }

    public MessageType Type { get; private set; }

    public string Text { get; private set; }

    /// <summary>
    /// DeviceManagerError, MCLogError, MCLogInfo and any undefined value all give an empty code.
    /// The alias names hit their base cases because they share values; for example,
    /// MCUserErrorFault returns "UE".
    /// </summary>
    public string Icon
    {
      get
      {
        switch (Type) {
          case MessageType.DriveError:
            return "DE";

          case MessageType.DriveMessage:
            return "DM";

          case MessageType.DriveWarning:
            return "DW";

          case MessageType.MCProcessError:
            return "PE";

          case MessageType.MCUserError:
            return "UE";

          case MessageType.MCProcessMessage:
            return "PM";

          case MessageType.MCUserMessage:
            return "UM";

          case MessageType.MCLogInfo:
          default:
            return "";
        }
      }
    }

    public enum MessageType
    {
      DeviceManagerError = 0,
      DriveError = 1,
      DriveMessage = 2,
      DriveWarning = 3,
      MCProcessError = 4,
      MCUserError = 5,
      MCProcessMessage = 6,
      MCUserMessage = 7,
      MCLogError = 8,
      MCLogInfo = 9,
      // Names the MCX view models use: a fault is the error, a warning the message.
      MCUserErrorFault = MCUserError,
      MCUserErrorWarning = MCUserMessage,
      MCProcessFault = MCProcessError,
      MCProcessWarning = MCProcessMessage,
    }
  };
}
