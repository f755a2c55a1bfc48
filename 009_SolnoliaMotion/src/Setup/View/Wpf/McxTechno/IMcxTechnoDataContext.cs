/*
 * Data context for the techno view, pairing its view model and settings with a visibility switch.
 */
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxTechno;


namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
    public interface IMcxTechnoDataContext : IUpdateItems
    {
        McxTechnoViewModel ViewModel { get; }
        McxTechnoSettings Settings { get; }

        void SetVisible(bool visible);
    }
}
