using System;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// A numeric MCX parameter item that can invoke the parameter's function on the MCX after a write.
    /// </summary>
    public interface IMcxNumericDataItem<T> : IJetNumericDataItem<T>, IMcxDataItem where T : IComparable<T>
    {
    }
}
