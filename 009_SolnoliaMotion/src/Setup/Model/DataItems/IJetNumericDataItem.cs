namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Numeric item with a range of MinValue to MaxValue. Values outside that range show up in
    /// ValueDetails.
    /// </summary>
    public interface IJetNumericDataItem<T> : IJetDataItem<T>, IJetDataItemBase
    {
        /// <summary>
        /// Gets the max value.
        /// </summary>
        T MaxValue { get; }
        /// <summary>
        /// Gets the min value.
        /// </summary>
        T MinValue { get; }
        /// <summary>
        /// Repeats value and adds a tool tip, if value is out of range.
        /// </summary>
        string ValueDetails { get; }
    }
}
