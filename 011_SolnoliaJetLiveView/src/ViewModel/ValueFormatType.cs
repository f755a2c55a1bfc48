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
    DateTime
}
