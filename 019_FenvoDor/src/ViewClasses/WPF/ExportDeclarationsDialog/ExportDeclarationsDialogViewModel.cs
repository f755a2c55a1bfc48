namespace FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog
{
  using System.ComponentModel;
  using Solnolia.Common.Services;
  using Solnolia.Controls.WPF;

  /// <summary>
  /// View-Model class for ExportDeclarationsDialog.
  /// </summary>
  public class ExportDeclarationsDialogViewModel : INotifyPropertyChanged
  {
    #region public

    /// <summary>
    /// Gets or sets the configurations of all open projects.
    /// </summary>
    public ObservableImmutableList<string> Configurations { get; set; } = new ObservableImmutableList<string>();

    /// <summary>
    /// Setting this raises no PropertyChanged event. It is only set in the constructor, before
    /// binding.
    /// </summary>
    public string ActiveConfig { get; set; }

    /// <summary>Property Changed Event.</summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

    #region protected methods

    /// <summary>
    /// Notifies the changing of a given property.
    /// </summary>
    /// <param name="propertyName">Name of changed property.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    /// <summary>
    /// Each entry reads "Project - Config". The names are compared ignoring case. If no open
    /// project matches, ActiveConfig stays null and nothing is selected.
    /// </summary>
    public ExportDeclarationsDialogViewModel(string strActivePrj, string strActiveConfig)
    {
      this.Configurations.Clear();

      foreach (var projectContext in ProjectService.GetOpenProjectContexts())
      {
        var strConfigName = projectContext.ProjectName + " - " + projectContext.ProjectConfigName;
        this.Configurations.Add(strConfigName);

        if (string.Compare(projectContext.ProjectName, strActivePrj, System.StringComparison.OrdinalIgnoreCase) == 0
           && string.Compare(projectContext.ProjectConfigName, strActiveConfig, System.StringComparison.OrdinalIgnoreCase) == 0)
        {
          this.ActiveConfig = strConfigName;
        }
      }
    }
  }
}
