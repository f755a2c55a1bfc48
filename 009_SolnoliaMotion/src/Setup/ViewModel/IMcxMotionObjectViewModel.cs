using Solnolia.Common.Jet32;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using System.Windows.Input;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// Common view model for axes and groups. It exposes controller status data and commands shared
    /// by both.
    /// </summary>
    public interface IMcxMotionObjectViewModel : IUpdateItems
    {
        IMcxInfo McxInfo { get; }
        /** Object name */
        string Name { get; }
        McxObjectUID ObjectUid { get; }
        /** Current operating mode of the axis */
        IJetNumericDataItem<int> StatusOperatingMode { get; }
        /** Current operating state of the axis */
        IJetNumericDataItem<int> StatusOperatingState { get; }
        /** Contains error count, warning count (.. see IMcxMotionObjectErrorData */
        IMcxMotionObjectErrorData ErrorData { get; }

        /** Command to enable the axis / group 
         (power enable) */
        ICommand CmdEnable { get; }
        /** Command to disable the axis / group
         (power disable) */
        ICommand CmdDisable { get; }
        /** Command to clear axis' / group's errors
         */
        ICommand CmdClearErrors { get; }

        /// <summary>
        /// Parameter files can be loaded and saved locally or transferred to and from the
        /// controller.
        /// </summary>
        ICommand CmdLoadParameterFile { get; }
        ICommand CmdSaveParameterFile { get; }
        ICommand CmdDownloadParameterFile { get; }
        ICommand CmdUploadParameterFile { get; }
        /// <summary>
        /// Keeps values edited offline so they are not lost before they are written.
        /// </summary>
        void SaveTempOfflineValues();
    }
}
