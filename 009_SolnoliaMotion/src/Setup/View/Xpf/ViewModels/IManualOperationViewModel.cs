/*
 * Manual operation view model that adds a motion group view model, a settable techno chart
 * definition and a selected axis to update items and kinematics chart behaviour.
 */
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    public interface IManualOperationViewModel : IUpdateItems, IKinematicBaseViewModel
    {
        IMcxMotionGroupViewModel ViewModel { get; }
        Techno.ITechnoChartDefinition TechnoChartDefinition { get; set; }

        McxTechnoMemberViewModel SelectedAxis { get; set; }
    }
}
