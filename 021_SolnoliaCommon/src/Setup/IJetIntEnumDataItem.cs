namespace Solnolia.Common.Setup
{
    /// <summary>
    ///     Interface to access an int data item whose values are the options of an enum.
    /// </summary>
    public interface IJetIntEnumDataItem : IJetNumericDataItem<int>, IJetEnumDataItem
    {
    }
}
