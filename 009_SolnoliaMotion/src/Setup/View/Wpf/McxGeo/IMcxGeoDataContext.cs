/*
 * Data context for the geo view, pairing its view model and settings with a visibility switch.
 */
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxGeo;

namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    public interface IMcxGeoDataContext : IUpdateItems
    {
        McxGeoViewModel ViewModel { get; }
        McxGeoSettings Settings { get; }

        void SetVisible(bool visible);
    }
}
