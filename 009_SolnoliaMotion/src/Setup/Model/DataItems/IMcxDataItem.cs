namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// This interface is used to invoke functions on the MCX firmware.
    /// </summary>
    public interface IMcxDataItem
    {
        /// <summary>
        /// Invokes the function on the MCX.
        /// Shows error message, if result is invalid.
        /// </summary>
        void InvokeFunction();
    }
}
