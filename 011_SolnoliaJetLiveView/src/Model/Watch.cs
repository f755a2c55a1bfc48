using System;
using System.Diagnostics;

namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Represents a single watch in the LiveView watchlist.
/// </summary>
[DebuggerDisplay("Favorite: {Favorite}")]
public class Watch : IWatch
{
    /// <summary>
    /// This counter is shared by all instances and is only ever incremented; it is not thread-safe
    /// and no instance keeps its own copy.
    /// </summary>
    private static int _id;

    /// <summary>
    /// Initializes a new instance of the <see cref="Watch"/> class.
    /// </summary>
    public Watch()
    {
        Variable = new Variable();
        Favorite = false;
        Type = string.Empty;
        Value = string.Empty;
        RegNumber = string.Empty;
        Comment = string.Empty;
        Flags = string.Empty;
        NotAllExpanded = false;
        // Counts constructed watches; the increment is not atomic, so concurrent construction can
        // lose counts.
        _id++;
    }

    /// <summary>
    /// Gets or sets the variable name displayed in the watch.
    /// </summary>
    public Variable Variable
    { get; set; }

    /// <summary>
    /// Indicates whether the watch is marked as a favorite.
    /// </summary>
    public bool Favorite
    { get; set; }

    /// <summary>
    /// Gets or sets the display type of the variable (e.g. BOOL, INT).
    /// </summary>
    public string Type
    { get; set; }

    /// <summary>
    /// Gets or sets the forced type.
    /// </summary>
    /// <value>
    /// The forced type.
    /// </value>
    public string ForcedType
    { get; set; }

    /// <summary>
    /// Gets or sets the current value of the watched variable as text.
    /// </summary>
    public string Value
    { get; set; }

    /// <summary>
    /// Gets or sets the register number of the watch.
    /// </summary>
    public string RegNumber
    { get; set; }

    /// <summary>
    /// Gets or sets an optional comment associated with the watch.
    /// </summary>
    public string Comment
    { get; set; }

    /// <summary>
    /// Gets or sets the value representation flags (e.g. DECIMAL, HEXADECIMAL, BINARY, INDIRECT, TIMER, UNCHANGED).
    /// </summary>
    public string Flags { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether hierarchical child elements of this
    /// watch are not all expanded.
    /// </summary>
    public bool NotAllExpanded
    { get; set; }

    /// <summary>
    /// Variable is compared by reference, so two watches with equal-looking variables that are
    /// separate objects are never equal. ForcedType is not part of the comparison.
    /// </summary>
    public override bool Equals(object w)
    {
        if (w is Watch cw)
            return ReferenceEquals(Variable, cw.Variable) &&
                   Favorite == cw.Favorite &&
                   Type == cw.Type &&
                   Value == cw.Value &&
                   RegNumber == cw.RegNumber &&
                   Comment == cw.Comment &&
                   Flags == cw.Flags &&
                   NotAllExpanded == cw.NotAllExpanded;
        else
            return false;
    }

    /// <summary>
    /// Hashes only on Variable, which stays consistent with Equals because equal watches share the
    /// same Variable instance. Changing Variable after the watch is stored in a hash set or
    /// dictionary leaves it in the wrong bucket.
    /// </summary>
    public override int GetHashCode()
    { return Variable.GetHashCode(); }
}
