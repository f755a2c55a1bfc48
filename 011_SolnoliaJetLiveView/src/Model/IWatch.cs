namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Represents a single watch in the LiveView watchlist.
/// </summary>
public interface IWatch
{
    /// <summary>
    /// Gets or sets the variable name displayed in the watch.
    /// </summary>
    Variable Variable { get; set; }

    /// <summary>
    /// Gets or sets the display type of the variable (e.g. BOOL, INT).
    /// </summary>
    string Type { get; set; }

    /// <summary>
    /// Gets or sets the forced type.
    /// </summary>
    /// <value>
    /// The forced type.
    /// </value>
    string ForcedType { get; set; }

    /// <summary>
    /// Gets or sets the current value of the watched variable as text.
    /// </summary>
    string Value { get; set; }

    /// <summary>
    /// Gets or sets the register number of the watch.
    /// </summary>
    string RegNumber { get; set; }

    /// <summary>
    /// Gets or sets an optional comment associated with the watch.
    /// </summary>
    string Comment { get; set; }

    /// <summary>
    /// Gets or sets the value representation flags (e.g. DECIMAL, HEXADECIMAL, BINARY, INDIRECT, TIMER, UNCHANGED).
    /// </summary>
    string Flags { get; set; }
}
