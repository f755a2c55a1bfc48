/*
 * Lists every open project configuration as "project - config" text and preselects the entry
 * matching the given project and configuration names.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Solnolia.Common.Services;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog
{
    public class SetActiveConfigurationDialogViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Set without a change notification, so a value assigned from code after binding is not
        /// shown in the view.
        /// </summary>
        public string ActiveConfig { get; set; }
        public ObservableImmutableList<string> Configurations { get; set; } = new ObservableImmutableList<string>();

        public SetActiveConfigurationDialogViewModel(string strActivePrj, string strActiveConfig)
        {
            Configurations.Clear();
            foreach (var configurationItem in ProjectService.GetOpenProjectContexts())
            {
                var sName = configurationItem.ProjectName + " - " + configurationItem.ProjectConfigName;
                Configurations.Add(sName);
                // Both names compare case-insensitively, and the single & evaluates both sides. A
                // null name matches only a null stored name. If several entries match, the last
                // one wins. If none match, ActiveConfig stays null.
                if (string.Compare(configurationItem.ProjectName, strActivePrj, StringComparison.OrdinalIgnoreCase) == 0 &&
                    string.Compare(configurationItem.ProjectConfigName, strActiveConfig, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    ActiveConfig = sName;
                }
            }
        }

        #region INotifyPropertyChanged
        [method: SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Implements INotifyPropertyChanged")]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
