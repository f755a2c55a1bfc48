namespace Solnolia.Common.DataTypes
{
  /// <summary>
  /// Description of a Bit
  /// </summary>
  public interface IJetBitItemInfo:IJetDerivedDataItemInfo
  {
    /// <summary>
    /// Bit number
    /// </summary>
    int Bit { get; }
  }
}
