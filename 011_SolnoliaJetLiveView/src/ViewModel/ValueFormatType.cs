using System;

namespace Solnolia.JetLiveView.ViewModel;

/// <summary>
/// Ordinal values follow declaration order, starting with Decimal = 0.
/// </summary>
public enum ValueFormatType
{
    Decimal,
    Hexadecimal,
    Binary,
    IpAddress,
    DateTime,
    // Name the view model uses for the format a row starts with
    Default = Decimal
}
