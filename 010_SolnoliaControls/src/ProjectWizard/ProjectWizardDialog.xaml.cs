/*
 * Runs a tabbed dialog for creating a new workspace, project, file or other document. On
 * construction it reads the client's visibility flags and pipe-separated string parameters, and
 * turns them into parallel lists and bindable item collections for each visible tab. On the
 * project tab, choosing a leaf in the profile tree in turn fills the product list, the template or
 * sample list and the library list. OK runs CheckValidEntries for the tab that is actually
 * selected, writes the accepted values back to the client as named parameters, and remembers the
 * result so NotifyClient can call OnOk or OnCancel. The project location is rebuilt from two
 * remembered base paths, one per add mode, plus the project name, so several handlers save and
 * restore those bases around each update.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.SoftwareLicensing;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.Annotations;
using Solnolia.Controls.Properties;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantExtendsListEntry
namespace Solnolia.Controls.ProjectWizard
{
  public partial class ProjectWizardDialog : WpfUserControl, INotifyPropertyChanged
  {
    #region fields

    /// <summary>
    /// The text fields start as empty strings rather than null, so the length arithmetic and Path
    /// calls in the validation and location handlers have a string to work on before the user types
    /// or the client sends anything.
    /// </summary>
    private string _fileName = string.Empty;
    private string _fileLocation = string.Empty;

    private string _projectName = string.Empty;
    private string _projectLocation = string.Empty;
    private string _projectExt = string.Empty;
    /// <summary>
    /// Holds the workspace name from the previous name edit. WorkspaceNameOnTextChanged uses empty
    /// versus non-empty to decide whether the last segment of the location is an old name to
    /// replace, and WorkspaceLocationOnTextChanged clears it when the location stops ending with
    /// the current name.
    /// </summary>
    private string _strLastWorkspaceName = string.Empty;

    private string _workspaceName = string.Empty;
    private string _workspaceLocation = string.Empty;
    /// <summary>
    /// Read from the client in GetProjectsTabEntries and appended to a bare name in
    /// CheckValidEntries, to test whether a workspace or project file of that name already exists
    /// in the chosen folder.
    /// </summary>
    private string _workspaceExt = string.Empty;

    /// <summary>
    /// Supplies every initial value through Get*Parameter and receives the results through
    /// Add*Parameter. It stays null when the single-argument constructor is used, which is why
    /// NotifyClient, WindowTitle and the result writing check for null.
    /// </summary>
    private readonly ProjectWizardClient _pwClient;
    private bool _bAddToProjectEnabledCB;
    private bool _bAddToProjectChecked;
    private bool _bCreateProjectFolderChecked;
    /// <summary>
    /// Set when the selected profile leaf is named "Custom Library". In that case the library name
    /// and version panel is revealed instead of building a product list, and CheckValidEntries
    /// passes the flag as the CustomLibrary parameter.
    /// </summary>
    private bool _isCustomLibrary;

    /// <summary>
    /// Decides which of the two remembered base paths ProjectLocation is derived from. See the
    /// AddModeProp setter.
    /// </summary>
    private AddModeEnum _addModeProp;

    private bool _bAddDocToProjectEnabledCB;
    private bool _bAddDocToProjectChecked;

    private string _documentName;
    private string _documentLocation;

    /// <summary>
    /// Bound row height for the template or sample picker: 26 when the chosen profile is Samples or
    /// Templates, 0 to collapse it otherwise.
    /// </summary>
    private int _heightTemplateList;

    /// <summary>
    /// Defaults shown in the custom-library panel. CheckValidEntries sends them unchanged if the
    /// user does not edit them.
    /// </summary>
    private string _libraryName = "Custom Library";
    private string _libraryVersion = "1.0.0.0";
    /// <summary>
    /// Makes Project2_GotFocus preselect a profile only on the first focus after
    /// GetProjectsTabEntries resets it to false, so a later focus does not override the user's
    /// choice.
    /// </summary>
    private bool _bSelectedTemplateSet;
    private bool _betaVersion;

    // Controls the first call to Files_OnSelectionChanged_AddToProject
    private bool _bGetNewFileTypes;

    /// <summary>
    /// One flag per tab, so a tab's name box receives focus automatically only the first time that
    /// tab is shown.
    /// </summary>
    private bool _bFocusSetFile;
    private bool _bFocusSetProject;
    private bool _bFocusSetWorkspace;
    private bool _bFocusSetDocument;

    public List<FileItem> Files { get; set; }
    public List<string> FileTypes { get; set; }
    public string AddToPrjName { get; set; }
    public bool AddToProjectEnabled { get; set; }

    /// <summary>
    /// Bound enable state of the add-to-project combobox. It raises PropertyChanged only on a real
    /// change, so repeated assignments do not redraw.
    /// </summary>
    public bool AddToProjectEnabledCB
    {
      get => _bAddToProjectEnabledCB;
      set
      {
        if (_bAddToProjectEnabledCB == value)
          return;
        _bAddToProjectEnabledCB = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Raises no notification of its own. Instead it copies the value into AddToProjectEnabledCB,
    /// whose setter notifies, so ticking the box enables the combobox and unticking disables it.
    /// </summary>
    public bool AddToProjectChecked
    {
      get => _bAddToProjectChecked;
      set
      {
        _bAddToProjectChecked = value;
        AddToProjectEnabledCB = value;
      }
    }

    /// <summary>
    /// In create-new-workspace mode the setter rebuilds ProjectLocation from the create base, with
    /// or without the project-name subfolder. For example, with base C:\Work and name Foo, ticked
    /// gives C:\Work\Foo and unticked gives C:\Work, because Path.Combine with an empty second part
    /// returns the first. The base is saved and restored because setting ProjectLocation can reach
    /// ProjectLocationOnTextChanged through the binding, which would overwrite it.
    /// </summary>
    public bool CreateProjectFolderChecked
    {
      get => _bCreateProjectFolderChecked;
      set
      {
        _bCreateProjectFolderChecked = value;
        if (AddModeProp == AddModeEnum.CreateNewWorkspace)
        {
          var strTempPrjLocationCreateNewWorkspace = PrjLocationCreateNewWorkspace;
          var strProjectName = CreateProjectFolderChecked ? ProjectName : "";
          var strTempProjectLocation = Path.Combine(PrjLocationCreateNewWorkspace, strProjectName);
          ProjectLocation = strTempProjectLocation;
          PrjLocationCreateNewWorkspace = strTempPrjLocationCreateNewWorkspace;
        }
      }
    }

    /// <summary>
    /// Parallel lists: the project name at index i in AddToProjectItems has its folder at index i
    /// in PrjPaths. Both stay unset when the client sends no project names.
    /// </summary>
    public List<string> AddToProjectItems { get; set; }
    public List<string> PrjPaths { get; set; }

    public string FileName
    {
      get => _fileName;
      set
      {
        if (_fileName == value)
          return;
        _fileName = value;
        OnPropertyChanged();
      }
    }

    public string FileLocation
    {
      get => _fileLocation;
      set
      {
        if (_fileLocation == value)
          return;
        _fileLocation = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Each list is indexed like FileTypes and the files list view. The selected index picks the
    /// default extension, the class id sent back, and whether the file type is "yes" for the STX
    /// character set.
    /// </summary>
    public List<string> FileExt { get; set; }
    public List<string> FileClsIds { get; set; }
    public List<string> FilesDocIsStx { get; set; }

    /// <summary>
    /// Projects holds only display items. PrjTypeNames and PrjTypes are parallel and split from the
    /// client strings.
    /// </summary>
    public List<PrjItem> Projects { get; set; }
    public List<string> PrjTypeNames { get; set; }
    public List<string> PrjTypes { get; set; }

    public string ProjectName
    {
      get => _projectName;
      set
      {
        if (_projectName == value)
          return;
        _projectName = value;
        OnPropertyChanged();
      }
    }

    public string ProjectLocation
    {
      get => _projectLocation;
      set
      {
        if (_projectLocation == value)
          return;
        _projectLocation = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Starts false when the client sends "&lt;disable&gt;" as the add-to-current location. The tab
    /// and tree handlers also clear it while OK is disabled.
    /// </summary>
    public bool AddToCurrentWorkspaceEnabled { get; set; }

    /// <summary>
    /// Last path specified for adding projects to the current workspace.
    /// </summary>
    public string PrjLocationAddToCurrentWorkspace { get; set; }

    /// <summary>
    /// Last path specified for creating a new workspace.
    /// </summary>
    public string PrjLocationCreateNewWorkspace { get; set; }

    /// <summary>
    /// Changing the mode re-derives ProjectLocation from the other base path. For example, in add
    /// mode with base C:\Ws and name Foo the result is C:\Ws\Foo. In create mode with the folder
    /// box unticked it is the create base alone.
    /// </summary>
    public AddModeEnum AddModeProp
    {
      get => _addModeProp;
      set
      {
        if (_addModeProp == value)
          return;
        _addModeProp = value;

        // workaround since "PrjLocationAddToCurrentWorkspace" and "PrjLocationCreateNewWorkspace" are modified by
        // the setting of ProjectLocation, which is not desired
        var tmpAddToWorkspace = PrjLocationAddToCurrentWorkspace;
        var tmpCreateNewWorkspace = PrjLocationCreateNewWorkspace;
        // Plain string concatenation is used here, unlike the Path.Combine call in
        // CreateProjectFolderChecked, so the separator is always a backslash.
        var newProjectLocation = (value == AddModeEnum.AddToCurrentWorkspace) ? PrjLocationAddToCurrentWorkspace + "\\" + ProjectName : PrjLocationCreateNewWorkspace + (CreateProjectFolderChecked ? "\\" + ProjectName : "");
        ProjectLocation = newProjectLocation;
        PrjLocationAddToCurrentWorkspace = tmpAddToWorkspace;
        PrjLocationCreateNewWorkspace = tmpCreateNewWorkspace;
      }
    }

    public List<WorkspaceItem> Workspaces { get; set; }

    public string WorkspaceName
    {
      get => _workspaceName;
      set
      {
        if (_workspaceName == value)
          return;
        _workspaceName = value;
        OnPropertyChanged();
      }
    }

    public string WorkspaceLocation
    {
      get => _workspaceLocation;
      set
      {
        if (_workspaceLocation == value)
          return;
        _workspaceLocation = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// DocTypes, DocExt, DocHasExt and DocClsIds are parallel to DocItems and to the
    /// other-documents list view. A DocExt entry may hold several extensions separated by ';'.
    /// </summary>
    public List<DocItem> DocItems { get; set; }
    public List<string> DocTypes { get; set; }
    public string AddDocToPrjName { get; set; }
    public bool AddDocToProjectEnabled { get; set; }
    /// <summary>
    /// True when the selected other-document type has "1" in DocHasExt. The extension combobox then
    /// offers that type's ';'-separated choices, and the pick becomes SelectedFileExtension.
    /// </summary>
    public bool FileExtensionVisible { get; set; }
    public List<string> DocHasExt { get; set; }

    public bool AddDocToProjectEnabledCB
    {
      get => _bAddDocToProjectEnabledCB;
      set
      {
        if (_bAddDocToProjectEnabledCB == value)
          return;
        _bAddDocToProjectEnabledCB = value;
        OnPropertyChanged();
      }
    }

    public bool AddDocToProjectChecked
    {
      get => _bAddDocToProjectChecked;
      set
      {
        _bAddDocToProjectChecked = value;
        AddDocToProjectEnabledCB = value;
      }
    }

    public List<string> AddDocToProjectItems { get; set; }
    public List<string> DocPrjPaths { get; set; }
    public List<string> DocExt { get; set; }
    public List<string> FileExtensions { get; set; }
    public string SelectedFileExtension { get; set; }
    public List<string> DocClsIds { get; set; }

    public string DocumentName
    {
      get => _documentName;
      set
      {
        if (_documentName == value)
          return;
        _documentName = value;
        OnPropertyChanged();
      }
    }

    public string DocumentLocation
    {
      get => _documentLocation;
      set
      {
        if (_documentLocation == value)
          return;
        _documentLocation = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Notifies only on a real change, so the binding that collapses or shows the template row is
    /// not refreshed when the value stays the same.
    /// </summary>
    public int HeightTemplateList
    {
      get => _heightTemplateList;
      set
      {
        if (_heightTemplateList == value)
          return;
        _heightTemplateList = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// ProjectTemplates supplies the profile tree and product catalogue. ProjectProfile shows the
    /// selected leaf's title, and Sector comes from the leaf's Sector string and chooses the
    /// Industrial or Mobile template folders.
    /// </summary>
    public ProjectTemplates ProjectTemplates { get; set; }
    public string ProjectProfile { get; set; }
    public SectorType Sector { get; set; }

    public string LabelTemplateSample { get; set; }

    /// <summary>
    /// CPUList backs the product combobox and CPUListSelIndex indexes it. These are plain
    /// auto-properties, so every change is announced by an explicit OnPropertyChanged call with the
    /// property name.
    /// </summary>
    public List<ControllerComboboxItem> CPUList { get; set; }
    public List<TemplateComboboxItem> TemplateList { get; set; }
    /// <summary>
    /// Library entries shown as check boxes. CheckValidEntries sends the names of the checked ones.
    /// </summary>
    public List<CheckedListLibraryItem> IncludeLibraries { get; set; }
    public ObservableCollection<TreeItem> ProjectProfiles { get; set; }
    public int CPUListSelIndex { get; set; }

    public int TemplateListSelIndex { get; set; }

    public bool IncludeLibsVisible { get; set; }

    /// <summary>
    /// TreeViewSelectedItem is the bound tree selection. TreeItemToSelect parks a leaf until the
    /// tree's item containers exist, after which TreeViewSelectItem moves it over.
    /// </summary>
    public TreeItem TreeViewSelectedItem { get; set; }

    public TreeItem TreeItemToSelect { get; set; }

    public Uri SelectedCPUImage { get; set; }

    /// <summary>
    /// Each constant is a single bit tested against the client's "Flags" parameter. For example,
    /// flags 0x00030000 show the files and projects tabs only.
    /// </summary>
    const int WSFN_FILES_TAB = 0x00010000;
    const int WSFN_PROJECTS_TAB = 0x00020000;
    const int WSFN_WORKSPACES_TAB = 0x00040000;
    const int WSFN_OTHERDOCUMENTS_TAB = 0x00080000;
    const int WSFN_ALL_TABS = WSFN_FILES_TAB | WSFN_PROJECTS_TAB | WSFN_WORKSPACES_TAB | WSFN_OTHERDOCUMENTS_TAB;

    /// <summary>
    /// Stays None until a button is clicked. NotifyClient treats None the same as Cancel, so
    /// closing the dialog any other way reports a cancel.
    /// </summary>
    private System.Windows.Forms.DialogResult _dialogResultRemembered;

    public string SelectedCPU { get; private set; }
    /// <summary>
    /// Folder of installed libraries, handed to LibraryManager.GetRecommendedVersion when resolving
    /// a profile's libraries.
    /// </summary>
    private readonly string _strInstalledLibsPath;

    /// <summary>
    /// Choose the character set allowed while typing names and when checking the workspace name.
    /// Both start true until a project profile or file type says otherwise.
    /// </summary>
    private bool _isStxProject;
    private bool _isStxFile;
    private readonly string _strAppName;

    /// <summary>
    /// Tab positions in the tab control. They are compared with TabItemIndex and SelectedIndex and
    /// sent back to the client as SelectedTab.
    /// </summary>
    private const int tabWorkspace = 0;
    private const int tabProject = 1;
    private const int tabFile = 2;
    private const int tabDocument = 3;

    /// <summary>
    /// Captured from DockPanelLibrary.Width at construction. The tree handler later assigns it to
    /// the panel's Height to reveal the custom-library panel, and assigns 0 to hide it.
    /// </summary>
    private readonly double _widthDockPanelLibrary;

    /// <summary>
    /// True while the selected leaf is Samples or Templates. It switches the library source,
    /// disables the product and library controls, and makes a template required on OK.
    /// </summary>
    private bool ProfileIsSampleOrTemplate { get; set; }
    /// <summary>
    /// Unlike most setters here, this one notifies even when the value is unchanged.
    /// </summary>
    public string LibraryName
    {
      get => _libraryName;
      set
      {
        _libraryName = value;
        OnPropertyChanged();
      }
    }

    public string LibraryVersion
    {
      get => _libraryVersion;
      set
      {
        _libraryVersion = value;
        OnPropertyChanged();
      }
    }

    public bool BetaVersion
    {
      get => _betaVersion;
      set
      {
        _betaVersion = value;
        OnPropertyChanged();
      }
    }


    /// <summary>
    /// Set once from the Flags bits (and, for projects and workspaces, the license) before the tab
    /// fill methods run. Each tab's lists are filled only when its flag is set.
    /// </summary>
    public bool FilesVisible { get; set; }
    public bool ProjectsVisible { get; set; }
    public bool WorkspacesVisible { get; set; }
    public bool OtherDocumentsVisible { get; set; }
    public int TabItemIndex { get; set; }
    /// <summary>
    /// Plain auto-properties. Handlers that change them call OnPropertyChanged themselves.
    /// </summary>
    public bool OkEnabled { get; set; }
    public bool ProductAndLibsEnabled { get; set; }
    #endregion

    #region constructor

    /// <summary>
    /// Skips InitializeComponent and leaves _pwClient null, so NotifyClient returns at once and
    /// WindowTitle is empty.
    /// </summary>
    public ProjectWizardDialog(ProjectWizardClient projectWizardClient)
    {
      // only to keep VS2012 designer happy
    }

    /// <summary>
    /// InitializeComponent must run first, because the tab fill code then sets SelectedIndex on
    /// named list views and registers the paste handler on a named text box.
    /// </summary>
    public ProjectWizardDialog(ProjectWizardClient projectWizardClient, string strInstalledLibsPath, ILicenseWrapper license)
    {
      var hasLicense = license.HasLicense;
      InitializeComponent();
      _pwClient = projectWizardClient;
      _strInstalledLibsPath = strInstalledLibsPath;
      _bGetNewFileTypes = false;
      _bFocusSetFile = false;
      _bFocusSetProject = false;
      _bFocusSetWorkspace = false;
      _bFocusSetDocument = false;
      _isStxProject = true;       // default value only
      _isStxFile = true;          // default value only

      // The base size is scaled by the DPI factor. A factor of 1.5, for example, gives an initial
      // size of 930 by 750.
      var size = new Size(620, 500);
      var appliedFactor = RegistryHelper.GetAppliedDpiFactor();
      size.Width *= appliedFactor;
      size.Height *= appliedFactor;

      SetInitialSize(size);
      RememberLastSize = true;
      Resizeable = true;
      DoubleClickMaximizeEnabled = false;
      OkEnabled = true;
      ProductAndLibsEnabled = true;

      // Bindings in the XAML resolve directly against this control's own properties.
      this.DataContext = this;

      _dialogResultRemembered = System.Windows.Forms.DialogResult.None;

      if (_pwClient != null)
      {
        _strAppName = _pwClient.GetStringParameter("AppName");
        TabItemIndex = _pwClient.GetIntParameter("TabItemIndex");

        var tabsVisible = _pwClient.GetIntParameter("Flags");
        FilesVisible = (tabsVisible & WSFN_FILES_TAB) != 0;
        // The projects and workspaces tabs are also hidden for a service-only license, whatever
        // the flags request.
        ProjectsVisible = (tabsVisible & WSFN_PROJECTS_TAB) != 0 && !license.IsServiceOnly;
        WorkspacesVisible = (tabsVisible & WSFN_WORKSPACES_TAB) != 0 && !license.IsServiceOnly;
        OtherDocumentsVisible = (tabsVisible & WSFN_OTHERDOCUMENTS_TAB) != 0;

        // The document type the caller wants preselected. It is matched against both the file
        // types and the other-document types.
        var selectedDocumentType = _pwClient.GetIntParameter("DocumentType");

        // request for no tabs visible is coded deliberately in strict order
        if (WorkspacesVisible)
        {
          GetWorkspaceTabEntries();
          _listViewWorkspaces.SelectedIndex = 0;
        }
        else if (TabItemIndex == tabWorkspace)
          TabItemIndex = tabProject;

        // A hidden tab passes a request aimed at it on to the next index, and because the checks
        // run in tab order a request can cascade. For example, TabItemIndex 0 with workspaces and
        // projects hidden becomes 1 and then 2.
        if (ProjectsVisible)
        {
          GetProjectsTabEntries();
          // Assigned after GetProjectsTabEntries so the setter sees the loaded create base, add
          // mode and project name. The value is read from the registry with true as the default
          // and written back on OK.
          CreateProjectFolderChecked = RegistryHelper.GetTypedValue<bool>("NewDialog", "CreateProjectFolder", true);
        }
        else if (TabItemIndex == tabProject)
          TabItemIndex = tabFile;

        if (FilesVisible)
        {
          GetFilesTabEntries();
          // The files list selects the client's requested type, falling back to the first entry.
          _listViewFiles.SelectedIndex = GetFilesSelectedItemIndex(FileTypes, selectedDocumentType);
        }
        else
        {
          if (TabItemIndex == tabFile)
            TabItemIndex = tabDocument;
        }

        if (OtherDocumentsVisible)
        {
          GetOtherDocumentsTabEntries();
          _listViewOtherDocuments.SelectedIndex = GetFilesSelectedItemIndex(DocTypes, selectedDocumentType);
        }
      }
      // Pasting into the project location box also updates the remembered base path for the
      // current add mode.
      DataObject.AddPastingHandler(_projectLocationTextBox, OnPaste);

      // Read after InitializeComponent, so it holds the width set in XAML.
      _widthDockPanelLibrary = DockPanelLibrary.Width;
    }

    /// <summary>
    /// Stores the clipboard text alone as the base path, not the box's text after the paste. The
    /// paste itself is not cancelled, so the text box still receives it.
    /// </summary>
    private void OnPaste(object sender, DataObjectPastingEventArgs e)
    {
      if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
        return;

      var strText = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;

      if (AddModeProp == AddModeEnum.AddToCurrentWorkspace)
        PrjLocationAddToCurrentWorkspace = strText;
      else
        PrjLocationCreateNewWorkspace = strText;
    }

    /// <summary>
    /// Returns the first index whose numeric type equals nDocumentType, never matching type 254,
    /// and falls back to 0. For example, types "11|12|6" with request 12 give 1, and request 99
    /// gives 0. A non-numeric entry makes Convert.ToInt32 throw a FormatException.
    /// </summary>
    private int GetFilesSelectedItemIndex(List<string> fileTypes, int nDocumentType)
    {
      for (var i = 0; i < fileTypes.Count; i++)
      {
        var docType = Convert.ToInt32(fileTypes[i]);
        if ((nDocumentType == docType) && docType != 254)
          return i;
      }
      return 0;
    }

    #endregion

    #region tab control fillings

    /// <summary>
    /// Splits the client's pipe-separated strings into lists that are addressed by the same index.
    /// Files is rebuilt only when the number of types equals the number of names, otherwise it
    /// keeps its previous value.
    /// </summary>
    private void GetFilesTabEntries()
    {
      // File
      var strFileTypes = _pwClient.GetStringParameter("FilesDocTypes");
      FileTypes = strFileTypes.Split('|').ToList();
      var strFileNames = _pwClient.GetStringParameter("FilesDocNames");
      var listFileNames = strFileNames.Split('|').ToList();
      var strFileExt = _pwClient.GetStringParameter("FilesDocExt");
      FileExt = strFileExt.Split('|').ToList();
      var strFileClsIds = _pwClient.GetStringParameter("FilesDocClsIds");
      FileClsIds = strFileClsIds.Split('|').ToList();
      var strFilesDocIsStx = _pwClient.GetStringParameter("FilesDocIsStx");
      FilesDocIsStx = strFilesDocIsStx.Split('|').ToList();
      
      if (FileTypes.Count == listFileNames.Count)
      {
        Files = new List<FileItem>(FileTypes.Count);
        for (var i = 0; i < listFileNames.Count; i++)
        {
          var strName = listFileNames[i];
          var docType = Convert.ToInt32(FileTypes[i]);
          var uri = GetUriFromDocumentType(docType);
          // FilesDocIsStx is read with the same index i, so it needs at least as many entries as
          // there are names. Only the exact text "yes" marks a file type as STX.
          Files.Add(new FileItem { FileType = strName, FileImage = uri, IsStxDoc = (FilesDocIsStx[i] == "yes") });
        }
      }

      // Add File to project
      var strAddToPrjCombobox = _pwClient.GetStringParameter("AddToPrjCombobox");
      if (!string.IsNullOrEmpty(strAddToPrjCombobox))
      {
        AddToProjectItems = strAddToPrjCombobox.Split('|').ToList();
        var strPrjPaths = _pwClient.GetStringParameter("PrjPaths");
        PrjPaths = strPrjPaths.Split('|').ToList();
      }

      FileLocation = _pwClient.GetStringParameter("FilesLocation");

      // A preselected project ticks the add-to-project box, and if that name is listed, the file
      // location becomes its folder. For example, items "A|B" with paths "C:\a|C:\b" and name "B"
      // give index 1 and the location C:\b.
      AddToPrjName = _pwClient.GetStringParameter("AddToPrjComboboxSelectedName");
      if (!string.IsNullOrEmpty(AddToPrjName))
      {
        AddToProjectChecked = true;
        var idx = AddToProjectItems.IndexOf(AddToPrjName);
        if (idx > -1)
          FileLocation = PrjPaths[idx];
      }

      // Only the value 1 disables the combobox. Any other value enables it.
      AddToProjectEnabled = _pwClient.GetIntParameter("DisableAddToProjectCombobox") != 1;
      AddToProjectEnabledCB = AddToProjectEnabled;
    }

    /// <summary>
    /// Loads the project types and both base locations, picks the add mode, and builds the
    /// three-level profile tree from ProjectTemplates with names in German or English.
    /// </summary>
    private void GetProjectsTabEntries()
    {
      var strPrjTypeNames = _pwClient.GetStringParameter("PrjTypeNames");
      PrjTypeNames = strPrjTypeNames.Split('|').ToList();
      var strPrjTypes = _pwClient.GetStringParameter("PrjTypes");
      PrjTypes = strPrjTypes.Split('|').ToList();

      if (PrjTypeNames.Count == PrjTypes.Count)
      {
        Projects = new List<PrjItem>(PrjTypeNames.Count);
        foreach (var name in PrjTypeNames)
        {
          // Every project type shares one icon.
          Projects.Add(new PrjItem { PrjType = name, PrjImage = GetPackedResourceUri("Resources/ProjectDoc.ico") });
        }
      }

      // Add project to existing workspace
      var strAddToPrjCombobox = _pwClient.GetStringParameter("AddToPrjCombobox");
      if (!string.IsNullOrEmpty(strAddToPrjCombobox))
        AddToProjectItems = strAddToPrjCombobox.Split('|').ToList();

      PrjLocationAddToCurrentWorkspace = _pwClient.GetStringParameter("PrjLocationAddToCurrentWorkspace");
      PrjLocationCreateNewWorkspace = _pwClient.GetStringParameter("PrjLocationCreateNewWorkspace");

      // The literal "<disable>" is the client's signal that adding to the current workspace is not
      // offered.
      AddToCurrentWorkspaceEnabled = PrjLocationAddToCurrentWorkspace != "<disable>";

      var useAddModeProp = _pwClient.GetIntParameter("PrjAddToCurrentWorkspace") == 1 ? AddModeEnum.AddToCurrentWorkspace : AddModeEnum.CreateNewWorkspace;
      if (useAddModeProp == AddModeEnum.AddToCurrentWorkspace)
      {
        // The AddModeProp setter first builds a location that includes the project name, then the
        // next line replaces it with the bare base path. The setter also returns early when the
        // mode already has this value.
        AddModeProp = AddModeEnum.AddToCurrentWorkspace;
        ProjectLocation = PrjLocationAddToCurrentWorkspace;
      }
      else
      {
        AddModeProp = AddModeEnum.CreateNewWorkspace;
        ProjectLocation = PrjLocationCreateNewWorkspace;
      }

      _workspaceExt = _pwClient.GetStringParameter("WorkspaceFileExt");
      _projectExt = _pwClient.GetStringParameter("ProjectFileExt");

      // Tree levels: project type, then first sector, then second sector. Only the second and
      // third levels carry a SubType, and SubType is what the selection handlers read.
      ProjectTemplates = new ProjectTemplates();
      var isGerman = ApplicationInfo.IsLanguageGerman();
      ProjectProfiles = new ObservableCollection<TreeItem>();
      foreach (var itemPT in ProjectTemplates.ProjectTypes)
      {
        var treeItemPT = new TreeItem { Title = isGerman ? itemPT.NameDE : itemPT.NameEN };

        foreach (var itemFPMS in itemPT.SubTypes)         // first product method sector
        {
          var treeItemFPMS = new TreeItem { Title = isGerman ? itemFPMS.NameDE : itemFPMS.NameEN, SubType = itemFPMS };

          foreach (var itemSPMS in itemFPMS.SubTypes)    // second product method sector
          {
            var treeItemSPMS = new TreeItem { Title = isGerman ? itemSPMS.NameDE : itemSPMS.NameEN, SubType = itemSPMS };
            treeItemFPMS.SubItems.Add(treeItemSPMS);
          }

          treeItemPT.SubItems.Add(treeItemFPMS);
        }

        ProjectProfiles.Add(treeItemPT);
      }

      // Re-arms the one-time preselection in Project2_GotFocus each time the tab is filled.
      _bSelectedTemplateSet = false;

    }

    private void GetWorkspaceTabEntries()
    {
      var strWorkspaceFile = _pwClient.GetStringParameter("WorkspaceFile");
      // The workspace tab offers a single item, named by the client's WorkspaceFile parameter.
      Workspaces = new List<WorkspaceItem> { new WorkspaceItem { WorkspaceType = strWorkspaceFile, WorkspaceImage = GetPackedResourceUri("Resources/WorkspaceDoc.ico") } };

      WorkspaceLocation = _pwClient.GetStringParameter("WorkspaceDir");
    }

    /// <summary>
    /// Mirrors GetFilesTabEntries for the other-documents tab, adding DocHasExt. It uses the same
    /// AddToPrjCombobox, PrjPaths and FilesLocation parameters, but keeps its own copies of the
    /// lists and checkbox state.
    /// </summary>
    private void GetOtherDocumentsTabEntries()
    {
      var strDocTypes = _pwClient.GetStringParameter("OtherFilesDocTypes");
      DocTypes = strDocTypes.Split('|').ToList();
      var strDocNames = _pwClient.GetStringParameter("OtherFilesDocNames");
      var listDocNames = strDocNames.Split('|').ToList();
      var strDocExt = _pwClient.GetStringParameter("OtherFilesDocExt");
      DocExt = strDocExt.Split('|').ToList();
      var strDocHasExt = _pwClient.GetStringParameter("OtherFilesDocHasExt");
      DocHasExt = strDocHasExt.Split('|').ToList();
      var strDocClsIds = _pwClient.GetStringParameter("OtherFilesDocClsIds");
      DocClsIds = strDocClsIds.Split('|').ToList();
      if (DocTypes.Count == listDocNames.Count)
      {
        DocItems = new List<DocItem>(DocTypes.Count);
        for (var i = 0; i < listDocNames.Count; i++)
        {
          var strName = listDocNames[i];
          var docType = Convert.ToInt32(DocTypes[i]);
          var uri = GetUriFromDocumentType(docType);
          DocItems.Add(new DocItem { DocType = strName, DocImage = uri });
        }
      }

      // Add File to project
      var strAddToPrjCombobox = _pwClient.GetStringParameter("AddToPrjCombobox");
      if (!string.IsNullOrEmpty(strAddToPrjCombobox))
      {
        AddDocToProjectItems = strAddToPrjCombobox.Split('|').ToList();
        var strPrjPaths = _pwClient.GetStringParameter("PrjPaths");
        DocPrjPaths = strPrjPaths.Split('|').ToList();
      }

      DocumentLocation = _pwClient.GetStringParameter("FilesLocation");

      AddDocToPrjName = _pwClient.GetStringParameter("AddToPrjComboboxSelectedName");
      if (!string.IsNullOrEmpty(AddDocToPrjName))
      {
        AddDocToProjectChecked = true;
        var idx = AddDocToProjectItems.IndexOf(AddDocToPrjName);
        if (idx > -1)
          DocumentLocation = DocPrjPaths[idx];
      }

      AddDocToProjectEnabled = _pwClient.GetIntParameter("DisableAddToProjectCombobox") != 1;
      AddDocToProjectEnabledCB = AddDocToProjectEnabled;
    }

    public static Uri GetPackedResourceUri(string relativePath)
    {
      return new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().GetName().Name + ";component/" + relativePath, UriKind.Absolute);
    }

    /// <summary>
    /// Maps a numeric document type to its icon. Types 20 and 254 share the text icon, and any
    /// unlisted type returns null, so its list entry has no image.
    /// </summary>
    public Uri GetUriFromDocumentType(int nDocumentType)
    {
      Uri uri = null;
      switch (nDocumentType)
      {
        case 1:
          uri = GetPackedResourceUri("Resources/WSDocProgram.ico");
          break;

        case 2:
          uri = GetPackedResourceUri("Resources/WSDocSymbol.ico");
          break;

        case 3:
          uri = GetPackedResourceUri("Resources/WSDocSetup.ico");
          break;

        case 4:
          uri = GetPackedResourceUri("Resources/WSDocOscilloscope.ico");
          break;

        case 5:
          uri = GetPackedResourceUri("Resources/WSDocDataDump.ico");
          break;

        case 6:
          uri = GetPackedResourceUri("Resources/WSDocSTProgram.ico");
          break;

        case 9:
          uri = GetPackedResourceUri("Resources/WSDocSTSymbol.ico");
          break;

        case 10:
          uri = GetPackedResourceUri("Resources/WSDocSTSetup.ico");
          break;

        case 11:
          uri = GetPackedResourceUri("Resources/WSDocST2Program.ico");
          break;

        case 12:
          uri = GetPackedResourceUri("Resources/WSDocST2Symbol.ico");
          break;

        case 13:
          uri = GetPackedResourceUri("Resources/WSDocST2Setup.ico");
          break;

        case 14:
          uri = GetPackedResourceUri("Resources/stxoscillos.ico");
          break;

        case 15:
          uri = GetPackedResourceUri("Resources/WSDocSTXDataDump.ico");
          break;

        case 20:
        case 254:
          uri = GetPackedResourceUri("Resources/WSDocText.ico");
          break;

        case 21:
          uri = GetPackedResourceUri("Resources/STXLibDoc.ico");
          break;

        case 22:
          uri = GetPackedResourceUri("Resources/sramdump.ico");
          break;

        case 23:
          uri = GetPackedResourceUri("Resources/ScriptFile.ico");
          break;

        case 27:
          uri = GetPackedResourceUri("Resources/WSSTXOsciCompressed.ico");
          break;

        default:
          break;
      }

      return uri;
    }

    /// <summary>
    /// The client provides the title text. Without a client the title is empty.
    /// </summary>
    protected override string WindowTitle => _pwClient == null ? string.Empty : _pwClient.GetStringParameter("WindowTitle");

    #endregion

    /// <summary>
    /// The handler reads DocHasExt and DocExt at the list's current SelectedIndex.
    /// FileExtensionVisible is an auto-property, so its change is raised here by name. For example,
    /// ".bat;.vbe" splits into two choices and the first becomes selected.
    /// </summary>
    private void OtherDocuments_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      FileExtensionVisible = DocHasExt[_listViewOtherDocuments.SelectedIndex] == "1";
      OnPropertyChanged("FileExtensionVisible");
      if (FileExtensionVisible)
      {
        var strExtensions = DocExt[_listViewOtherDocuments.SelectedIndex];
        FileExtensions = strExtensions.Split(';').ToList();
        _comboboxFileExtension.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// The entries are validated before anything is recorded. The result is stored before CloseForm
    /// so that NotifyClient, which reads it, reports OK, and the folder-checkbox preference is
    /// saved only when the projects tab exists.
    /// </summary>
    private void OKButton_OnClick(object sender, RoutedEventArgs e)
    {
      if (!CheckValidEntries())
        return;

      _dialogResultRemembered = System.Windows.Forms.DialogResult.OK;

      if (ProjectsVisible)
        RegistryHelper.SetValue("NewDialog", "CreateProjectFolder", CreateProjectFolderChecked);

      CloseForm();
    }

    /// <summary>
    /// Records Cancel explicitly, although NotifyClient treats an unset result the same way.
    /// </summary>
    private void CancelButton_OnClick(object sender, RoutedEventArgs e)
    {
      _dialogResultRemembered = System.Windows.Forms.DialogResult.Cancel;
      CloseForm();
    }

    /// <summary>
    /// Maps the remembered result to exactly one client callback. None and Cancel both lead to
    /// OnCancel.
    /// </summary>
    protected override void NotifyClient()
    {
      if (_pwClient == null)
        return;

      switch (_dialogResultRemembered)
      {
        case System.Windows.Forms.DialogResult.Cancel:
        case System.Windows.Forms.DialogResult.None:
          _pwClient.OnCancel();
          break;

        case System.Windows.Forms.DialogResult.OK:
          _pwClient.OnOk();
          break;
      }
    }

    /// <summary>
    /// Validates the tab that is actually selected in the tab control, not TabItemIndex. The checks
    /// form an else-if chain, so only the first failing rule shows a message. Client parameters are
    /// written only when every check passes.
    /// </summary>
    private bool CheckValidEntries()
    {
      bool bValidEntries = true;
      var index = -1;
      var selTabItemIndex = _projectWizardTabControl.SelectedIndex;

      switch (selTabItemIndex)
      {
        case tabFile:
          // File, bindings needed since focus could stay  in one of the textboxes
          _fileNameTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
          _fileLocationTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

          // The trimmed value is written back to the property, so the client and any later checks
          // see the name without surrounding spaces.
          if (!string.IsNullOrEmpty(FileName))
            FileName = FileName.Trim();

          var isOverwritten = false;
          // A name is rejected when it is empty, fails the IsIdentifier extension, or contains a
          // character that Path reports as invalid in file names. The location must be non-empty
          // and free of invalid path characters.
          if (string.IsNullOrEmpty(FileName) || !FileName.IsIdentifier(out index) || FileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.FileNameInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (string.IsNullOrEmpty(FileLocation) || FileLocation.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.PathInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (FileLocation.Length + FileName.Length + 6 >= 260)
          {
            System.Windows.MessageBox.Show(Properties.Resources.NameTooLong, _strAppName);
            bValidEntries = false;
          }
          else if (_listViewFiles.SelectedIndex >= 0 && _listViewFiles.SelectedIndex < FileTypes.Count)
          {
            var fileExt = FileExt[_listViewFiles.SelectedIndex];
            var selectedFile = FileName;
            if (!Path.HasExtension(selectedFile))
              selectedFile += fileExt;

            if (File.Exists(Path.Combine(FileLocation, selectedFile)))
            {
              if (System.Windows.MessageBox.Show(Properties.Resources.FileAlreadyInLocationOverwrite, _strAppName, System.Windows.MessageBoxButton.YesNo) !=
                  MessageBoxResult.Yes)
              {
                bValidEntries = false;
              }
              else
                isOverwritten = true;
            }
          }

          if (bValidEntries && _pwClient != null)
          {
            // FileTypes and FileClsIds are indexed by the list view's SelectedIndex, which must
            // lie within both lists here.
            _pwClient.AddStringParameter("FileType", FileTypes[_listViewFiles.SelectedIndex]);
            _pwClient.AddStringParameter("FileName", FileName);
            _pwClient.AddStringParameter("FileLocation", FileLocation);
            _pwClient.AddStringParameter("FileClsId", FileClsIds[_listViewFiles.SelectedIndex]);
            _pwClient.AddIntParameter("FileOverwrite", isOverwritten ? 1 : 0);
            _pwClient.AddIntParameter("AddToProject", AddToProjectChecked ? 1 : 0);
            _pwClient.AddStringParameter("AddToProjectName", AddToPrjName);
            _pwClient.AddIntParameter("SelectedTab", tabFile);
          }
          break;

        case tabProject:
          // Project, bindings needed since focus could stay  in one of the textboxes
          _projectNameTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
          _projectLocationTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

          // The name is trimmed before the checks below, matching the other tabs.
          if (!string.IsNullOrEmpty(ProjectName))
            ProjectName = ProjectName.Trim();


          if (string.IsNullOrEmpty(ProjectName) || !ProjectName.IsIdentifier(out index) || ProjectName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.ProjectNameInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (string.IsNullOrEmpty(ProjectLocation) || ProjectLocation.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.PathInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (ProjectName.Length > 59)
          {
            System.Windows.MessageBox.Show(Properties.Resources.NameTooLong, _strAppName);
            bValidEntries = false;
          }
          else if (ProjectLocation.Length + 1 + ProjectName.Length > 247)
          {
            System.Windows.MessageBox.Show(Properties.Resources.PathTooLong, _strAppName);
            bValidEntries = false;
          }
          else
          {
            // When creating a new workspace, a workspace file named after the project must not
            // already exist in the location. When adding to the current one, the name must not
            // match an existing project in the workspace, ignoring case, and no project file of
            // that name may already exist.
            if (AddModeProp == AddModeEnum.CreateNewWorkspace)
            {
              if (File.Exists(Path.Combine(ProjectLocation, ProjectName + _workspaceExt)))
              {
                System.Windows.MessageBox.Show(Properties.Resources.WorkspaceAlreadyExists, _strAppName);
                bValidEntries = false;
              }
            }
            else if (AddToProjectItems != null && AddToProjectItems.Any(strPrj => string.Compare(strPrj, ProjectName, StringComparison.OrdinalIgnoreCase) == 0))
            {
              System.Windows.MessageBox.Show(Properties.Resources.ProjectAlreadyInWorkspace, _strAppName);
              bValidEntries = false;
            }
            else if (File.Exists(Path.Combine(ProjectLocation, ProjectName + _projectExt)))
            {
              System.Windows.MessageBox.Show(Properties.Resources.ProjectAlreadyInLocation, _strAppName);
              bValidEntries = false;
            }
          }

          if (bValidEntries && _pwClient != null)
          {
            // The project type is sent only when a tree node with a SubType is selected.
            if (TreeViewSelectedItem != null && TreeViewSelectedItem.SubType != null)
              _pwClient.AddStringParameter("ProjectType", TreeViewSelectedItem.SubType.PrjType);

            // The names of the checked libraries are joined with '|' and the trailing separator is
            // removed. For example, checked A and C give "A|C", and when none is checked an empty
            // string is still sent.
            if (IncludeLibraries.Count > 0)
            {
              var libs = IncludeLibraries.Where(chListItem => chListItem.IsChecked).Select(chListItem => chListItem.Name).ToList();
              StringBuilder strBld = new StringBuilder();
              foreach (var lib in libs)
                strBld.Append(lib + "|");
              var strLibs = strBld.ToString();
              var strTrimmed = strLibs.TrimEnd('|');
              _pwClient.AddStringParameter("Libraries", strTrimmed);
            }

            // A negative CPUListSelIndex means no product is selected; otherwise it must point
            // inside CPUList, the index operator throws on an empty list or an index out of range.
            var collectionItem = CPUListSelIndex >= 0 ? CPUList[CPUListSelIndex] : null;
            if (collectionItem != null)
            {
              _pwClient.AddStringParameter("ControllerID", collectionItem.ID);
              _pwClient.AddIntParameter("PcomHardwareId", collectionItem.PcomHardwareId);
              _pwClient.AddStringParameter("ProductID", collectionItem.ProductID);              // required by PIO for SR usage but not filled yet
              _pwClient.AddStringParameter("ProductName", collectionItem.ProductName);
              // DefaultInterfaceType is added only when ControllerType.Get recognises the
              // product's hardware id.
              var controllerType = ControllerType.Get(collectionItem.PcomHardwareId);
              if (null != controllerType)
                _pwClient.AddIntParameter("DefaultInterfaceType", (int)controllerType.DefaultInterfaceType);
            }

            // The template path is the template folder plus a .wsp file named after that folder.
            // For example, C:\T\Foo gives C:\T\Foo\Foo.wsp. An empty template list shows a message
            // and makes the method return false.
            if (ProfileIsSampleOrTemplate)
            {
              if (TemplateList.Count > 0)
              {
                var selectedTemplate = TemplateList[TemplateListSelIndex];
                if (selectedTemplate != null)
                  _pwClient.AddStringParameter("TemplatePath", selectedTemplate.Path + @"\" + Path.GetFileName(selectedTemplate.Path) + ".wsp");
              }
              else
              {
                System.Windows.MessageBox.Show(Properties.Resources.NoTemplatesAvailable, _strAppName);
                bValidEntries = false;
              }
            }

            // These values are sent for every valid project regardless of profile. The two mode
            // flags are complementary, because the add mode is one of two values.
            _pwClient.AddStringParameter("ProjectName", ProjectName);
            _pwClient.AddStringParameter("ProjectLocation", ProjectLocation);
            _pwClient.AddIntParameter("CreateNewWorkspace", (AddModeProp == AddModeEnum.CreateNewWorkspace) ? 1 : 0);
            _pwClient.AddIntParameter("AddToCurrentWorkspace", (AddModeProp == AddModeEnum.AddToCurrentWorkspace) ? 1 : 0);
            _pwClient.AddIntParameter("SelectedTab", tabProject);
            _pwClient.AddIntParameter("Sector", (int)Sector);
            _pwClient.AddIntParameter("CustomLibrary", _isCustomLibrary ? 1 : 0);
            _pwClient.AddIntParameter("CustomLibrary", _isCustomLibrary ? 1 : 0);
            _pwClient.AddStringParameter("LibraryName", LibraryName);
            _pwClient.AddStringParameter("LibraryVersion", LibraryVersion);
          }
          break;

        case tabWorkspace:
          // Workspace, bindings needed since focus could stay  in one of the textboxes
          _workspaceNameTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
          _workspaceLocationTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

          if (!string.IsNullOrEmpty(WorkspaceName))
            WorkspaceName = WorkspaceName.Trim();
      
          // Unlike the other tabs, the workspace name is checked with the character set chosen by
          // the selected project profile.
          if (string.IsNullOrEmpty(WorkspaceName) || !WorkspaceName.IsIdentifier(out index, _isStxProject) || WorkspaceName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.WorkspaceNameInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (string.IsNullOrEmpty(WorkspaceLocation) || WorkspaceLocation.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.PathInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (WorkspaceLocation.Length + WorkspaceName.Length + 6 >= 260)
          {
            System.Windows.MessageBox.Show(Properties.Resources.NameTooLong, _strAppName);
            bValidEntries = false;
          }
          else if (File.Exists(Path.Combine(WorkspaceLocation, WorkspaceName + _workspaceExt)))
          {
            System.Windows.MessageBox.Show(Properties.Resources.WorkspaceAlreadyExists, _strAppName);
            bValidEntries = false;
          }

          if (bValidEntries && _pwClient != null)
          {
            _pwClient.AddStringParameter("WorkspaceName", WorkspaceName);
            _pwClient.AddStringParameter("WorkspaceLocation", WorkspaceLocation);
            _pwClient.AddIntParameter("SelectedTab", tabWorkspace);
          }
          break;

        case tabDocument:
          // Document, bindings needed since focus could stay  in one of the textboxes
          _documentNameTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
          _documentLocationTextBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

          if (!string.IsNullOrEmpty(DocumentName))
            DocumentName = DocumentName.Trim();

          var isOverWritten = false;
          if (string.IsNullOrEmpty(DocumentName) || !DocumentName.IsIdentifier(out index) || DocumentName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.FileNameInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (string.IsNullOrEmpty(DocumentLocation) || DocumentLocation.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
          {
            System.Windows.MessageBox.Show(Properties.Resources.PathInvalid, _strAppName);
            bValidEntries = false;
          }
          else if (DocumentLocation.Length + DocumentName.Length + 6 >= 260)
          {
            System.Windows.MessageBox.Show(Properties.Resources.NameTooLong, _strAppName);
            bValidEntries = false;
          }
          else if (_listViewOtherDocuments.SelectedIndex >= 0 && _listViewOtherDocuments.SelectedIndex < DocTypes.Count)
          {
            var hasExt = DocHasExt[_listViewOtherDocuments.SelectedIndex] == "1";
            var selectedDocument = DocumentName;
            if (!Path.HasExtension(selectedDocument))
            {
              if (hasExt)
                selectedDocument += SelectedFileExtension;
              else
                selectedDocument += DocExt[_listViewOtherDocuments.SelectedIndex];
            }
            if (File.Exists(Path.Combine(DocumentLocation, selectedDocument)))
            {
              if (System.Windows.MessageBox.Show(Properties.Resources.FileAlreadyInLocationOverwrite, _strAppName, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
              {
                bValidEntries = false;
              }
              else
                isOverWritten = true;
            }
          }
          if (bValidEntries && _pwClient != null)
          {
            _pwClient.AddStringParameter("DocType", DocTypes[_listViewOtherDocuments.SelectedIndex]);
            _pwClient.AddStringParameter("DocName", DocumentName);
            _pwClient.AddStringParameter("DocLocation", DocumentLocation);
            // The chosen extension is sent even for types that offer no choice.
            _pwClient.AddStringParameter("DocExt", SelectedFileExtension);
            _pwClient.AddStringParameter("DocClsId", DocClsIds[_listViewOtherDocuments.SelectedIndex]);
            _pwClient.AddIntParameter("FileOverwrite", isOverWritten ? 1 : 0);
            _pwClient.AddIntParameter("AddToProject", AddDocToProjectChecked ? 1 : 0);
            _pwClient.AddStringParameter("AddToProjectName", AddDocToPrjName);
            _pwClient.AddIntParameter("SelectedTab", tabDocument);
          }
          break;
      }
      return bValidEntries;
    }

    /// <summary>
    /// Only the first character of each text composition is tested, and setting Handled drops it.
    /// Because &amp;&amp; binds tighter than ||, the document box always uses the STX rules, the
    /// file box uses them when the clicked file type is STX, and the project and workspace boxes
    /// use them when the profile is STX.
    /// </summary>
    private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
      if (string.IsNullOrEmpty(e.Text))
        return;

      // to let the user enter the wrong character set to handle migration
      var isStxEdit = (sender.Equals(_fileNameTextBox) && _isStxFile) || sender.Equals(_documentNameTextBox) || (sender.Equals(_projectNameTextBox) || sender.Equals(_workspaceNameTextBox)) && _isStxProject;
      if (!ApplicationInfo.IsValidFileChar(e.Text[0], isStxEdit))       // index 0 is valid since argument string is not empty
        e.Handled = true;
    }

    /// <summary>
    /// The folder picker opens at the current location, and the location changes only when the
    /// picker returns OK.
    /// </summary>
    private void FileLocationClick(object sender, RoutedEventArgs e)
    {
      var folderDialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = FileLocation };
      if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        FileLocation = folderDialog.SelectedPath;
    }

    /// <summary>
    /// The chosen folder always becomes the create-new base, whatever the add mode, and the
    /// project-name subfolder is added when the folder box is ticked. For example, choosing C:\New
    /// with name Foo, ticked, sets both the base and ProjectLocation to C:\New\Foo. Choosing the
    /// current location changes nothing.
    /// </summary>
    private void ProjectLocationClick(object sender, RoutedEventArgs e)
    {
      var folderDialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = ProjectLocation };
      if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && ProjectLocation != folderDialog.SelectedPath)
      {
        PrjLocationCreateNewWorkspace = folderDialog.SelectedPath + (CreateProjectFolderChecked ? "\\" + ProjectName : "");
        ProjectLocation = PrjLocationCreateNewWorkspace;
      }
    }

    private void WorkspaceLocationClick(object sender, RoutedEventArgs e)
    {
      var folderDialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = WorkspaceLocation };
      if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        WorkspaceLocation = folderDialog.SelectedPath;
    }

    private void DocumentLocationClick(object sender, RoutedEventArgs e)
    {
      var folderDialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = DocumentLocation };
      if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        DocumentLocation = folderDialog.SelectedPath;
    }

    /// <summary>
    /// Keeps the file location on the selected project's folder. The first call only does that and
    /// arms _bGetNewFileTypes. Later calls also ask the client for the file types of the newly
    /// named project and rebuild the parallel lists the same way GetFilesTabEntries does.
    /// </summary>
    private void Files_OnSelectionChanged_AddToProject(object sender, SelectionChangedEventArgs e)
    {
      var idx = AddToProjectItems.IndexOf(AddToPrjName);
      if (idx > -1)
        FileLocation = PrjPaths[idx];

      if (_bGetNewFileTypes == false)
      {
        _bGetNewFileTypes = true;
        return;
      }

      // Request new file types
      _pwClient.GetNewFileTypes(AddToPrjName, false, out var strFileNameList, out var strFileTypes, out var strExt, out var _, out var strClsIds, out var strIsStx);

      // File
      if (!string.IsNullOrEmpty(strFileNameList) && !string.IsNullOrEmpty(strFileTypes))
      {
        FileTypes = strFileTypes.Split('|').ToList();
        var listFileNames = strFileNameList.Split('|').ToList();
        FileExt = strExt.Split('|').ToList();
        FileClsIds = strClsIds.Split('|').ToList();
        FilesDocIsStx = strIsStx.Split('|').ToList();

        if (FileTypes.Count == listFileNames.Count)
        {
          Files = new List<FileItem>(FileTypes.Count);
          for (var i = 0; i < listFileNames.Count; i++)
          {
            var strName = listFileNames[i];
            var docType = Convert.ToInt32(FileTypes[i]);
            var uri = GetUriFromDocumentType(docType);
            Files.Add(new FileItem { FileType = strName, FileImage = uri, IsStxDoc = (FilesDocIsStx[i] == "yes") });
          }
        }

        // force refetch of corresponding datacontext
        var itemEx = _listViewFiles.GetBindingExpression(ItemsControl.ItemsSourceProperty);
        itemEx?.UpdateTarget();

        _listViewFiles.SelectedIndex = 0;  // Set default selection
      }
    }

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Raised by the notifying setters and by the explicit OnPropertyChanged calls that the
    /// handlers make for auto-properties.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // With CallerMemberName, a setter calling OnPropertyChanged() reports its own property name.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    /// <summary>
    /// Rebuilds ProjectLocation from the mode's base and the typed name, keeping a leading "\\" for
    /// UNC paths and otherwise trimming leading backslashes. For example, an empty base in add mode
    /// gives "\Foo", which becomes "Foo". Both bases are saved and restored because the location
    /// change can reach ProjectLocationOnTextChanged, which would overwrite them.
    /// </summary>
    private void ProjectNameOnTextChanged(object sender, TextChangedEventArgs e)
    {
      if (!(sender is TextBox textBox))
        return;

      try
      {
        var tmpAddToWorkspace = PrjLocationAddToCurrentWorkspace;
        var tmpCreateNewWorkspace = PrjLocationCreateNewWorkspace;
        var newProjectLocation = (AddModeProp == AddModeEnum.AddToCurrentWorkspace) ? PrjLocationAddToCurrentWorkspace + "\\" + textBox.Text : PrjLocationCreateNewWorkspace + (CreateProjectFolderChecked ? "\\" + textBox.Text : "");
        ProjectLocation = newProjectLocation.StartsWith(@"\\") ? newProjectLocation : newProjectLocation.TrimStart('\\');
        PrjLocationAddToCurrentWorkspace = tmpAddToWorkspace;
        PrjLocationCreateNewWorkspace = tmpCreateNewWorkspace;
      }
      catch (PathTooLongException)
      {
        System.Windows.MessageBox.Show(Properties.Resources.PathInvalid, _strAppName);
      }
    }

    /// <summary>
    /// Every edit of the location box becomes the remembered base for the current mode. That is why
    /// code that sets ProjectLocation itself saves and restores the bases around the assignment.
    /// </summary>
    private void ProjectLocationOnTextChanged(object sender, TextChangedEventArgs e)
    {
      if (!(sender is TextBox textBox))
        return;

      if (string.IsNullOrEmpty(textBox.Text))
      {
        if (AddModeProp == AddModeEnum.AddToCurrentWorkspace)
          PrjLocationAddToCurrentWorkspace = string.Empty;
        else
          PrjLocationCreateNewWorkspace = string.Empty;
      }
      else
      {
        if (AddModeProp == AddModeEnum.AddToCurrentWorkspace)
          PrjLocationAddToCurrentWorkspace = textBox.Text;
        else
          PrjLocationCreateNewWorkspace = textBox.Text;
      }
    }

    /// <summary>
    /// Clears the remembered name when the location no longer ends with the workspace name,
    /// compared case-insensitively. For example, C:\Ws\Foo with name Foo keeps it, while C:\Other
    /// ends in "her" instead and clears it, so the next name edit appends to the location instead
    /// of replacing its last segment.
    /// </summary>
    private void WorkspaceLocationOnTextChanged(object sender, TextChangedEventArgs e)
    {
      if (!(sender is TextBox textBox))
        return;

      if (!string.IsNullOrEmpty(textBox.Text) && !string.IsNullOrEmpty(WorkspaceName))
      {
        var strCompare = string.Empty;
        if (textBox.Text.Length >= WorkspaceName.Length)
          strCompare = textBox.Text.Substring(textBox.Text.Length - WorkspaceName.Length, WorkspaceName.Length);
        if (string.Compare(strCompare, WorkspaceName, StringComparison.OrdinalIgnoreCase) != 0)
          _strLastWorkspaceName = string.Empty;
      }
    }

    /// <summary>
    /// When no name is remembered, a trailing backslash is added so that GetDirectoryName keeps the
    /// whole location. Otherwise GetDirectoryName strips the old name. For example, C:\Ws becomes
    /// C:\Ws\F on the first keystroke, and typing "Fo" then turns C:\Ws\F into C:\Ws\Fo.
    /// </summary>
    private void WorkspaceNameOnTextChanged(object sender, TextChangedEventArgs e)
    {
      if (!(sender is TextBox textBox))
        return;

      try
      {
        var dir = WorkspaceLocation;
        if (string.IsNullOrEmpty(_strLastWorkspaceName) && !dir.EndsWith("\\"))
          dir += "\\";
        if (!string.IsNullOrEmpty(dir))
          dir = Path.GetDirectoryName(dir);
        if (!string.IsNullOrEmpty(dir))
          WorkspaceLocation = Path.Combine(dir, textBox.Text);

        _strLastWorkspaceName = textBox.Text;
      }
      catch (PathTooLongException)
      {
        System.Windows.MessageBox.Show(Properties.Resources.PathInvalid, _strAppName);
      }
    }

    /// <summary>
    /// Moves the document location to the folder of the project named in the combobox, when that
    /// name is in the list.
    /// </summary>
    private void OtherDocuments_OnSelectionChanged_AddToProject(object sender, SelectionChangedEventArgs e)
    {
      var idx = AddDocToProjectItems.IndexOf(AddDocToPrjName);
      if (idx > -1)
        DocumentLocation = DocPrjPaths[idx];
    }

    /// <summary>
    /// Public entry point for closing the dialog from outside. It does not set the remembered
    /// result.
    /// </summary>
    public void CloseProjectWizardDialog()
    {
      CloseForm();
    }

    /// <summary>
    /// Fills all four tabs with fixed parallel lists and locations under the user's Personal
    /// folder, without reading from a client. The add-to-project lists stay unset and their
    /// comboboxes disabled.
    /// </summary>
    public void FillTabsWithTestData()
    {
      // File tab
      var strFileTypes = "11|12|13|6|9|10|1|2|3|5|15|4|14|22|27";
      FileTypes = strFileTypes.Split('|').ToList();
      var strFileNames = "JetSym-STX-Programmdatei|JetSym-STX-Deklarationsdatei|JetSym-STX-Setupdatei|JetSym-ST-Programmdatei|JetSym-ST-Deklarationsdatei|JetSym-ST-Setupdatei|JetSym-Programmdatei|JetSym-Symboldatei|JetSym-Setupdatei|JetSym-Datensicherungsdatei|JetSym-STX-Datensicherungsdatei|JetSym-Oszilloskopdatei|JetSym-Oszilloskopdatei, erweitert|JetSym-SRAM-Datensicherungsdatei|JetSym-Oszilloskopdatei, erweitert u. komprimiert";
      var listFileNames = strFileNames.Split('|').ToList();
      var strFileExt = ".stxp|.stxd|.stxs|.stp|.std|.sts|.spf|.ssf|.ssu|.da|.stxda|.sof|.sxof|.sram|.zsxof";
      FileExt = strFileExt.Split('|').ToList();
      var strFileClsIds = "92222624|92223200|92224160|92225024|92225888|92226848|92227776|92228624|92229544|92230576|92231464|92232456|92233504|92237384|92239256";
      FileClsIds = strFileClsIds.Split('|').ToList();
      Files = new List<FileItem>(FileTypes.Count);
      // No IsStxDoc value is set on these items.
      for (var i = 0; i < listFileNames.Count; i++)
      {
        var strName = listFileNames[i];
        var docType = Convert.ToInt32(FileTypes[i]);
        var uri = GetUriFromDocumentType(docType);
        Files.Add(new FileItem { FileType = strName, FileImage = uri });
      }
      var strAddToPrjCombobox = "";
      if (!string.IsNullOrEmpty(strAddToPrjCombobox))
      {
        AddToProjectItems = strAddToPrjCombobox.Split('|').ToList();
        var strPrjPaths = "";
        PrjPaths = strPrjPaths.Split('|').ToList();
      }
      FileLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My JetSym Projects");
      AddToPrjName = "";
      if (!string.IsNullOrEmpty(AddToPrjName))
      {
        AddToProjectChecked = true;
        var idx = AddToProjectItems.IndexOf(AddToPrjName);
        if (idx > -1)
          FileLocation = PrjPaths[idx];
      }
      AddToProjectEnabled = false;
      AddToProjectEnabledCB = AddToProjectEnabled;

      // Project tab
      var strPrjTypeNames = "JetSym-STX-Projekt|JetSym-ST-Projekt|JetSym-Projekt|JetSym-STX-Bibliothek";
      PrjTypeNames = strPrjTypeNames.Split('|').ToList();
      var strPrjTypes = "4|2|1|3";
      PrjTypes = strPrjTypes.Split('|').ToList();
      Projects = new List<PrjItem>(PrjTypeNames.Count);
      foreach (var name in PrjTypeNames)
      {
        Projects.Add(new PrjItem { PrjType = name, PrjImage = GetPackedResourceUri("Resources/ProjectDoc.ico") });
      }

      // The disable marker switches off adding to the current workspace, so the dialog starts in
      // create-new mode with the create base as the location.
      PrjLocationAddToCurrentWorkspace = "<disable>";
      PrjLocationCreateNewWorkspace = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My JetSym Projects");

      AddToCurrentWorkspaceEnabled = PrjLocationAddToCurrentWorkspace != "<disable>";

      AddModeProp = AddModeEnum.CreateNewWorkspace;

      ProjectLocation = PrjLocationCreateNewWorkspace;

      // Workspaces tab
      Workspaces = new List<WorkspaceItem> { new WorkspaceItem { WorkspaceType = "JetSym-Arbeitsbereich", WorkspaceImage = GetPackedResourceUri("Resources/WorkspaceDoc.ico") } };
      WorkspaceLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My JetSym Projects"); ;

      // Other document tab
      var strDocTypes = "23|254";
      DocTypes = strDocTypes.Split('|').ToList();
      var strDocNames = "Batch- und Script-Dateien|JetSym-Textdatei";
      var listDocNames = strDocNames.Split('|').ToList();
      // The first document type offers a ';'-separated choice of extensions, marked "1" in
      // DocHasExt. The second has a single fixed extension.
      var strDocExt = ".bat;.vbe;.vbs;.jse;.js|.txt";
      DocExt = strDocExt.Split('|').ToList();
      var strDocHasExt = "1|0";
      DocHasExt = strDocHasExt.Split('|').ToList();
      var strDocClsIds = "92238344|92254944";
      DocClsIds = strDocClsIds.Split('|').ToList();
      DocItems = new List<DocItem>(DocTypes.Count);
      for (var i = 0; i < listDocNames.Count; i++)
      {
        var strName = listDocNames[i];
        var docType = Convert.ToInt32(DocTypes[i]);
        var uri = GetUriFromDocumentType(docType);
        DocItems.Add(new DocItem { DocType = strName, DocImage = uri });
      }
      var strDocAddToPrjCombobox = "";
      if (!string.IsNullOrEmpty(strDocAddToPrjCombobox))
      {
        AddDocToProjectItems = strDocAddToPrjCombobox.Split('|').ToList();
        var strDocPrjPaths = "";
        DocPrjPaths = strDocPrjPaths.Split('|').ToList();
      }
      DocumentLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My JetSym Projects");
      AddDocToPrjName = "";
      if (!string.IsNullOrEmpty(AddDocToPrjName))
      {
        AddDocToProjectChecked = true;
        var idx = AddDocToProjectItems.IndexOf(AddDocToPrjName);
        if (idx > -1)
          DocumentLocation = DocPrjPaths[idx];
      }
      AddDocToProjectEnabled = false;
      AddDocToProjectEnabledCB = AddDocToProjectEnabled;

      FilesVisible = true;
      ProjectsVisible = true;
      WorkspacesVisible = true;
      OtherDocumentsVisible = true;
    }

    /// <summary>
    /// The test mode has no effect on what happens. The dialog is filled with test data, shown at
    /// 600 by 500, then closed, and the method always returns true.
    /// </summary>
    public bool TestProjectWizardDialog(int nTestMode)
    {
      var bTestOk = true;
      FillTabsWithTestData();

      switch (nTestMode)
      {
        case 1:
          break;

        case 2:
          break;

        case 3:
          break;

        case 4:
          break;
      }

      ShowDialog(null, new System.Drawing.Size(600, 500));
      CloseForm(); ;

      return bTestOk;
    }

    /// <summary>
    /// Focuses each tab's name box the first time that tab is shown. On the project tab, OK is
    /// enabled only when the selected tree node has no children, and the product and library
    /// controls additionally require a profile that is neither a sample nor a template.
    /// </summary>
    private void _projectWizardTabControl_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // on changes set focus the first time
      switch (TabItemIndex)
      {
        case tabWorkspace:                                          // Workspace 
          if( !_bFocusSetWorkspace )
            SetFocusTo(_workspaceNameTextBox);
          _bFocusSetWorkspace = true;
          break;

        case tabProject:                                            // Project 
          if (!_bFocusSetProject)
            SetFocusTo(_projectNameTextBox);
          _bFocusSetProject = true;
          break;

        case tabFile:                                               // File
          if (!_bFocusSetFile)
            SetFocusTo(_fileNameTextBox);
          _bFocusSetFile = true;
          break;

        case tabDocument:                                           // Document
          if (!_bFocusSetDocument)
            SetFocusTo(_documentNameTextBox);
          _bFocusSetDocument = true;
          break;

        default:
          break;
      }

      var okEnabled = true;
      if (TabItemIndex == tabProject)
      {
        if (TreeViewSelectedItem != null)
          okEnabled = (0 == TreeViewSelectedItem.SubItems.Count);
        ProductAndLibsEnabled = !ProfileIsSampleOrTemplate && okEnabled;
        OnPropertyChanged("ProductAndLibsEnabled");
      }

      // AddToCurrentWorkspaceEnabled is recalculated only when OkEnabled actually flips, and it
      // needs both an enabled OK and a location other than the disable marker.
      if (okEnabled != OkEnabled)
      {
        OkEnabled = okEnabled;
        OnPropertyChanged("OkEnabled");
        var addToCurEnabled = PrjLocationAddToCurrentWorkspace != "<disable>" && OkEnabled;
        if (addToCurEnabled != AddToCurrentWorkspaceEnabled)
        {
          AddToCurrentWorkspaceEnabled = addToCurEnabled;
          OnPropertyChanged("AddToCurrentWorkspaceEnabled");
        }
      }
    }

    /// <summary>
    /// Deferring the call to ContextIdle priority lets the newly selected tab finish layout first,
    /// so the text box is in the visual tree and can take focus.
    /// </summary>
    private void SetFocusTo(TextBox textBox)
    {
      Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() => { textBox.Focus(); }));
    }

    /// <summary>
    /// Every selection recomputes the STX flag and the OK state, but only a leaf, meaning a node
    /// with no children, updates the sector, profile title, template or sample list, product list
    /// and libraries.
    /// </summary>
    private void TreeViewProjects_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
      var tItem = (TreeItem)e.NewValue;
      _isStxProject = tItem.SubType != null && (tItem.SubType.PrjType == "3" || tItem.SubType.PrjType == "4");      // for prj types "STX Projekt" and "STX Bibliothek"
      if (0 == tItem.SubItems.Count)
      {
        // Remove characters since not supported by these projects anyway
        if (!_isStxProject)
          _projectNameTextBox.Text = _projectNameTextBox.Text.Replace("-", "");

        if (tItem.SubType != null && tItem.SubType.Sector == "Industrial")
          Sector = SectorType.industrial;
        if (tItem.SubType != null && tItem.SubType.Sector == "Mobile")
          Sector = SectorType.mobile;

        ProjectProfile = tItem.Title;
        OnPropertyChanged("ProjectProfile");

        // The English name decides the mode: "Samples" and "Templates" show the 26-unit picker
        // row, and any other leaf collapses it to 0.
        if ((tItem.SubType.NameEN == "Samples") || (tItem.SubType.NameEN == "Templates"))
        {
          ProfileIsSampleOrTemplate = true;
          HeightTemplateList = 26;
        }
        else
        {
          ProfileIsSampleOrTemplate = false;
          HeightTemplateList = 0;
        }

        if (ProfileIsSampleOrTemplate)
        {
          if (tItem.SubType.NameEN == "Templates")
          {
            LabelTemplateSample = Properties.Resources.Template + ":";
            OnPropertyChanged(nameof(LabelTemplateSample));
            UpdateTemplateList();
          }
          else
          {
            LabelTemplateSample = Properties.Resources.Sample + ":";
            OnPropertyChanged(nameof(LabelTemplateSample));
            UpdateSamplesList();
          }
        }
        else
        {
          if (tItem.SubType != null)
          {
            _isCustomLibrary = tItem.SubType.NameEN == "Custom Library";
            if (!_isCustomLibrary)
            {
              // The product list is built by pairing each product with the controller whose ID
              // matches its ControllerID. Products without a matching controller are skipped. The
              // list is sorted by name, and the default product's index can be -1 when it is not
              // in the list.
              var productItems = new List<ControllerComboboxItem>();
              foreach (var prod in tItem.SubType.ListProducts)
              {
                if (prod != null)
                {
                  var controller = tItem.SubType.ListControllers.FirstOrDefault(con => con.ID == prod.ControllerID);
                  if (controller != null)
                  {
                    var item = new ControllerComboboxItem
                    {
                      ProductID = prod.ID,
                      ProductName = prod.Name,
                      ID = controller.ID,
                      PcomHardwareId = controller.PcomHardwareId,
                      ImageResource = String.IsNullOrEmpty(prod.Icon) ? GetPackedResourceUri("Resources/EmptyController.ico") : GetPackedResourceUri("Resources/" + prod.Icon)
                    };
                    productItems.Add(item);
                  }
                }
              }
              CPUList = productItems.OrderBy(p => p.ProductName).ToList();
              OnPropertyChanged("CPUList");
              CPUListSelIndex = !string.IsNullOrEmpty(tItem.SubType.DefaultProduct) ? GetProductIndex(CPUList, tItem.SubType.DefaultProduct) : 0;
              OnPropertyChanged("CPUListSelIndex");
              // Height 0 hides the custom-library panel for ordinary profiles. The custom-library
              // branch restores the captured size.
              DockPanelLibrary.Height = 0;
            }
            else
            {
              DockPanelLibrary.Height = _widthDockPanelLibrary;
            }
          }
        }

        // get libraries always related to chossen prod or controller
        UpdateLibraryList();
      }

      // A branch node disables OK and the product and library controls even though its library
      // list is left unchanged.
      OkEnabled = (0 == tItem.SubItems.Count);
      OnPropertyChanged("OkEnabled");
      ProductAndLibsEnabled = !ProfileIsSampleOrTemplate && OkEnabled;
      OnPropertyChanged("ProductAndLibsEnabled");
      var addToCurrentEnabled = PrjLocationAddToCurrentWorkspace != "<disable>" && OkEnabled;
      if (addToCurrentEnabled != AddToCurrentWorkspaceEnabled)
      {
        AddToCurrentWorkspaceEnabled = addToCurrentEnabled;
        OnPropertyChanged("AddToCurrentWorkspaceEnabled");
      }
    }

    /// <summary>
    /// Searches the application's templates folder and any extra folders listed in the registry,
    /// each under an Industrial or Mobile subfolder. A subfolder Foo counts as a template only if
    /// both Foo.hardware and Foo.wsp exist and the .wsp names an active configuration.
    /// </summary>
    private void UpdateTemplateList()
    {
      TemplateList = new List<TemplateComboboxItem>();
      var templateDirList = new List<string> { ApplicationInfo.ProjectTemplatesDir.FullName };
      templateDirList.AddRange(RegistryHelper.GetMultipleValues<string>(@"Build\Directories\ProjectTemplatesDirs", "Directory", "?"));
      foreach (var templateDir in templateDirList)
      {
        //Templates/Industrial or Templates/Mobile
        var templateDirectory = Path.Combine(templateDir, Sector == SectorType.industrial ? "Industrial" : "Mobile");

        if (Directory.Exists(templateDirectory))
        {
          var dirs = Directory.GetDirectories(templateDirectory).ToList();
          foreach (var dir in dirs)
          {
            var filePath = Path.Combine(dir, Path.GetFileName(dir) + ".hardware");
            var settingsFilePath = Path.ChangeExtension(filePath, "wsp");
            if (File.Exists(filePath) && File.Exists(settingsFilePath))
            {
              var strActiveConfigurationName = XmlUtilities.GetValue<string>(XmlUtilities.LoadXmlWithoutComments(dir + "\\" + Path.GetFileName(dir) + ".wsp"), "WinSym-ProjectFile/General/ActiveConfiguration");
              if (!string.IsNullOrEmpty(strActiveConfigurationName))
              {
                // The product id comes from the configuration that the .wsp marks active. For
                // example, active configuration "Main" gives
                // ./Config[Name='Main']/ControllerData/ProductID.
                var xPath = string.Format("./Config[Name='{0}']/ControllerData/ProductID", strActiveConfigurationName);
                var strProductId = XmlUtilities.GetValue<string>(XmlUtilities.LoadXmlWithoutComments(filePath).DocumentElement, xPath);
                TemplateList.Add(new TemplateComboboxItem(Path.GetFileName(dir), dir, strProductId, new List<string>()));
              }
            }
          }
          // The list is re-sorted after each folder, so entries from all folders end up in name
          // order together.
          TemplateList = TemplateList.OrderBy(i => i.Name).ToList();
        }
      }

      OnPropertyChanged("TemplateList");
      // Resets the selection to the first entry. CheckValidEntries and UpdateLibraryList index
      // TemplateList with this value.
      TemplateListSelIndex = 0;
      OnPropertyChanged("TemplateListSelIndex");
    }

    /// <summary>
    /// Looks for samples under every installed library folder, in Samples\Industrial or
    /// Samples\Mobile depending on the sector, with the same .hardware and .wsp pairing rule used
    /// for templates.
    /// </summary>
    private void UpdateSamplesList()
    {
      TemplateList = new List<TemplateComboboxItem>();
      var installedLibsDir = ApplicationInfo.InstalledLibsDir.FullName;
      if (Directory.Exists(installedLibsDir))
      {
        var libList = Directory.GetDirectories(installedLibsDir).ToList();
        foreach (var lib in libList)
        {
          //Samples/Industrial or Samples/Mobile
          var sampleDirectory = Path.Combine(lib, Sector == SectorType.industrial ? "Samples\\Industrial" : "Samples\\Mobile");

          if (Directory.Exists(sampleDirectory))
          {
            var dirs = Directory.GetDirectories(sampleDirectory).ToList();
            foreach (var dir in dirs)
            {
              var filePath = Path.Combine(dir, Path.GetFileName(dir) + ".hardware");
              var settingsFilePath = Path.ChangeExtension(filePath, "wsp");
              if (File.Exists(filePath) && File.Exists(settingsFilePath))
              {
                var strActiveConfigurationName = XmlUtilities.GetValue<string>(XmlUtilities.LoadXmlWithoutComments(settingsFilePath), "/WinSym-ProjectFile/General/ActiveConfiguration");
                var xPath = string.Format("./Config[Name='{0}']/ControllerData/ProductID", strActiveConfigurationName);
                var strProductId = XmlUtilities.GetValue<string>(XmlUtilities.LoadXmlWithoutComments(filePath).DocumentElement, xPath);
                TemplateList.Add(new TemplateComboboxItem(Path.GetFileName(dir), dir, strProductId, new List<string>()));
              }
            }
          }
          TemplateList = TemplateList.OrderBy(i => i.Name).ToList();
        }
      }
      OnPropertyChanged("TemplateList");

      TemplateListSelIndex = 0;
      OnPropertyChanged("TemplateListSelIndex");
    }

    /// <summary>
    /// For an ordinary profile, each required or optional library is resolved to the recommended
    /// installed version for the selected product's hardware id, and libraries with no match are
    /// dropped. For a sample or template, the library entries come from the .wsp file and are all
    /// marked required, and the product selection follows the template's active configuration.
    /// </summary>
    private void UpdateLibraryList()
    {
      var libItems = new List<CheckedListLibraryItem>();
      // Prevent wrong libs in library list when debugging (statics are shared!)
      OnPropertyChanged("IncludeLibraries");

      if (!ProfileIsSampleOrTemplate)
      {
        var myTreeViewProjects = _myTreeViewProjects.SelectedItem as TreeItem;
        var prodItem = _productComboBox.SelectedItem as ControllerComboboxItem;
        if (myTreeViewProjects != null && prodItem != null)
        {
          var pcomId = (ControllerID)prodItem.PcomHardwareId;
          var profileLibraries = myTreeViewProjects.SubType.Libraries.Where(l => l.Required || l.Optional).ToList();
          var manager = new LibraryManager();
          foreach (var item in profileLibraries)
          {
            var libraryDescriptor = manager.GetRecommendedVersion(_strInstalledLibsPath, item.Name, pcomId, false);
            if (libraryDescriptor != null)
              libItems.Add(new CheckedListLibraryItem(libraryDescriptor, item.Required));
          }
        }
      }
      else
      {
        if (TemplateList.Count > 0)
        {
          var templateListSelectedItem = TemplateList[TemplateListSelIndex];
          if (templateListSelectedItem != null)
          {
            var doc = XmlUtilities.LoadXmlWithoutComments(templateListSelectedItem.Path + @"\" + Path.GetFileName(templateListSelectedItem.Path) + ".wsp");
            var paths = doc.PeekMultipleXml(@"./Files/File", "Name", "Library", "./Files/File/Name");
            foreach (var path in paths)
            {
              // Removes the "$(LibRoot)" prefix, then lets ResolveLibraryName split the remaining
              // entry into a name and a version.
              var name = path.Replace("$(LibRoot)", "");
              var desc = new LibraryDescriptor();
              desc.Name = LibraryManager.ResolveLibraryName(name, out string version);
              desc.Version = version;
              libItems.Add(new CheckedListLibraryItem(desc, true));
            }
            libItems = libItems.OrderBy(i => i.Name).ToList();
            //product selection must be updated, if ID is in sample/template
            var projectNode = doc.SelectSingleNode("WinSym-ProjectFile/General/ActiveConfiguration");
            if (projectNode != null)
            {
              var configName = projectNode.InnerText;
              if (!string.IsNullOrEmpty(configName))
              {
                var hardwareDoc = XmlUtilities.LoadXmlWithoutComments(templateListSelectedItem.Path + @"\" + Path.GetFileName(templateListSelectedItem.Path) + ".hardware");
                if (hardwareDoc != null)
                {
                  var configNode = hardwareDoc.SelectSingleNode($@"HardwareTree/Config[Name='{configName}']/ControllerData");
                  if (configNode != null)
                  {
                    var productID = XmlUtilities.GetValue<string>(configNode, "ProductID");
                    if (!string.IsNullOrEmpty(productID))
                    {
                      // When the template's product is not in CPUList, it is looked up in the full
                      // product catalogue and paired with a controller from the selected profile,
                      // then added, re-sorted and searched again. If it still cannot be found, the
                      // product selection is left unchanged.
                      var cbItemIdx = GetProductIndex(CPUList, productID);

                      //in case product is a child of another supported product
                      if (cbItemIdx == -1)
                      {
                        var prods = (new ProjectTemplates()).Products;
                        var prod = prods.FirstOrDefault(p => p.ID == productID);
                        if (prod != null)
                        {
                          TreeItem tItem = _myTreeViewProjects.SelectedItem as TreeItem;
                          if (tItem != null)
                          {
                            var controller = tItem.SubType.ListControllers.FirstOrDefault(con => con.ID == prod.ControllerID);
                            if (controller != null)
                            {
                              var item = new ControllerComboboxItem
                              {
                                ProductID = productID,
                                ProductName = prod.Name,
                                ID = controller.ID,
                                PcomHardwareId = controller.PcomHardwareId,
                                ImageResource = String.IsNullOrEmpty(prod.Icon) ? GetPackedResourceUri("Resources/EmptyController.ico") : GetPackedResourceUri("Resources/" + prod.Icon)
                              };
                              CPUList.Add(item);
                              CPUList = CPUList.OrderBy(p => p.ProductName).ToList();
                              OnPropertyChanged("CPUList");
                              cbItemIdx = GetProductIndex(CPUList, productID);
                            }
                          }
                        }
                      }
                      if (cbItemIdx > -1)
                      {
                        CPUListSelIndex = cbItemIdx;
                        OnPropertyChanged("CPUListSelIndex");
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      // The library section is visible only when at least one library was found.
      IncludeLibsVisible = libItems.Count > 0;
      OnPropertyChanged("IncludeLibsVisible");

      IncludeLibraries = libItems;
      OnPropertyChanged("IncludeLibraries");
    }

    /// <summary>
    /// Searches the product index from the combobox tree list items by product ID.
    /// </summary>
    /// <param name="listProducts">Product list for display</param>
    /// <param name="strProductID">Product ID from Solnolia Hardware Directory</param>
    /// <returns>-1 if product was not found.</returns>
    static private int GetProductIndex(IEnumerable<ControllerComboboxItem> listProducts, string strProductID)
    {
      // The counter is incremented before the comparison, so the first item is index 0. For
      // example, searching B in [A, B, C] returns 1. The comparison is an exact ordinal string
      // match.
      var idx = -1;
      foreach (var product in listProducts)
      {
        idx++;
        if (product.ProductID == strProductID)
          return idx;
      }
      return -1;
    }

    /// <summary>
    /// On the first focus, preselects the first node without children, searching depth-first
    /// through at most three levels. If the tree has not yet generated its containers, the choice
    /// is parked in TreeItemToSelect and applied from StatusChanged.
    /// </summary>
    private void Project2_GotFocus(object sender, RoutedEventArgs e)
    {
      if (!_bSelectedTemplateSet)
      {
        //Set selected template
        TreeItem tItemToSelect = null;
        foreach (var tItem in ProjectProfiles)
        {
          if (tItem.SubItems.Count == 0)
          {
            tItemToSelect = tItem;
            break;
          }
          foreach (var fItem in tItem.SubItems)
          {
            if (fItem.SubItems.Count == 0)
            {
              tItemToSelect = fItem;
              break;
            }
            foreach (var sItem in fItem.SubItems)
            {
              if (sItem.SubItems.Count == 0)
              {
                tItemToSelect = sItem;
                break;
              }
            }
            if (tItemToSelect != null)
              break;
          }
          if (tItemToSelect != null)
            break;
        }
        if (tItemToSelect != null)
        {
          if (_myTreeViewProjects.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
          {
            TreeViewSelectedItem = tItemToSelect;
            TreeItemToSelect = null;
            OnPropertyChanged("TreeViewSelectedItem");
          }
          else
          {
            TreeItemToSelect = tItemToSelect;
            _myTreeViewProjects.ItemContainerGenerator.StatusChanged += delegate { TreeViewSelectItem(); };
          }
        }
        _bSelectedTemplateSet = true;
      }
    }

    void TreeViewSelectItem()
    {
      // Waits until the containers exist, because setting the bound selection earlier has no
      // container to select.
      if (_myTreeViewProjects.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
        return;
      TreeViewSelectedItem = TreeItemToSelect;
      TreeItemToSelect = null;
      OnPropertyChanged("TreeViewSelectedItem");
    }

    /// <summary>
    /// Shows the image and CPU of the chosen product, then rebuilds the library list for it. The
    /// library update runs for any added item, even one that is not a ControllerComboboxItem.
    /// </summary>
    private void CPUList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (e.AddedItems.Count > 0)
      {
        if (e.AddedItems[0] is ControllerComboboxItem cbItem)
        {
          SelectedCPUImage = cbItem.ImageResource;
          OnPropertyChanged("SelectedCPUImage");
          SelectedCPU = cbItem.CPU;
          OnPropertyChanged("SelectedCPU");
        }

        UpdateLibraryList();
      }
    }

    public string TemplateTooltip { get; set; }

    //Fill the "Samples" tab page
    private void TemplateList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Shows the template's path as tooltip, and if its product id is in the catalogue, replaces
      // the product list with that single product. The hardware id comes from the hardware
      // service. OkEnabled is then set to false and the libraries are rebuilt from the template.
      if (e.AddedItems.Count > 0)
      {
        if (!(e.AddedItems[0] is TemplateComboboxItem cbItem))
          return;

        TemplateTooltip = cbItem.Path;
        OnPropertyChanged("TemplateTooltip");

        var prod = new ProjectTemplates().Products.FirstOrDefault(p => p.ID == cbItem.ProductId);
        if (prod == null)
          return;
        var cpuList = new List<ControllerComboboxItem>();

        var xmlController = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(prod.ControllerID);

        var item = new ControllerComboboxItem
        {
          ProductID = prod.ID,
          ProductName = prod.Name,
          ID = prod.ID,
          PcomHardwareId = xmlController.PcomHardwareID,
          ImageResource = String.IsNullOrEmpty(prod.Icon) ? GetPackedResourceUri("Resources/EmptyController.ico") : GetPackedResourceUri("Resources/" + prod.Icon)
        };

        cpuList.Add(item);
        CPUList = cpuList;
        OnPropertyChanged("CPUList");

        CPUListSelIndex = 0;
        OnPropertyChanged("CPUListSelIndex");

        SelectedCPUImage = item.ImageResource;
        OnPropertyChanged("SelectedCPUImage");
        SelectedCPU = item.CPU;
        OnPropertyChanged("SelectedCPU");

        OkEnabled = false;
        OnPropertyChanged("OkEnabled");
        UpdateLibraryList();
      }
    }

    /// <summary>
    /// The space bar toggles the check box of the selected library, and marking the event handled
    /// stops further processing of the key.
    /// </summary>
    private void OnLibrariesListBoxKeyUp(object sender, KeyEventArgs e)
    {
      // ignore preview key and gui click, but check if item is valid
      if (e.Key != Key.Space || _includeLibrariesListBox.SelectedItem == null)
        return;

      if (_includeLibrariesListBox.SelectedItem is CheckedListLibraryItem cbItem)
      {
        cbItem.IsChecked = !cbItem.IsChecked;
        e.Handled = true;
      }
    }

    /// <summary>
    /// A mouse click on a file type records whether that type is STX, which chooses the character
    /// set for the file name box in OnPreviewTextInput. The flag keeps its default of true until a
    /// click.
    /// </summary>
    private void ListViewItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (sender is ListViewItem item)
      {
        if (item.Content is FileItem content)
        {
          _isStxFile = content.IsStxDoc;
        }
      }
    }

    /// <summary>
    /// Chooses the Industrial or Mobile template and sample folders, and is sent to the client as
    /// its integer value. The default, undefined, stays in place until a leaf names a sector.
    /// </summary>
    public enum SectorType
    {
      undefined = 0,
      industrial = 1,
      mobile = 2,
    }
  }
}
