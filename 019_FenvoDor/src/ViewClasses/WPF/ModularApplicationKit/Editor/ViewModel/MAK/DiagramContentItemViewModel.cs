/*
 * Empty view model that ModelViewModel derives from, adding nothing to ViewModelBase.
 */
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel.MAK
{
    internal class DiagramContentItemViewModel : ViewModelBase
    {
        public DiagramContentItemViewModel()
        {

        }
    }
}
