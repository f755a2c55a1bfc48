using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using System.Collections.ObjectModel;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// Error state of one axis or group. It exposes counts as live controller data items and
    /// messages as a bindable collection.
    /// </summary>
    public interface IMcxMotionObjectErrorData
    {
        /** Number of occured error messages */
        IJetNumericDataItem<int> ErrorCount { get; }
        /** Number of total messages (errors + warnings) */
        IJetNumericDataItem<int> MessageCount { get; }
        /** Observal collection of errors and warnings */
        ObservableCollection<MotionMessage> ErrorsAndWarnings { get; }
        /** Errors and warnings as a summarized text (error + description) */
        string ErrorsAndWarningsText { get; }
        /** User error occured in the object */
        IJetIntEnumDataItem UserError { get; }
        /** Process error occured in the object */
        IJetIntEnumDataItem ProcessError { get; }
    }
}
