/*
 * Owns the overview area. It builds the machine view and the module view once, each with its own
 * view model, and openOverview swaps which one OverviewControl shows based on a model type name.
 * OnClosing passes closing on to both child view models, then drops its commands and the shown
 * control.
 */
using System;
using System.Windows.Controls;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.View.MAK;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel.MAK;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel
{
    internal class OverviewFrameViewModel : ViewModelBase
    {
        private UserControl overviewControl = null;
        private readonly OverviewMachineView _overviewMachineView;
        private readonly OverviewModuleView _overviewModuleView;

        public OverviewFrameViewModel()
        {
            _overviewMachineView = new OverviewMachineView()
            {
                DataContext = new OverviewMachineViewModel()
            };

            _overviewModuleView = new OverviewModuleView()
            {
                DataContext = new OverviewModuleViewModel()
            };

            openOverviewCommand = new ActionCommand(openOverview);
            setModuleIDInformationCommand = new ActionCommand(setModuleIDInformation);
            // The trigger is set only after both views and both commands exist.
            overviewLoadedTrigger.Set();
        }

        public void OnClosing()
        {
            (_overviewMachineView.DataContext as OverviewMachineViewModel)?.OnClosing();
            (_overviewModuleView.DataContext as OverviewModuleViewModel)?.OnClosing();

            openOverviewCommand = null;
            setModuleIDInformationCommand = null;
            overviewControl = null;
        }

        private void openOverview(Object obj)
        {
            // change is computed before the switch and is true whenever the machine view is not
            // shown; it then adds an OverviewControl notification on top of the setter's. Example:
            // with the module view shown, "MachineModel" gives two notifications. An unknown
            // string changes nothing but still notifies when the machine view is not shown.
            bool change = OverviewControl != _overviewMachineView;
            switch (obj as string)
            {
                case "MachineModel":
                    OverviewControl = _overviewMachineView;
                    break;
                case "ModuleModel":
                    OverviewControl = _overviewModuleView;
                    break;
                case "PropertyModel":
                    OverviewControl = null;
                    break;
            }
            if (change) OnPropertyChanged("OverviewControl");
        }

        private void setModuleIDInformation(Object obj)
        {
        }

        public UserControl OverviewControl { get { return overviewControl; } set { overviewControl = value; OnPropertyChanged("OverviewControl"); } }
    }
}
