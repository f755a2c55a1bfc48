/*
 * Describes one axis as a group member: settable IMcxAxisConfig, integer object id, name, linear
 * position unit item and actual position item.
 */
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel.McxAxis
{
    public interface IMcxAxisGroupMemberViewModel
    {
        IMcxAxisConfig Config { get; set; }
        int ObjectId { get; }
        string Name { get; }
        IJetNumericDataItem<int> UnitLinearPosition { get; }
        IJetNumericDataItem<double> ValueActualPosition { get; }
    }
}
