using System;
using Solnolia.Common.Jet32;
using Solnolia.Common.VelneNex;
using Solnolia.JetLiveView.Model;

namespace Solnolia.JetLiveView.ViewModel;

/// <summary>
/// Notifies about server address changes.
/// </summary>
public delegate void AddressChangedHandler(object sender, SPDOAddress spdoAddress);

/// <summary>
/// Observes changes in watch value. Supports all interface features of IWatch too.
/// </summary>
public interface IObservableWatch : IWatch
{
    /// <summary>
    /// Gets the current index of the watch. This is an iterator data and must not be used to sort/order a collection of watches
    /// </summary>
    /// <value>
    /// The unique identifier index.
    /// </value>
    int Index { get; }

    /// <summary>
    /// Gets a value indicating whether resolved variable address in order to show a value.
    /// </summary>
    /// <value>
    /// <c>true</c> if resolved; otherwise, <c>false</c>.
    /// </value>
    bool Resolved { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this watch is activated.
    /// </summary>
    /// <value>
    ///   <c>true</c> if activated; otherwise, <c>false</c>.
    /// </value>
    bool Activated { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this watch ist broken.
    /// </summary>
    /// <value>
    ///   <c>true</c> if broken; otherwise, <c>false</c>.
    /// </value>
    bool Broken { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this watch is a comment.
    /// </summary>
    /// <value><c>true</c> if comment; otherwise, <c>false</c>.</value>
    bool IsComment { get; set; }

    /// <summary>
    /// Notifies the user when checksums are different
    /// </summary>
    void NotifyChecksumsDifferent();

    /// <summary>
    /// Gets the value update item.
    /// </summary>
    /// <value>
    /// The value update item.
    /// </value>
    ValueUpdateItem ValueUpdateItem { get; }

    /// <summary>
    /// Sets the value write handler.
    /// </summary>
    /// <value>
    /// The value write handler. The callback should not be called when this item is a comment.
    /// </value>
    ValueWriteHandler ValueWriteHandler { set; }

    /// <summary>
    /// Writes the value.
    /// </summary>
    /// <param name="strValue">The value.</param>
    /// <param name="isWrongFormat">if set to <c>true</c> [is wrong format].</param>
    /// <param name="isOverflow">if set to <c>true</c> [is overflow].</param>
    /// <param name="addValue">The add value.</param>
    /// <param name="binaryBit">The binary bit.</param>
    /// <returns></returns>
    bool WriteValue(string strValue, out bool isWrongFormat, out bool isOverflow, int addValue, int binaryBit);
}

/// <summary>
/// Callback to watches to write a new value to the server
/// </summary>
/// <param name="variable">The variable.</param>
/// <param name="value">The value.</param>
/// <param name="forcedAccess">Access by register number or symbol (and by address/numer too)</param>
/// <param name="forcedType">Symbol access by address (SPDO or PLC logical address) or by register number (also, when specifying symbol, but with forced type).</param>
public delegate void ValueWriteHandler(Solnolia.Common.VelneNex.Variable variable, Value value, AccessMode forcedAccess = AccessMode.Default, SymbolType forcedType = SymbolType.Illegal);

/// <summary>
/// Notifies when value has changed
/// </summary>
public delegate void ValueChangedHandler(object sender, object value, string type);
