/*
 * Extends IMcxMotionObject with an observable collection of McxGroupMember entries.
 */
using System.Collections.ObjectModel;

namespace Solnolia.Motion.Setup.ViewModel.McxGlobal
{
    public interface IMcxMotionGroupObject : IMcxMotionObject
    {
        ObservableCollection<McxGroupMember> Members { get; }
    }
}
