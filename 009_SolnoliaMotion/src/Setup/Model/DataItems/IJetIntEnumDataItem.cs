namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    ///     Interface to access an int data item whose values are the options of an enum.
    /// </summary>
    public interface IJetIntEnumDataItem : IJetNumericDataItem<int>, IJetEnumDataItem
    {
    }
}
