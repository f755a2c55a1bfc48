namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Typed data item. Values are validated with IsValidValue before they are set.
    /// </summary>
    public interface IJetDataItem<T> : IJetDataItemBase, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the default value.
        /// </summary>
        T DefaultValue { get; }

        /// <summary>
        /// Gets / sets the value of the data parameter.
        /// Before a value is set, the value is validated with <see cref="IsValidValue"/>.
        /// </summary>
        T Value { get; set; }

        /// <summary>
        /// Checks if the value is valid in terms of the classes type T.
        /// </summary>
        /// <param name="value">The value to check</param>
        /// <returns>True, if the value is valid for this parameter.</returns>
        bool IsValidValue(T value);
    }
}
