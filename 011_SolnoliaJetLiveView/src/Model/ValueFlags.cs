using System;

namespace Solnolia.JetLiveView.Model;

// Symbol takes the lowest four bits of this word and may be reduced to one value
// Direct may be combined with all (indirect, ...)
// Multiline may be combined with all other and cannot appear without a string type
// Unchanged may appear alone in the view (in general case) or may be combined with initial.
// Unchanged and Initial are processed in special cases only and will never take part in formatting text
[Flags]
internal enum ValueFlags
{
    /// <summary>
    /// The high bit keeps Initial separate from the format and Indirect/Timer bits.
    /// </summary>
    Initial = 0x8000,
    Decimal = 0x0001,
    Hexadecimal = 0x0002,
    Binary = 0x0004,
    Indirect = 0x0008, // this implies interpreting value part as callback address for indirect access
    Timer = 0x0010,
    IPAddress = 0x0020,
    DateTime = 0x0040,
    /// <summary>
    /// Timer and Indirect are left out, so masking yields only the display format bits.
    /// </summary>
    FormatMask = Decimal | Hexadecimal | Binary | IPAddress | DateTime,

    Default = Decimal,
    /// <summary>
    /// Combines Initial with Decimal, so testing for Initial alone is also true for Unchanged.
    /// </summary>
    Unchanged = Initial | Decimal
}
