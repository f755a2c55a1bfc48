/*
 * Base for view models that raises PropertyChanged by name. It holds commands and a load signal in
 * static members, so all instances share one copy of each.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit;

// ReSharper disable once CheckNamespace
internal class ViewModelBase : INotifyPropertyChanged
{
    /// <summary>
    /// Does nothing when no handler is attached.
    /// </summary>
    public void OnPropertyChanged(string propname)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propname));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Each command starts null until some code assigns it.
    /// </summary>
    public static ICommand openOverviewCommand { get; set; }
    public static ICommand setMachineModelsOverviewCommand { get; set; }
    public static ICommand setModuleModelsOverviewCommand { get; set; }
    public static ICommand setSelectedModelMachineOverviewCommand { get; set; }
    public static ICommand setSelectedModelModuleOverviewCommand { get; set; }
    public static ICommand setMachineviewCommand { get; set; }
    public static ICommand setModuleviewCommand { get; set; }
    public static ICommand setIOviewCommand { get; set; }
    public static ICommand checkModuleIDCommand { get; set; }
    public static ICommand setModuleIDInformationCommand { get; set; }
    public static ICommand deleteModelCommand { get; set; }
    public static ICommand sortDiagramCommand { get; set; }
    /// <summary>
    /// Starts unsignaled; once Set, every thread waiting on it is released, and it stays signaled
    /// until Reset.
    /// </summary>
    public static ManualResetEvent overviewLoadedTrigger = new ManualResetEvent(false);



}
