/*
 * Code-behind for a panel that reads, writes and resets logger settings on a controller, one
 * data-source channel at a time. SetHardwareConfig hands the controller's connection parameter to
 * the shared LoggerConfiguration, and every read, write and reset goes through that one instance.
 * The channel always comes from the data source picked in cbDataSource. Five level checkboxes and
 * an all-objects or selected-objects radio pair stand for one channel's settings. The object list
 * in the view model is kept in step with those radios by the click handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solnolia.Common.Hardware;
using Solnolia.Common.LoggerClient;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxGlobal;

namespace Solnolia.Motion.Setup.View.Wpf.McxGlobal
{
  /// <summary>
  /// Interaction logic for McxLoggerConfigPanel.xaml
  /// </summary>
  public partial class McxLoggerConfigPanel : UserControl
  {
    /// <summary>
    /// Kept only here; the connection parameter is passed on to _loggerConfig when it is set.
    /// </summary>
    private IHardwareConfiguration _hwConfig;
    private readonly LoggerConfiguration _loggerConfig = new LoggerConfiguration();

    public McxLoggerConfigPanel()
    {
      InitializeComponent();
      DataContextChanged += OnDataContextChanged;
    }

    /// <summary>
    /// Must run before any read, write or reset, because Configure is what gives _loggerConfig its
    /// connection parameter.
    /// </summary>
    public void SetHardwareConfig(IHardwareConfiguration hwConfig)
    {
      _hwConfig = hwConfig;
      _loggerConfig.Configure(_hwConfig.Controller.ConnectionParam);
    }

    /// <summary>
    /// Null when nothing is selected in cbDataSource; the handlers below dereference it without a
    /// check.
    /// </summary>
    private McxLoggerConfigViewModel.DataSourceViewModel CurrentDataSource =>
      cbDataSource.SelectedItem as McxLoggerConfigViewModel.DataSourceViewModel;

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      var viewModel = DataContext as McxLoggerConfigViewModel;
    }

    private void OnObjectSelected(object sender, MouseButtonEventArgs e)
    {
      McxLoggerConfigViewModel.DataSourceViewModel dataSource = CurrentDataSource;
      var sourceObject = (sender as ListBoxItem).DataContext as McxLoggerConfigViewModel.ObjectFilter;

      // Adds an object only if it is not already selected and fewer than 10 are chosen. With 10
      // selected, an eleventh click is ignored.
      if (!dataSource.SelectedObjects.Contains(sourceObject) && dataSource.SelectedObjects.Count < 10)
      {
        dataSource.SelectedObjects.Add(sourceObject);
        // We need at least 1 selection so make the SelectedObjects RB active when first selected
        if (dataSource.SelectedObjects.Count == 1)
          rbSelectedObjects.IsChecked = true;
      }
    }

    private void OnObjectDeselected(object sender, MouseButtonEventArgs e)
    {
      McxLoggerConfigViewModel.DataSourceViewModel dataSource = CurrentDataSource;
      var sourceObject = (sender as ListBoxItem).DataContext as McxLoggerConfigViewModel.ObjectFilter;
      dataSource.SelectedObjects.Remove(sourceObject);

      // Removing the last object switches back to the all-objects radio, so selected-objects is
      // never left checked with an empty list.
      if (dataSource.SelectedObjects.Count == 0)
      {
        rbAllObjects.IsChecked = true;
      }
    }

    /// <summary>
    /// Sends the defaults to the device first, so if the write throws, the checkboxes and selection
    /// stay unchanged.
    /// </summary>
    private void OnResetConfig(object sender, RoutedEventArgs e)
    {
      try
      {
        McxLoggerConfigViewModel.DataSourceViewModel dataSource = CurrentDataSource;
        int channel = dataSource.DataSource.Channel;

        ResetConfig(channel);

        cbError.IsChecked = true;
        cbWarning.IsChecked = true;
        cbInfo.IsChecked = true;
        cbVerbose.IsChecked = false;
        cbDebug.IsChecked = false;
        dataSource.SelectedObjects.Clear();
        rbAllObjects.IsChecked = true;
      }
      catch (Exception exception)
      {
        Console.WriteLine(exception);
        MessageBox.Show(exception.ToString(), "Error");
      }
    }

    private void OnReadConfiguration(object sender, RoutedEventArgs e)
    {
      try
      {
        // Get Channel from selected data source
        McxLoggerConfigViewModel.DataSourceViewModel dataSource = CurrentDataSource;
        int channel = dataSource.DataSource.Channel;

        (LoggerConfiguration.LogLevelConfig logLevelConfig, IEnumerable<LoggerConfiguration.LoggerObject> loggerObjects) =
          _loggerConfig.ReadConfiguration(channel);

        // Any nonzero byte counts as enabled. For example, logDebug = 2 still ticks cbDebug.
        cbError.IsChecked = logLevelConfig.logError != 0;
        cbWarning.IsChecked = logLevelConfig.logWarning != 0;
        cbInfo.IsChecked = logLevelConfig.logInfo != 0;
        cbVerbose.IsChecked = logLevelConfig.logVerbose != 0;
        cbDebug.IsChecked = logLevelConfig.logDebug != 0;
        dataSource.SelectedObjects.Clear();
        foreach (LoggerConfiguration.LoggerObject loggerObject in loggerObjects)
        {
          // Device objects are matched to view-model filters by the MainID and SubID pair. Entries
          // with no matching filter are dropped without notice.
          McxLoggerConfigViewModel.ObjectFilter objectFilter = dataSource.AllObjects.FirstOrDefault(o => o.MainID == loggerObject.mainID && o.SubID == loggerObject.subID);
          if (objectFilter != null)
            dataSource.SelectedObjects.Add(objectFilter);
        }
        // With no objects read back, the radios are not touched and keep their previous state.
        if (dataSource.SelectedObjects.Any()) 
          rbSelectedObjects.IsChecked = true;
      }
      catch (Exception exception)
      {
        Console.WriteLine(exception);
        MessageBox.Show(exception.ToString(), "Error");
      }
    }

    private void OnWriteConfiguration(object sender, RoutedEventArgs e)
    {
      try
      {
        // Get Channel from selected data source
        McxLoggerConfigViewModel.DataSourceViewModel dataSource = CurrentDataSource;
        int channel = dataSource.DataSource.Channel;

        var logLevelConfig = new LoggerConfiguration.LogLevelConfig()
        {
          logError = cbError.IsChecked == true ? (byte)1 : (byte)0,
          logWarning = cbWarning.IsChecked == true ? (byte)1 : (byte)0,
          logInfo = cbInfo.IsChecked == true ? (byte)1 : (byte)0,
          logVerbose = cbVerbose.IsChecked == true ? (byte)1 : (byte)0,
          logDebug = cbDebug.IsChecked == true ? (byte)1 : (byte)0
        };

        // Stays empty when the all-objects radio is checked, the same empty list ResetConfig
        // sends.
        var loggerObjects = new List<LoggerConfiguration.LoggerObject>();
        if (rbSelectedObjects.IsChecked == true)
        {
          if (!dataSource.SelectedObjects.Any())
          {
            // Returns before WriteConfiguration, so nothing reaches the device.
            MessageBox.Show("At least 1 object must be selected", "Error", MessageBoxButton.OK);
            return;
          }
          foreach (var objectFilter in dataSource.SelectedObjects)
          {
            loggerObjects.Add(new LoggerConfiguration.LoggerObject()
            {
              mainID = objectFilter.MainID,
              subID = objectFilter.SubID
            });
          }
        }

        _loggerConfig.WriteConfiguration(channel, logLevelConfig, loggerObjects);
      }
      catch (Exception exception)
      {
        Console.WriteLine(exception);
        MessageBox.Show(exception.ToString(), "Error");
      }
    }

    /// <summary>
    /// Writes the defaults to every channel in DataSourceItems. It does nothing if DataContext is
    /// not a McxLoggerConfigViewModel.
    /// </summary>
    private void ResetAllConfigs()
    {
      if (DataContext is McxLoggerConfigViewModel)
      {
        foreach (McxLoggerConfigViewModel.DataSourceViewModel dataSource in ((McxLoggerConfigViewModel)DataContext).DataSourceItems)
        {
          ResetConfig(dataSource.DataSource.Channel);
        }
      }
    }

    private void ResetConfig(int channel)
    {
      // Default levels: error, warning and info on, verbose and debug off, with no object filter.
      var logLevelConfig = new LoggerConfiguration.LogLevelConfig()
      {
        logError = 1,
        logWarning = 1,
        logInfo = 1,
        logVerbose = 0,
        logDebug = 0
      };
      List<LoggerConfiguration.LoggerObject> loggerObjects = new List<LoggerConfiguration.LoggerObject>();
      _loggerConfig.WriteConfiguration(channel, logLevelConfig, loggerObjects);
    }
  }
}
