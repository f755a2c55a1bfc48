/*
 * Builds and manages the setup view for one motion axis group. It picks a view model by the
 * group's kind, creates a toolbar and a set of titled panels bound to it, and drives cyclic
 * controller polling for those panels. UpdateViewModelAndControls is the central rebuild path, run
 * from the constructor and from Refresh. It saves and renames temporary offline settings,
 * recreates the view model, toolbar and panels, and hands their update groups to two
 * OnlineOfflineManager instances, one for chart items and one for the rest. SetSetupMode switches
 * both managers online or offline on background threads, and Close tears everything down in a
 * fixed order.
 */
using DevExpress.Xpf.Core.Native;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Controls.EditorToolbar;
using Solnolia.Motion.Data.Kinematic;
using KinematicType = Solnolia.Motion.Data.Kinematic.KinematicType;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.View.Wpf.McxGeo;
using Solnolia.Motion.Setup.View.Wpf.McxGlobal;
using Solnolia.Motion.Setup.View.Wpf.McxTechno;
using Solnolia.Motion.Setup.View.Xpf.Resources;
using Solnolia.Motion.Setup.View.Xpf.ViewModels;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
using Solnolia.Motion.Setup.ViewModel.McxGlobal;
using static Solnolia.Motion.Setup.ViewModel.McxParameterFileCommands;
using Solnolia.Motion.Setup.ViewModel.McxTechno;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Solnolia.Motion.Setup.View.Xpf
{
  public class AxisGroupSetup
  {
    private readonly object _syncObject = new object();

    /// <summary>
    /// Update groups of non-chart panels; this list instance is cleared and refilled on every
    /// rebuild and then handed to _onlineManager.
    /// </summary>
    private readonly IList<IJetUpdateGroup> _updateGroups;
    /// <summary>
    /// Update groups whose name contains "Chart"; they are collected the same way and fed to
    /// _onlineManagerCharts.
    /// </summary>
    private readonly IList<IJetUpdateGroup> _updateGroupsCharts;
    private readonly IAxisGroup _axisGroup;
    private readonly IProjectContext _projectContext;
    private readonly OnlineOfflineManager _onlineManager;
    private readonly OnlineOfflineManager _onlineManagerCharts;
    /// <summary>
    /// Recreated on every rebuild and set to null by Close, which is why the file watcher handler
    /// reaches it through null-conditional access.
    /// </summary>
    private McxProjectContext _mcxProjectContext;
    /// <summary>
    /// Holds a McxTechnoViewModel, McxGeoViewModel, McxStatusViewModel or null, as chosen by
    /// CreateViewModel; null makes IsValid false, disables the toolbar file buttons and leaves the
    /// panel set empty.
    /// </summary>
    private object _viewModel;
    private FileSystemWatcher _fileWatcher;
    private readonly McxConnection _mcxConnection;

    public AxisGroupSetup(IAxisGroup axisGroup,  IProjectContext projectContext)
    {
      _axisGroup = axisGroup;
      _projectContext = projectContext;
      _updateGroups = new List<IJetUpdateGroup>();
      _updateGroupsCharts = new List<IJetUpdateGroup>();


      // Two adapters are fetched from the same connection parameters so that chart polling and the
      // remaining polling are driven by separate managers; the first one also backs the
      // McxConnection shared by the view models.
      IJet32Adapter jet32_OnlineOffline = Jet32Adapter.Get(projectContext.HardwareConfig.Controller.ConnectionParam);
      IJet32Adapter jet32_Charts = Jet32Adapter.Get(projectContext.HardwareConfig.Controller.ConnectionParam);

      _mcxConnection = new McxConnection(jet32_OnlineOffline);

      // Both managers start with the list instances created above; UpdateViewModelAndControls clears
      // and refills them and passes them in again, and each manager keeps a copy.
      _onlineManager = new OnlineOfflineManager(jet32_OnlineOffline, _updateGroups);
      _onlineManagerCharts = new OnlineOfflineManager(jet32_Charts, _updateGroupsCharts);

      // ToolBar and Panels stay null until this first rebuild sets them.
      UpdateViewModelAndControls();

      
      // Watches only the project root directory, not its subdirectories, for writes to .wsp files;
      // each write triggers a formula refresh through OnWspFileChanged.
      _fileWatcher = new FileSystemWatcher
      {
        Path = projectContext.ProjectRootDir.FullName,
        NotifyFilter = NotifyFilters.LastWrite,
        Filter = "*.wsp"
      };
      _fileWatcher.Changed += OnWspFileChanged;
      _fileWatcher.EnableRaisingEvents = true;
    }

    /// <summary>
    /// Raised on a file system watcher thread, not the UI thread; a single save may raise several
    /// events, and each one calls Update again.
    /// </summary>
    private void OnWspFileChanged(object source, FileSystemEventArgs e)
    {
      // force update formula 
      _mcxProjectContext?.ApiReference?.Update();
    }

    /// <summary>
    /// Teardown runs in order: the watcher stops, command execution is cancelled, both managers are
    /// queued to go offline, temporary settings are saved or deleted, and only then are the
    /// connection and references released.
    /// </summary>
    public void Close()
    {
      // Each step that may throw has its own try block, so a failure there does not skip the
      // remaining cleanup.
      try
      {
        if (_fileWatcher != null)
        {
          _fileWatcher.EnableRaisingEvents = false;
          _fileWatcher.Dispose();
          _fileWatcher = null;
        }
      }
      catch (Exception ex)
      {
        Trace.TraceError("Terminating file watcher failed. " + ex.ToString());
      }

      try
      {
        (_viewModel as McxGeoViewModel)?.CancelCommandExecution();

      }
      catch (Exception ex)
      {
        Console.WriteLine(ex);
      }
      // This only queues the offline transition; disconnecting finishes on a background thread,
      // possibly after Close has returned.
      SetSetupMode(false);

      // The hardware config lookup decides whether the group still exists; both branches act only
      // when a motion object view model is present.
      if (_viewModel is IMcxMotionObjectViewModel viewModel)
      {
        // delete temporary settings and backup files when config item has been deleted
        var item = _projectContext.HardwareConfig.GetAxisGroupByName(_axisGroup.Name);
        // A missing config entry means the group was deleted, so its Temp_ and Settings_ files are
        // removed instead of being saved.
        if (item == null)
        {
          DeleteTempFiles(_projectContext.ProjectConfigMotionTempDir, _axisGroup.Name);
        }
        else
        {
          viewModel?.SaveTempOfflineValues();
        }
      }

      // Clears the controller connection held by the McxConnection shared with the view models.
      _mcxConnection?.SetConnection(null);

      // After this IsValid reports false and the watcher handler finds no context to update.
      _mcxProjectContext = null;
      _viewModel = null;
    }

    public bool IsValid => _viewModel != null;
    


    /// <summary>
    /// Rebuilds view model, toolbar and panels; with isValid false, geo and techno groups get no
    /// view model, and therefore an empty panel set and disabled toolbar buttons.
    /// </summary>
    public void Refresh(bool isValid = true)
    {
      UpdateViewModelAndControls(isValid);
    }

    /// <summary>
    /// Only a geo view model running in endless mode is asked; for every other view model this does
    /// nothing.
    /// </summary>
    public void CancelCommandExecution()
    {
      if (_viewModel is McxGeoViewModel changeViewModel)
      {
        if (changeViewModel.IsCommandExecutorRunningInEndlessMode)
        {
          string caption = Solnolia.Motion.Properties.Resources.Caption_StopCommandExecution;
          string message = string.Format(Solnolia.Motion.Properties.Resources.Msg_StopCommandExecution, changeViewModel.Name);
          // The flag keeps a second dialog from opening while the first is showing, for example
          // when this method is called again during the modal message loop.
          if (!changeViewModel.CancelRequestDialogOpen)
          {
            changeViewModel.CancelRequestDialogOpen = true;

            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Hand);

            changeViewModel.CancelRequestDialogOpen = false;
            if (result == MessageBoxResult.Yes)
            {
              // Checked again because execution may have ended while the dialog was open.
              if (changeViewModel.IsCommandExecutorRunningInEndlessMode)
              {
                changeViewModel.CancelCommandExecution();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Replaced by a new control on each rebuild, so callers must read it again after Refresh.
    /// </summary>
    public Control ToolBar { get; private set; }

    /// <summary>
    /// Maps localized panel titles to controls; empty when there is no view model or the kinematics
    /// is invalid, and replaced on each rebuild.
    /// </summary>
    public IDictionary<string, Control> Panels { get; private set; }

    /// <summary>
    /// Steps run in a fixed order: CreateToolBar and CreatePanels read _viewModel, so it is
    /// assigned first, and update groups are collected only after the panels whose data contexts
    /// supply them exist.
    /// </summary>
    private void UpdateViewModelAndControls(bool isValid = true)
    {
      foreach (IJetUpdateGroup g in _updateGroups)
      {
        // Only groups of the local UpdateGroup type are emptied; other IJetUpdateGroup
        // implementations are just dropped from the list.
        if (g is UpdateGroup) (g as UpdateGroup).Clear();
      }
      _updateGroups.Clear();

      foreach (IJetUpdateGroup g in _updateGroupsCharts)
      {
        if (g is UpdateGroup) (g as UpdateGroup).Clear();
      }
      _updateGroupsCharts.Clear();

      var config = McxConfig.GetFromHardwareConfig(_projectContext.HardwareConfig);
      _mcxProjectContext = new McxProjectContext(config.McxInfo, _projectContext);

      // Stays null on the first run, so nothing is saved or renamed then.
      string axisGroupName = null;
      // save temporary offline values of previous axis group (viewModel)
      if (_viewModel is IMcxMotionObjectViewModel viewModel)
      {
        viewModel.SaveTempOfflineValues();
        axisGroupName = viewModel.Name;
      }

      // when rename axis group or mc techno
      if (axisGroupName != null && !Equals(axisGroupName, _axisGroup.Name))
      {
        // Example: a group renamed from A to B has Temp_A.ini_ and Settings_A.xml moved to
        // Temp_B.ini_ and Settings_B.xml.
        RenameTempFiles(_projectContext.ProjectConfigMotionTempDir, axisGroupName, _axisGroup.Name);
      }

      _viewModel = CreateViewModel(_axisGroup, config, _mcxConnection, _mcxProjectContext, isValid);
      ToolBar = CreateToolBar(_axisGroup, config, _mcxConnection);
      Panels = CreatePanels(_axisGroup, config, _mcxConnection, _mcxProjectContext);


      // Only panels that are UserControls whose data context implements IUpdateItems contribute
      // update groups.
      var viewModels = Panels.Values
        .OfType<UserControl>()
        .Select(p => p.DataContext)
        .OfType<IUpdateItems>();

      foreach (var ubew in viewModels.ToList())
      {
        foreach (var item in ubew.UpdateItems)
        {
          // Routing rests on a name match alone: any item whose name contains "Chart" goes to the
          // chart manager, and everything else goes to the main one.
          if (item.Name.Contains("Chart"))
          {
            _updateGroupsCharts.Add(item);
          }
          else
          {

            _updateGroups.Add(item);
          }

        }
      }

      // Each manager copies the list and, if it is online, swaps its polling groups by going
      // offline and back online.
      _onlineManager.SetUpdateGroups(_updateGroups);
      _onlineManagerCharts.SetUpdateGroups(_updateGroupsCharts);
    }

    /// <summary>
    /// Rename of axis group or McTechno will rename temp offline settings files too
    /// </summary>
    private void RenameTempFiles(DirectoryInfo dir, string oldName, string newName)
    {
      // rename
      if (dir == null || string.IsNullOrEmpty(oldName) || string.IsNullOrEmpty(newName) || oldName.Equals(newName))
      {
        return;
      }

      // Both file kinds of a group share this naming; for old name A and new name B the pairs are
      // Temp_A.ini_ to Temp_B.ini_ and Settings_A.xml to Settings_B.xml, and a missing source file
      // is skipped.
      var patterns = new[] { "Temp_{0}.ini_", "Settings_{0}.xml" };

      foreach (var pattern in patterns)
      {
        var oldFile = Path.Combine(dir.FullName, string.Format(pattern, oldName));
        var newFile = Path.Combine(dir.FullName, string.Format(pattern, newName));
        if (File.Exists(oldFile))
        {
          // File.Move throws when the target exists, so an existing target file is deleted first
          // and the moved file replaces it.
          if (File.Exists(newFile))
          {
            File.Delete(newFile);
          }

          File.Move(oldFile, newFile);
        }
      }
    }

    private static bool FileEquals(string path1, string path2)
    {
      using (FileStream fs1 = new FileStream(path1, FileMode.Open, FileAccess.Read))
      using (FileStream fs2 = new FileStream(path2, FileMode.Open, FileAccess.Read))
      {
        if (fs1.Length != fs2.Length)
        {
          return false;
        }

        byte[] buffer1 = new byte[1024 * 1024];
        byte[] buffer2 = new byte[1024 * 1024];

        int bytesRead1;
        do
        {
          bytesRead1 = fs1.Read(buffer1, 0, buffer1.Length);
          int bytesRead2 = fs2.Read(buffer2, 0, buffer2.Length);
          if (bytesRead1 != bytesRead2 || !buffer1.Take(bytesRead1).SequenceEqual(buffer2.Take(bytesRead2)))
          {
            return false;
          }
        } while (bytesRead1 > 0);

        return true;
      }
    }

    /// <summary>
    /// When the axis group (e.g. McTechno) is removed, delete the temporary settings files too
    /// </summary>
    public static void DeleteTempFiles(DirectoryInfo dir, string axisGroupName)
    {
      // A null directory or empty name deletes nothing; otherwise the same two names as in
      // RenameTempFiles are removed when present, for example Temp_X.ini_ and Settings_X.xml for
      // group X.
      if (dir == null || string.IsNullOrEmpty(axisGroupName))
      {
        return;
      }

      // search for settings and offline settings file
      var patterns = new[] { "Temp_{0}.ini_", "Settings_{0}.xml" };

      foreach (var pattern in patterns)
      {
        var filename = Path.Combine(dir.FullName, string.Format(pattern, axisGroupName));
        if (File.Exists(filename))
        {
          File.Delete(filename);
        }
      }
    }

    /// <summary>
    /// Queues the transition on both managers and returns at once; connecting or disconnecting
    /// happens on their background threads.
    /// </summary>
    public void SetSetupMode(bool setupMode)
    {
      _onlineManager.SetSetupMode(setupMode);
      _onlineManagerCharts.SetSetupMode(setupMode);
    }

    /// <summary>
    /// Returns null for geo and techno groups when isValid is false, for a group of none of the
    /// three kinds, and when a constructor throws, since the exception is swallowed; a null result
    /// leads to empty panels and disabled toolbar buttons.
    /// </summary>
    private object CreateViewModel(IAxisGroup axisGroup, IMcxConfig config, McxConnection mcxConnection, IMcxProjectContext projectContext, bool isValid)
    {
      if ((axisGroup.IsGeo || axisGroup.IsTechno) && !isValid)
        return null;

      try
      {
        // Techno is tested before geo, so a group flagged as both gets the techno view model.
        if (axisGroup.IsTechno)
        {

          // Config entries are matched by exact, case-sensitive name; with no match the
          // constructor receives null.
          var technoConfig = config.TechnoList.FirstOrDefault(t => t.Name.Equals(axisGroup.Name));
          var viewModelTechno = new McxTechnoViewModel(projectContext, technoConfig, mcxConnection, config.AxisList);

          return viewModelTechno;
        }
        if (axisGroup.IsGeo)
        {
          var geoConfig = config.GeoList.FirstOrDefault(t => t.Name.Equals(axisGroup.Name));

          var geoViewModel = new McxGeoViewModel(projectContext, geoConfig, mcxConnection, config.AxisList);

          return geoViewModel;
        }
        if (axisGroup.IsMCGlobal)
        {
          var viewModel = new McxViewModel(projectContext, config, mcxConnection);

          // The global group is wrapped in a status view model, which CreateToolBar tests for and
          // CreatePanelsWPF casts to.
          return new McxStatusViewModel(viewModel);
        }
      }
      catch (Exception) { }

      return null;
    }

    /// <summary>
    /// Reads _viewModel rather than a parameter, so it must run after CreateViewModel has assigned
    /// the field.
    /// </summary>
    private Control CreateToolBar(IAxisGroup axisGroup, IMcxConfig config, McxConnection mcxConnection)
    {


      // Status view models get a fixed-title toolbar without file buttons or status items.
      if (_viewModel is McxStatusViewModel)
      {
        return new EditorToolBar(null) { TitleWidth = 200, Title = "Motion Control" };
      }


      // With this option set, the whole toolbar is the WPF toolbar bound to the view model, and
      // the items below are not built.
      if (Solnolia.Common.SpecialOptions.Motion.Eval.Mcx3MotionSetupWPF)
      {
        return new Wpf.McxObjectToolBar { DataContext = _viewModel };
      }


      bool isValidViewModel = _viewModel != null;

      // Falling back to the axis group as data context keeps the Name binding of the title working
      // when there is no view model.
      var returnValue = new EditorToolBar(new BrushColorConverter())
        {
          DataContext = _viewModel ?? axisGroup,
      };


      returnValue.SetBinding(EditorToolBar.TitleProperty, new Binding("Name"));
      returnValue.TitleWidth = 200;


      // The four file buttons share one pattern: each is disabled without a view model, has its
      // command bound by name on the data context, and gets the LoadSaveHandler singleton as
      // parameter so the command can show file dialogs and message boxes.
      var loadButton = new DevExpress.Xpf.Bars.BarButtonItem
      {
        Content = MotionResources.Strings.GetString(50000),
        BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Near,
        ToolTip = MotionResources.Strings.GetString(50001),
        Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Load.svg")),
        IsEnabled = isValidViewModel
      };
      loadButton.SetBinding(DevExpress.Xpf.Bars.BarItem.CommandProperty, new Binding("CmdLoadParameterFile"));
      loadButton.CommandParameter = LoadSaveHandler.Instance;
      returnValue.Items.Add(loadButton);

      var saveButton = new DevExpress.Xpf.Bars.BarButtonItem
      {
        Content = MotionResources.Strings.GetString(50010),
        BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Near,
        ToolTip = MotionResources.Strings.GetString(50011),
        Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Save.svg")),
        IsEnabled = isValidViewModel
      };
      saveButton.SetBinding(DevExpress.Xpf.Bars.BarItem.CommandProperty, new Binding("CmdSaveParameterFile"));
      saveButton.CommandParameter = LoadSaveHandler.Instance;
      returnValue.Items.Add(saveButton);

      var downloadButton = new DevExpress.Xpf.Bars.BarButtonItem
      {
        Content = MotionResources.Strings.GetString(50030) /*Download*/,
        BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Near,
        ToolTip = MotionResources.Strings.GetString(50036),
        Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Download.svg")),
        IsEnabled = isValidViewModel
      };
      downloadButton.SetBinding(DevExpress.Xpf.Bars.BarItem.CommandProperty, new Binding("CmdDownloadParameterFile"));
      downloadButton.CommandParameter = LoadSaveHandler.Instance;
      returnValue.Items.Add(downloadButton);

      var uploadButton = new DevExpress.Xpf.Bars.BarButtonItem
      {
        Content = MotionResources.Strings.GetString(50020) /*Upload*/,
        BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Near,
        ToolTip = MotionResources.Strings.GetString(50026),
        Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Upload.svg")),
        IsEnabled = isValidViewModel
      };
      uploadButton.SetBinding(DevExpress.Xpf.Bars.BarItem.CommandProperty, new Binding("CmdUploadParameterFile"));
      uploadButton.CommandParameter = LoadSaveHandler.Instance;
      returnValue.Items.Add(uploadButton);

      // The right-aligned status area pairs each label with a status item and a text item, both
      // bound to the same value through different converters.
      returnValue.Items.Add(new DevExpress.Xpf.Bars.BarStaticItem
      {
        Content = MotionResources.Strings.GetString(82201) + ":",
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Far,
      });
      var operatingModeStatus = new BarStatusItem(Visibility.Hidden)
      {
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Far
      };
      operatingModeStatus.SetBinding(DevExpress.Xpf.Bars.BarItem.ContentProperty, new Binding("StatusOperatingMode.Value") { Converter = new OperatingModeToEnumConverter() });
      returnValue.Items.Add(operatingModeStatus);
      var operatingModeText = new DevExpress.Xpf.Bars.BarStaticItem
      {
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Far,
      };
      operatingModeText.SetBinding(DevExpress.Xpf.Bars.BarItem.ContentProperty, new Binding("StatusOperatingMode.Value") { Converter = new OperatingModeToStringConverter() });
      returnValue.Items.Add(operatingModeText);
      returnValue.Items.Add(new DevExpress.Xpf.Bars.BarStaticItem
      {
        Content = MotionResources.Strings.GetString(90051) + ":",
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Far,
      });
      var operatingStateStatus = new BarStatusItem(Visibility.Hidden)
      {
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Far
      };
      operatingStateStatus.SetBinding(DevExpress.Xpf.Bars.BarItem.ContentProperty, new Binding("StatusOperatingState.Value") { Converter = new OperatingStateToEnumConverter() });
      returnValue.Items.Add(operatingStateStatus);
      var operatingStateText = new DevExpress.Xpf.Bars.BarStaticItem
      {
        Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Far,
      };
      operatingStateText.SetBinding(DevExpress.Xpf.Bars.BarItem.ContentProperty, new Binding("StatusOperatingState.Value") { Converter = new OperatingStateToStringConverter() });
      returnValue.Items.Add(operatingStateText);


      return returnValue;
    }

    /// <summary>
    /// Gives an empty dictionary when there is no view model; otherwise the special option selects
    /// between the WPF and the XPF panel sets.
    /// </summary>
    private IDictionary<string, Control> CreatePanels(IAxisGroup axisGroup, IMcxConfig config, McxConnection mcxConnection, IMcxProjectContext projectContext)
    {
      if (_viewModel == null)
      {
        return new Dictionary<string, Control>();
      }

      if (Solnolia.Common.SpecialOptions.Motion.Eval.Mcx3MotionSetupWPF)
      {
        return CreatePanelsWPF(axisGroup, config, mcxConnection, projectContext);
      }

      return CreatePanelsXPF(axisGroup, config, mcxConnection);
    }


    /// <summary>
    /// Techno and geo groups both get a configuration panel and a manual operation panel, and each
    /// panel view model is initialized before its view receives it; the global group gets a single
    /// overview panel.
    /// </summary>
    private IDictionary<string, Control> CreatePanelsXPF(IAxisGroup axisGroup, IMcxConfig config, McxConnection mcxConnection)
    {
      if (axisGroup.IsTechno)
      {
        // The as-cast relies on CreateViewModel having built a techno view model for a techno
        // group.
        var viewModel = _viewModel as McxTechnoViewModel;

        var viewModelConfiguration = new ConfigurationViewModel(viewModel);
        viewModelConfiguration.Init();
        var viewModelManualOperation = new ManualOperationViewModel(viewModel, mcxConnection);
        viewModelManualOperation.Init();

        var returnValue = new Dictionary<string, Control>();
        returnValue.Add(Solnolia.Motion.Properties.Resources.MotionSetup_Configuration, new ZenriLix.Setup.View.Xpf.ConfigurationView { DataContext = viewModelConfiguration });
        returnValue.Add(Solnolia.Motion.Properties.Resources.MotionSetup_ManualOperation, new ZenriLix.Setup.View.Xpf.ManualOperationView { DataContext = viewModelManualOperation });

        return returnValue;
      }
      if (axisGroup.IsGeo)
      {
        var viewModel = _viewModel as McxGeoViewModel;

        // Invalid kinematics yields an empty set before any panel view model is created.
        if (!IsValidKinematics(axisGroup.Kinematics))
          return new Dictionary<string, Control>();

        var viewModelConfiguration = new ConfigurationViewModel(viewModel);
        viewModelConfiguration.Init();
        var viewModelManualOperation = new ManualOperationViewModel(viewModel, mcxConnection);
        viewModelManualOperation.Init();

        var returnValue = new Dictionary<string, Control>();
        returnValue.Add(Solnolia.Motion.Properties.Resources.MotionSetup_Configuration, new ZenriLix.Setup.View.Xpf.ConfigurationView { DataContext = viewModelConfiguration });
        returnValue.Add(Solnolia.Motion.Properties.Resources.MotionSetup_ManualOperation, new ZenriLix.Setup.View.Xpf.ManualOperationView { DataContext = viewModelManualOperation });

        return returnValue;
      }
      if (axisGroup.IsMCGlobal)
      {
        var returnValue = new Dictionary<string, Control>();
        returnValue.Add(Solnolia.Motion.Properties.Resources.MotionSetup_OverviewAxes, new StatusView { DataContext = _viewModel });

        return returnValue;
      }

      return null;
    }

    /// <summary>
    /// Every panel gets its own data context wrapping the shared view model, each with a filter
    /// that selects the part of the view model that panel uses.
    /// </summary>
    private IDictionary<string, Control> CreatePanelsWPF(IAxisGroup axisGroup, IMcxConfig config, McxConnection mcxConnection, IMcxProjectContext projectContext)
    {
      if (axisGroup.IsTechno)
      {
        var titleInitialWizard = MotionResources.Strings.GetString(50113);
        var titleManualOperation = MotionResources.Strings.GetString(11000);

        // These hard casts need the view model kind to match the group flags; CreateViewModel
        // tests the flags in the same order, techno before geo.
        var viewModel = (McxTechnoViewModel)_viewModel;

        var returnValue = new Dictionary<string, Control>();
        returnValue.Add(titleInitialWizard, new Wpf.McxTechno.TechnoMemberConfig() { DataContext = new McxTechnoDataContext(viewModel, McxTechnoDataContext.McxTechnoUpdateFilter.Configuration) });
        returnValue.Add(titleManualOperation, new Wpf.McxTechno.TechnoMemberMovePtp() { DataContext = new McxTechnoDataContext(viewModel, McxTechnoDataContext.McxTechnoUpdateFilter.ManualOperation) });

        return returnValue;
      }

      if (axisGroup.IsGeo)
      {
        var kinematic = axisGroup.Kinematics;
        if (!IsValidKinematics(kinematic))
          return new Dictionary<string, Control>();

        // The controller version decides between the legacy and the current kinematics panel, and
        // it also gates the Cartesian check below.
        bool isMcx3Controller = HardwareConfigurationUtilities.IsMcxV3(config.McxInfo.Version);

        var titleUnits = MotionResources.Strings.GetString(81011);
        var titleWorkspace = MotionResources.Strings.GetString(2572);
        var titleInitialWizard = MotionResources.Strings.GetString(2570);
        var titleManualOperation = MotionResources.Strings.GetString(11000);
        var titleDiagnostics = MotionResources.Strings.GetString(12000);

        var viewModel = (McxGeoViewModel)_viewModel;

        var returnValue = new Dictionary<string, Control>();
        returnValue.Add(titleUnits, new GeoUnitsConfig { DataContext = new McxGeoDataContext(viewModel, McxGeoDataContext.McxGeoUpdateFilter.Units) });
        returnValue.Add(titleWorkspace, new GeoPathConfig { DataContext = new McxGeoDataContext(viewModel, McxGeoDataContext.McxGeoUpdateFilter.WorkspaceAndLimits) });

        System.Windows.Controls.Control kinematicsConfig;
        if (!isMcx3Controller)
        {
          kinematicsConfig = new GeoConfigKinematicsLegacy{ DataContext = new McxGeoDataContext(viewModel, McxGeoDataContext.McxGeoUpdateFilter.KinematicsOld) };
        }
        else
        {
          kinematicsConfig = new GeoConfigKinematics { DataContext = new McxGeoDataContext(viewModel, McxGeoDataContext.McxGeoUpdateFilter.Kinematics) };
        }

        returnValue.Add(titleInitialWizard, kinematicsConfig);
        returnValue.Add(titleManualOperation, new GeoManualOperation { DataContext = new McxGeoDataContext(viewModel, McxGeoDataContext.McxGeoUpdateFilter.ManualOperation) });

        returnValue.Add(titleDiagnostics, new GeoDiagnostics { DataContext = new McxGeoDataContext(viewModel, McxGeoDataContext.McxGeoUpdateFilter.Diagnostics) });

        // Example: on a version 3 controller with Cartesian3D kinematics and named members at
        // coordinates 1, 2 and 3, the wizard panel is removed; a single named member at coordinate
        // 4 keeps it. Members with empty names are ignored.
        if (isMcx3Controller)
        {
          if (KinematicType.GetByID(kinematic) == KinematicType.Cartesian3D)
          {
            //check at least one axis with Coordinate > 3
            if (!axisGroup.Members.Where(m => !string.IsNullOrEmpty(m.Name)).Any(m => m.Coordinate > 3))
            {
              returnValue.Remove(titleInitialWizard);
            }
          }
        }
        return returnValue;
      }

      if (axisGroup.IsMCGlobal)
      {
        var viewModel = (McxStatusViewModel)_viewModel;

        var titles = MotionResources.Strings.GetString(12004);

        // The logger panel is configured with the project hardware configuration and added under
        // the fixed key "Logger".
        var loggerViewModel = new McxLoggerViewModel(500);
        var loggerPanel = new McxLoggerPanel();
        loggerPanel.DataContext = loggerViewModel;
        loggerPanel.Configure(this._projectContext.HardwareConfig);

        var returnValue = new Dictionary<string, Control>();
        returnValue.Add(titles, new McxStatusView { DataContext = viewModel });
        returnValue.Add("Logger", loggerPanel);
        // The cam editor panel is added only for version 3 hardware and only when its adapter
        // reports that it is available.
        if (HardwareConfigurationUtilities.IsMcxV3(this._projectContext.HardwareConfig) && CamEditorAdapter.IsAvailable)
        {
          returnValue.Add(Solnolia.Motion.Properties.Resources.MotionSetup_CamDiskEditor, new McxCamEditor(this._projectContext));
        }
        return returnValue;
      }

      return null;
    }

    /// <summary>
    /// A kinematic type whose name starts with an opening parenthesis counts as invalid, and this
    /// suppresses all geo panels.
    /// </summary>
    private static bool IsValidKinematics(int kinematics)
    {
      var kinematicsType = KinematicType.GetByID(kinematics);
      return !kinematicsType.Name.StartsWith("(");
    }

    /// <summary>
    /// A named set of update items with polling settings; items live in a HashSet, so adding the
    /// same item twice keeps one entry, and Clear empties it when UpdateViewModelAndControls
    /// rebuilds.
    /// </summary>
    private class UpdateGroup : IJetUpdateGroup
    {
      private readonly HashSet<IJetUpdateItem> _items;

      public UpdateGroup(string name)
      {
        this.Name = name;
        this._items = new HashSet<IJetUpdateItem>();
        this.Disabled = false;
        Optimize = false;
        // The interval defaults to 500 ms, the group starts enabled and not optimized, and the
        // divider is zero.
        UpdateIntervalMs = 500; // default
        UpdateDivider = 0;
      }

      /// <summary>
      /// A null collection is ignored.
      /// </summary>
      public void AddItems(ICollection<IJetUpdateItem> items)
      {
        if (items != null)
        {
          foreach (var item in items)
          {
            _items.Add(item);
          }
        }
      }

      public void Clear()
      {
        _items.Clear();
      }

      #region IJetUpdateGroup + Inteface

      public string Name { get; set; }

      public bool Disabled { get; set; }

      public bool Optimize { get; set; }

      public int UpdateIntervalMs { get; set; }

      public uint UpdateDivider { get; set; }

      public ICollection<IJetUpdateItem> Items => _items;
      /// <summary>
      /// Writes the group name and its item identifiers to Trace, sorted; an item with an
      /// IRemoteAccess is listed by that access's ID instead of its own.
      /// </summary>
      public void Dump()
      {
        Func<IJetUpdateItem, string> fctGetUID = item =>
        {
          return (item.RemoteAccess is IRemoteAccess ra) ? (ra.ID) : item.ID;
        };

        var items = _items.OfType<IJetUpdateItem>().OrderBy(i => fctGetUID(i)).ToList();

        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"*** UpdateGroup {this.Name} ***");

        foreach (var item in items)
        {
          sb.AppendLine($"   {fctGetUID(item)}");
        }
        Trace.WriteLine(sb.ToString());
        Trace.Flush();
      }
      #endregion
    }

    /// <summary>
    /// Singleton passed as command parameter to the toolbar file commands; it supplies file dialogs
    /// and message boxes.
    /// </summary>
    internal class LoadSaveHandler : ILoadSaveInteraction
    {
      private static string DEFAULT_TITLE = "Motion Setup";

      public static readonly LoadSaveHandler Instance = new LoadSaveHandler();

      private LoadSaveHandler()
      {

      }
      /// <summary>
      /// Built once when the class is initialized; it offers .ini files first, then all files.
      /// </summary>
      private static readonly string IniFileFilter = MotionResources.Strings.GetString(72001) + " (.ini)|*.ini|" + Solnolia.Motion.Properties.Resources.FileFilter_AllFiles + "|*.*";


      /// <summary>
      /// Starts in the directory of the given path and preselects its file name only when that file
      /// exists; returns null when the dialog result is Cancel.
      /// </summary>
      public string GetSourceFile(string fileName)
      {
        var dlg = new System.Windows.Forms.OpenFileDialog
        {
          Filter = IniFileFilter,
          Title = MotionResources.Strings.GetString(72000),
          InitialDirectory = Path.GetDirectoryName(fileName)
        };
        if (File.Exists(fileName)) dlg.FileName = Path.GetFileName(fileName);
        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
        {
          return dlg.FileName;
        }
        return null;
      }

      /// <summary>
      /// Always prefills the given file name, whether or not the file exists; null means the dialog
      /// was cancelled.
      /// </summary>
      public string GetTargetFile(string fileName)
      {
        var dlg = new System.Windows.Forms.SaveFileDialog
        {
          Filter = IniFileFilter,
          Title = MotionResources.Strings.GetString(72007),
          InitialDirectory = Path.GetDirectoryName(fileName),
          FileName = Path.GetFileName(fileName)
        };
        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
        {
          return dlg.FileName;
        }
        return null;
      }

      /// <summary>
      /// Shows an OK box whose icon matches the type; an unknown type shows nothing.
      /// </summary>
      public void Confirm(MessageType type, string message)
      {
        switch (type)
        {
          case MessageType.Information:
            MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Information);
            break;
          case MessageType.Question:
            MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Question);
            break;
          case MessageType.Exclamation:
            MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
            break;
          case MessageType.Critical:
            MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
            break;
          default: break;
        }
      }

      /// <summary>
      /// The result starts as No, so an unknown type returns false without showing a box; only a
      /// Yes answer returns true.
      /// </summary>
      public bool Proceed(MessageType type, string message)
      {
        var result = MessageBoxResult.No;
        switch (type)
        {
          case MessageType.Information:
            result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Information);
            break;
          case MessageType.Question:
            result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Question);
            break;
          case MessageType.Exclamation:
            result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            break;
          case MessageType.Critical:
            result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Error);
            break;
        }
        return result == MessageBoxResult.Yes;
      }
    }

    /// <summary>
    /// Serializes online and offline transitions for one adapter: a request is recorded as the
    /// pending action and run on a background thread, at most one at a time, and a newer request
    /// replaces a pending one that has not started.
    /// </summary>
    private class OnlineOfflineManager
    {
      private readonly object _syncLock = new object();
      private readonly IJet32Adapter _jet32;
      private IList<IJetUpdateGroup> _updateGroups;
      /// <summary>
      /// Written by SetOnline on the background thread and read by SetUpdateGroups on the caller's
      /// thread.
      /// </summary>
      private bool _isOnline;

      /// <summary>
      /// Created once, so SetAction can compare a request with the current and pending actions by
      /// identity of these two delegates.
      /// </summary>
      private readonly System.Action _goOnline;
      private readonly System.Action _goOffline;

      private System.Threading.Thread _executionThread;

      private System.Action _currentAction;
      private System.Action _nextAction;

      public OnlineOfflineManager(IJet32Adapter jet32, IList<IJetUpdateGroup> updateGroups)
      {
        _jet32 = jet32;
        _updateGroups = updateGroups;
        _isOnline = false;
        _goOnline = () => SetOnline(true);
        _goOffline = () => SetOnline(false);

      }

      /// <summary>
      /// Going online connects and adds the groups only from the Disconnected state; when already
      /// connected, just the flag changes. Going offline removes the groups first and disconnects
      /// only when the adapter is not already disconnected.
      /// </summary>
      private void SetOnline(bool online)
      {
        _isOnline = online;
        if (_isOnline && _jet32.ConnectionState == JetConnectionState.Disconnected)
        {
          // try to connect
          _jet32.Connect();
          AddGroups();
        }
        else if (!_isOnline)
        {
          RemoveGroups();
          if (_jet32.ConnectionState != JetConnectionState.Disconnected)
          {
            // stop cyclic update to prevent socket_error exception
            _jet32.Disconnect();
          }
        }
      }

      private void RemoveGroups()
      {
        foreach (IJetUpdateGroup g in _updateGroups)
        {
          _jet32.CyclicUpdate.RemoveGroup(g);
        }
      }

      private void AddGroups()
      {
        foreach (IJetUpdateGroup g in _updateGroups)
        {
          _jet32.CyclicUpdate.AddGroup(g);
        }
      }

      /// <summary>
      /// Unlike SetSetupMode, this runs SetOnline directly on the caller's thread. Groups are
      /// removed before the swap and added after it, and the list is copied because the caller
      /// clears and refills its own.
      /// </summary>
      public void SetUpdateGroups(IList<IJetUpdateGroup> updateGroups)
      {
        bool wasOnline = _isOnline;
        if (wasOnline)
          SetOnline(false);

        _updateGroups = new List<IJetUpdateGroup>(updateGroups);

        if (wasOnline)
          SetOnline(true);
      }

      public void SetSetupMode(bool online)
      {
        SetAction(online ? _goOnline : _goOffline);
      }

      /// <summary>
      /// Example: while go-online runs, a go-offline request becomes pending; a later go-online
      /// request matches the running action and clears the pending one, so the manager ends online.
      /// Repeating a pending request only writes a trace message.
      /// </summary>
      private void SetAction(Action action)
      {
        lock (_syncLock)
        {
          if (action == _currentAction)
          {
            _nextAction = null;
            Trace.TraceInformation("Motion Setup AxisGroup: '{0}' already in execution", action.Method.Name);
          }
          else if (action != _nextAction)
          {
            _nextAction = action;
            Trace.TraceInformation("Motion Setup AxisGroup: '{0}'", action.Method.Name);
          }
          else
          {
            Trace.TraceInformation("Motion Setup AxisGroup: '{0}' ready for execution", action.Method.Name);
          }
        }
        ExecuteAction();
      }

      /// <summary>
      /// The unlocked null check is a fast path and is repeated under the lock so that only one
      /// thread starts; while a thread runs, the pending action waits until PerformAction picks it
      /// up.
      /// </summary>
      private void ExecuteAction()
      {
        if (_executionThread == null)
        {
          lock (_syncLock)
          {
            if (_executionThread == null && _nextAction != null)
            {
              _currentAction = _nextAction;
              _nextAction = null;
              _executionThread = new System.Threading.Thread(PerformAction)
              {
                Name = "AsyncOnlineOffline",
                IsBackground = true
              };
              _executionThread.Start();
              return;
            }
          }
        }
      }

      /// <summary>
      /// Exceptions from the action are swallowed, so the finally block always clears the running
      /// state and then starts any action queued in the meantime.
      /// </summary>
      private void PerformAction()
      {
        try
        {
          _currentAction();
        }
        catch { }
        finally
        {
          lock (_syncLock)
          {
            _currentAction = null;
            _executionThread = null;
          }
          ExecuteAction();
        }
      }
    }
  }
}
