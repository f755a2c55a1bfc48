/*
 * Backs an options dialog by copying settings from the options service into bindable properties,
 * letting the dialog edit them, and writing them back. The constructor snapshots the configurable
 * color groups into DisplayItems and then calls Update, which loads every section. Transmit later
 * pushes the edited values, newly built connection parameters, directory lists and color groups
 * back into the same options object. Directory lists are edited through one shared
 * CurrentDirectories collection, which is swapped per directory type and flushed by
 * TransmitDirectories. Commands open folder, color, font and message dialogs, and one command
 * tests an Ethernet connection to a controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ICSharpCode.AvalonEdit.Highlighting;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.OS;
using Solnolia.Common.Options.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.Properties;
using Solnolia.Controls.WPF;

namespace Solnolia.Controls.Options.ViewModel
{
    /// <summary>
    /// Validation of the default Ethernet address runs through the IDataErrorInfo indexer below.
    /// Range checks go through the base class Set overloads that take a property name, bounds and a
    /// message.
    /// </summary>
    public class OptionsViewModel : ViewModelBase, IDataErrorInfo
    {
        #region variables
        /// <summary>
        /// Resolved once in the constructor. Every read in Update and every write in Transmit goes
        /// through its Options object, so Transmit changes the same object that Update read from.
        /// </summary>
        private readonly IOptionsService _iOptions;

        #region Editor Options
        private bool _askBeforeSavingFiles;
        private bool _reloadExternallyChangedFiles;
        private bool _showSymbolsInWorkbookMode;
        private bool _lineNumbers;
        private bool _tooltips;
        private bool _displayOnlineValues;
        private bool _automaticIntellisenseUpdate;
        private int _intellisenseCase;
        private bool _intellisenseSuggestionsOnTop;
        /// <summary>
        /// Never set on its own; the SetupContentsByDialog setter keeps it equal to the negation of
        /// _setupContentsByDialog.
        /// </summary>
        private bool _notSetupContentsByDialog;
        private bool _setupContentsByDialog;
        private bool _setupChangeToNextValue;
        private bool _setupPlusMinusIncDec;
        private int _selectionScrollSpeed;
        private bool _additionalCodeMarkerForBreakpoints;
        private bool _colorizeIfdef;
        private bool _advancedCodeInsertions;
        #endregion

        #region Workspace Options
        private bool _reloadDocumentsWorkspaceOpening;
        private bool _reloadLastWorkspace;
        private bool _closeDialogAfterControllerTransfer;
        private bool _scrollableMdiTabs;
        private bool _askToCopyFile;
        /// <summary>
        /// Holds a Position string from MdiTabsEntries ("top" or "bottom"), not the translated
        /// entry name.
        /// </summary>
        private string _mdiTabsPosition;
        private bool _ctrlTabToReachNaviBoxes;
        private string _workspaceDefaultDirectory;
        #endregion

        #region Program Options
        private bool _dataDumpResetCreateFlag;
        private bool _dataDumpResetDownloadFlag;
        private bool _programEditorDialogSupport;
        private int _programEditorAutoAddWhat;
        private int _programEditorTabSize;
        private bool _programEditorInsertSpaces;
        private bool _showNaviBoxes;
        private bool _showCodeNavigation;
        #endregion

        #region Debug Options
        private int _additionalMonitorLinesAbove;
        private int _additionalMonitorLinesBelow;
        private int _tracingBufferSize;
        #endregion

        #region Motion Options
        private bool _loadLastPage;
        private bool _keepLastOfflineParameters;
        /// <summary>
        /// Holds a translated DisplaySizeEntries name. Update and Transmit map it to and from the
        /// stored keywords.
        /// </summary>
        private string _displaySize;
        private string _displaySizeDisplay;
        private bool _showRegisterTooltip;
        private bool _showErrorLog;
        private bool _autoFtpConnect;
        #endregion

        #region Controller Options
        /// <summary>
        /// Kept as text. VersionEntries and the controller test parse it with TryParse, so empty or
        /// non-numeric text reads as 0.
        /// </summary>
        private string _pcomId;
        private string _version;
        private bool _autorun;
        private bool _autoflash;
        private bool _versionDetection;
        #endregion

        #region Interface Options
        private string _selectedControllerInterface;
        private int _serialBaudrate;
        private int _serialPort;
        private int _serialTimeout;
        private int _canInterfaceIndex;
        private int _canDeviceIndex;
        private int _canNodeID;
        private int _canTimeout;
        private int _canBaudrate;
        /// <summary>
        /// Preset literal used until Update overwrites it from the stored controller parameters.
        /// </summary>
        private string _ethernetIpAddress = "192.168.10.15";
        private int _ethernetPort;
        private int _ethernetTimeout;
        private int _serialDefaultPort;
        private int _serialDefaultTimeout;
        /// <summary>
        /// Kept as text for the combo box. Transmit parses it with int.TryParse, which yields 0 for
        /// text that is not a number.
        /// </summary>
        private string _serialDefaultBaudrate;
        private string _serialDefaultBaudrateUd;
        private int _canDefaultInterfaceIndex;
        private int _canDefaultDeviceIndex;
        private int _canDefaultNodeID;
        private int _canDefaultTimeout;
        private int _canDefaultBaudrate;
        /// <summary>
        /// Preset literal replaced in Update. The indexer validates the dotted shape of this value.
        /// </summary>
        private string _ethernetDefaultIpAddress = "192.168.10.15";
        /// <summary>
        /// Holds either the translated default-port text, which stands for port 0, or a port number
        /// written as text.
        /// </summary>
        private string _ethernetDefaultPort;
        private int _ethernetDefaultTimeout;
        #endregion

        #region Directory Options
        /// <summary>
        /// Only programFiles, libraryFiles and projectTemplates are switched through
        /// CurrentDirectories. Library packages use their own single path, and declarationFiles has
        /// no list in this class.
        /// </summary>
        public enum DirectoryType
        {
            programFiles,
            declarationFiles,
            libraryFiles,
            libraryPackages,
            projectTemplates
        }
        /// <summary>
        /// Names the list that CurrentDirectories currently mirrors; TransmitDirectories uses it to
        /// know where the edits go back.
        /// </summary>
        private DirectoryType _selectedDirectoryType;
        /// <summary>
        /// Working copy shown in the dialog. Edits land only here until TransmitDirectories copies
        /// them into the list for the selected type.
        /// </summary>
        private ObservableCollectionEx<string> _currentDirectories;
        private string _selectedDirectory;
        private string _libraryPackagesDirectory;
        #endregion

        #region Format Options
        /// <summary>
        /// Holds a DisplayName, the translated text, which is the key every DisplayItems lookup in
        /// this class compares against.
        /// </summary>
        private string _selectedDisplayItem;
        private bool _isSelectedDisplayItem;
        private System.Windows.Media.Brush _colorForeground; // for button render only
        private System.Windows.Media.Brush _colorBackground; // for button render only
        private bool _foregroundAutomatic;
        private bool _backgroundAutomatic;
        private string _fontFamily;
        private string _fontWeight;
        private string _fontStyle;
        /// <summary>
        /// Point size as stored. Its setter also derives _fontSizeString and _fontSizeDisplay from
        /// it.
        /// </summary>
        private double _fontSize;
        private string _fontSizeString;
        private double _fontSizeDisplay; // to indicate difference between mfc and .net fonts
        #endregion

        #region VersionControl Options
        private string _plugin;
        private int _updateInterval;
        #endregion
        #region Osci Options
        private bool _showBrokenConnectionsAsDottedLines;
        #endregion
        #endregion

        /// <summary>
        /// The options service must be registered before construction, since both the color group
        /// snapshot and Update read from it.
        /// </summary>
        public OptionsViewModel()
        {
            _iOptions = ServiceProvider.Get<IOptionsService>();

            // Builds one DisplayItem per color group name and copies each field into a new
            // ColorGroup. Dialog edits therefore change only these copies, and they reach the
            // service only when Transmit calls SetColorGroup.
            DisplayItems = _iOptions.Options.FormatOptions.ColorGroupNames.Select(cg => new DisplayItem{
                    Name = cg,
                    DisplayName = TranslateColorGroupName(cg),
                    ColorGroup = new Solnolia.Common.Options.ColorGroup {
                        BackGround = _iOptions.Options.FormatOptions.GetColorGroup(cg).BackGround,
                        BackGroundDefault = _iOptions.Options.FormatOptions.GetColorGroup(cg).BackGroundDefault,
                        BackgroundAutomatic = _iOptions.Options.FormatOptions.GetColorGroup(cg).BackgroundAutomatic,
                        ForeGround = _iOptions.Options.FormatOptions.GetColorGroup(cg).ForeGround,
                        ForeGroundDefault = _iOptions.Options.FormatOptions.GetColorGroup(cg).ForeGroundDefault,
                        ForegroundAutomatic = _iOptions.Options.FormatOptions.GetColorGroup(cg).ForegroundAutomatic,
                        Configurable = _iOptions.Options.FormatOptions.GetColorGroup(cg).Configurable
                    }
                }).ToList();
            // Drops non-configurable groups after copying, so neither the dialog nor Transmit
            // touches them.
            DisplayItems = DisplayItems.Where(di => di.ColorGroup.Configurable).ToList();

            // Update runs while this flag is on, and the flag is switched off right after.
            // Whatever the base class does with it applies only while stored values are loaded
            // through the checked setters.
            InhibitArgumentExceptions(true);
            Update();
            InhibitArgumentExceptions(false);
        }

        #region IntelliSense Case Options
        /// <summary>
        /// Id is the value stored in IntellisenseCase; ids 0, 1 and 2 follow the list order.
        /// </summary>
        public List<IntelliCaseEntry> IntelliCaseEntries { get; } = new List<IntelliCaseEntry>
        {
            new IntelliCaseEntry { Case = Resources.IntelliCaseLower, Id = 0 },
            new IntelliCaseEntry { Case = Resources.IntelliCaseUpper, Id = 1 },
            new IntelliCaseEntry { Case = Resources.IntelliCaseUpperLower, Id = 2 }
        };

        public class IntelliCaseEntry
        {
            public string Case { get; set; }
            public int Id { get; set; }
            public override string ToString() => Case;
        }
        #endregion

        #region MDI tabs entries
        /// <summary>
        /// Position is the value stored in MdiTabsPosition, so any other stored string matches
        /// neither entry.
        /// </summary>
        public List<MdiTabsEntry> MdiTabsEntries { get; } = new List<MdiTabsEntry>
        {
            new MdiTabsEntry { Name = Resources.MdiTabsEntryTop, Position = "top" },
            new MdiTabsEntry { Name = Resources.MdiTabsEntryBottom, Position = "bottom" }
        };

        public class MdiTabsEntry
        {
            public string Name { get; set; }
            public string Position { get; set; }
            public override string ToString() => Name;
        }
        #endregion

        #region auto add entries
        /// <summary>
        /// Id is the value stored in ProgramEditorAutoAddWhat, 0 to 2 in list order.
        /// </summary>
        public List<AutoAddEntry> AutoAddEntries { get; } = new List<AutoAddEntry>
        {
            new AutoAddEntry { Name = Resources.AutoAddNothing, Id = 0 },
            new AutoAddEntry { Name = Resources.AutoAddNewLine, Id = 1 },
            new AutoAddEntry { Name = Resources.AutoAddSpace, Id = 2 }
        };

        public class AutoAddEntry
        {
            public string Name { get; set; }
            public int Id { get; set; }
            public override string ToString() => Name;
        }
        #endregion

        #region display size entries
        /// <summary>
        /// The Name of each entry is what DisplaySize holds, and Update and Transmit compare
        /// against the same resources. Id plays no part in that mapping.
        /// </summary>
        public List<DisplaySizeEntry> DisplaySizeEntries { get; } = new List<DisplaySizeEntry>
        {
            new DisplaySizeEntry { Name = Resources.DisplaySizeEntrySmall, Id = 0 },
            new DisplaySizeEntry { Name = Resources.DisplaySizeEntryNormal, Id = 1 },
            new DisplaySizeEntry { Name = Resources.DisplaySizeEntryBig, Id = 2 }
        };

        public class DisplaySizeEntry
        {
            public string Name { get; set; }
            public int Id { get; set; }
            public override string ToString() => Name;
        }
        #endregion

        #region interface entries
        /// <summary>
        /// These strings feed SerialDefaultBaudrate, which Transmit parses to int for the default
        /// serial parameters.
        /// </summary>
        public List<BaudrateEntry> BaudrateEntries { get; } = new List<BaudrateEntry>
        {
            new BaudrateEntry { Baudrate = "9600" },
            new BaudrateEntry { Baudrate = "19200" },
            new BaudrateEntry { Baudrate = "38400" }
        };

        public List<BaudrateEntry> BaudrateEntriesUd { get; } = new List<BaudrateEntry>
        {
            new BaudrateEntry { Baudrate = "9600" },
            new BaudrateEntry { Baudrate = "19200" },
            new BaudrateEntry { Baudrate = "38400" }
        };

        /// <summary>
        /// IntBaudRate is the number in Name without the K suffix, so "125K" gives 125. CanBaudrate
        /// and CanDefaultBaudrate hold these ints.
        /// </summary>
        public List<CanBaudrateEntry> CanBaudrateEntries { get; } = new List<CanBaudrateEntry>
        {
            new CanBaudrateEntry { Name = "10K",   IntBaudRate = 10 },
            new CanBaudrateEntry { Name = "20K",   IntBaudRate = 20 },
            new CanBaudrateEntry { Name = "50K",   IntBaudRate = 50 },
            new CanBaudrateEntry { Name = "125K",  IntBaudRate = 125 },
            new CanBaudrateEntry { Name = "250K",  IntBaudRate = 250 },
            new CanBaudrateEntry { Name = "500K",  IntBaudRate = 500 },
            new CanBaudrateEntry { Name = "1000K", IntBaudRate = 1000 }
        };

        public class BaudrateEntry
        {
            public string Baudrate { get; set; }
            public override string ToString() => Baudrate;
        }

        public class CanBaudrateEntry
        {
            public string Name { get; set; }
            public int IntBaudRate { get; set; }
            public override string ToString() => Name;
        }

        public class IpPortEntry
        {
            public string Name { get; set; }
            public int Id { get; set; }
            public override string ToString() => Name;
        }
        #endregion

        #region IDataErrorInfo
        /// <summary>
        /// Backing list for IpPortEntries, rebuilt by the EthernetDefaultPort setter whenever the
        /// port text changes.
        /// </summary>
        private List<IpPortEntry> _ipPortEntries = new List<IpPortEntry>();

        /// <summary>
        /// Always empty; per-property messages come only from the indexer.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Called by binding validation with a property name. Only "EthernetDefaultIpAddress" is
        /// checked, and every other name returns null. Each call still recomputes AreNoErrors from
        /// _errors, so that flag reflects every error recorded so far, not just the property being
        /// asked about.
        /// </summary>
        public string this[string property]
        {
            get
            {
                string result = null;
                if (property == "EthernetDefaultIpAddress")
                {
                    Predicate<String> validIp = (String s) =>
                    {
                        string[] parts = EthernetDefaultIpAddress.Split('.');
                        if (parts.Count() != 4)
                        {
                            return false;
                        }
                        foreach (string sPart in parts)
                        {
                            if (string.IsNullOrEmpty(sPart))
                            {
                                return false;
                            }
                        }
                        return true;
                    };
                    // On failure the message is returned and recorded once under its key. On
                    // success the key is removed, so a corrected address clears its earlier error.
                    if (string.IsNullOrEmpty(EthernetDefaultIpAddress) || !validIp(EthernetDefaultIpAddress))
                    {
                        result = Resources.OptionEthernetIpAddressMsg;
                        if (!_errors.ContainsKey("EthernetDefaultIpAddress"))
                        {
                            _errors.Add("EthernetDefaultIpAddress", result);
                        }
                    }
                    else
                    {
                        _errors.Remove("EthernetDefaultIpAddress");
                    }
                }
                AreNoErrors = (_errors.Count == 0);
                return result;
            }
        }
        #endregion

        #region functions
        /// <summary>
        /// Copies every stored option into the bound properties through their setters, so change
        /// notifications, range checks and derived properties all run. Section order matters in
        /// places: PcomId is set before Version, so the version preset made by the PcomId setter is
        /// then replaced by the stored version.
        /// </summary>
        public void Update()
        {
            #region Editor Options
            AskBeforeSavingFiles = _iOptions.Options.EditorOptions.AskBeforeSavingFiles;
            ReloadExternallyChangedFiles = _iOptions.Options.EditorOptions.ReloadExternallyChangedFiles;
            ShowSymbolsInWorkbookMode = _iOptions.Options.EditorOptions.ShowSymbolsInWorkbookMode;

            LineNumbers = _iOptions.Options.EditorOptions.LineNumbers;
            Tooltips = _iOptions.Options.EditorOptions.Tooltips;
            DisplayOnlineValues = _iOptions.Options.EditorOptions.DisplayOnlineValues;
            AutomaticIntellisenseUpdate = _iOptions.Options.EditorOptions.AutomaticIntellisenseUpdate;
            IntellisenseCase = _iOptions.Options.EditorOptions.IntellisenseCase;
            IntellisenseSuggestionsOnTop = _iOptions.Options.EditorOptions.IntellisenseSuggestionsOnTop;
            // Setting this also updates NotSetupContentsByDialog through the setter.
            SetupContentsByDialog = _iOptions.Options.EditorOptions.SetupContentsByDialog;
            SetupChangeToNextValue = _iOptions.Options.EditorOptions.SetupChangeToNextValue;
            SetupPlusMinusIncDec = _iOptions.Options.EditorOptions.SetupPlusMinusIncDec;
            SelectionScrollSpeed = _iOptions.Options.EditorOptions.SelectionScrollSpeed;
            ColorizeIfdef = _iOptions.Options.EditorOptions.ColorizeIfdef;
            AdvancedCodeInsertions = _iOptions.Options.EditorOptions.AdvancedCodeInsertions;
            #endregion
            #region Workspace Options
            ReloadDocumentsWorkspaceOpening = _iOptions.Options.WorkspaceOptions.ReloadDocumentsWorkspaceOpening;
            ReloadLastWorkspace = _iOptions.Options.WorkspaceOptions.ReloadLastWorkspace;
            CloseDialogAfterControllerTransfer = _iOptions.Options.WorkspaceOptions.CloseDialogAfterControllerTransfer;
            ScrollableMdiTabs = _iOptions.Options.WorkspaceOptions.ScrollableMdiTabs;
            MdiTabsPosition = _iOptions.Options.WorkspaceOptions.MdiTabsPosition;
            CtrlTabToReachNaviBoxes = _iOptions.Options.WorkspaceOptions.CtrlTabToReachNaviBoxes;
            WorkspaceDefaultDirectory = _iOptions.Options.WorkspaceOptions.WorkspaceDefaultDirectory;
            AskToCopyFile = _iOptions.Options.WorkspaceOptions.AskToCopyFile;
            #endregion
            #region Program Options
            DataDumpResetCreateFlag = _iOptions.Options.ProgramOptions.DataDumpResetCreateFlag;
            DataDumpResetDownloadFlag = _iOptions.Options.ProgramOptions.DataDumpResetDownloadFlag;
            ProgramEditorDialogSupport = _iOptions.Options.ProgramOptions.ProgramEditorDialogSupport;
            ProgramEditorAutoAddWhat = _iOptions.Options.ProgramOptions.ProgramEditorAutoAddWhat;
            ProgramEditorTabSize = _iOptions.Options.ProgramOptions.ProgramEditorTabSize;
            ProgramEditorInsertSpaces = _iOptions.Options.ProgramOptions.ProgramEditorInsertSpaces;
            ShowNaviBoxes = _iOptions.Options.ProgramOptions.ShowNaviBoxes;
            ShowCodeNavigation = _iOptions.Options.ProgramOptions.ShowCodeNavigation;
            #endregion
            #region Debug Options
            AdditionalMonitorLinesAbove = _iOptions.Options.DebugOptions.AdditionalMonitorLinesAbove;
            AdditionalMonitorLinesBelow = _iOptions.Options.DebugOptions.AdditionalMonitorLinesBelow;
            TracingBufferSize = _iOptions.Options.DebugOptions.TracingBufferSize;
            AdditionalCodeMarkerForBreakpoints = _iOptions.Options.DebugOptions.AdditionalCodeMarkerForBreakpoints;
            #endregion
            #region Motion Options
            LoadLastPage = _iOptions.Options.MotionOptions.LoadLastPage;
            KeepLastOfflineParameters = _iOptions.Options.MotionOptions.KeepLastOfflineParameters;
            // The stored keywords "big", "normal" and "small" become translated names. Any other
            // stored value leaves DisplaySize as it was before.
            if (_iOptions.Options.MotionOptions.DisplaySize == "big")
            {
                DisplaySize = Resources.DisplaySizeEntryBig;
            }
            else if (_iOptions.Options.MotionOptions.DisplaySize == "normal")
            {
                DisplaySize = Resources.DisplaySizeEntryNormal;
            }
            else if (_iOptions.Options.MotionOptions.DisplaySize == "small")
            {
                DisplaySize = Resources.DisplaySizeEntrySmall;
            }
            ShowRegisterTooltip = _iOptions.Options.MotionOptions.ShowRegisterTooltip;
            ShowErrorLog = _iOptions.Options.MotionOptions.ShowErrorLog;
            AutoFtpConnect = _iOptions.Options.MotionOptions.AutoFtpConnect;
            #endregion
            #region Controller Options
            // The PcomId setter presets Version from the controller's version list; the next line
            // overwrites that preset with the stored value.
            PcomId = _iOptions.Options.ControllerOptions.PcomId;
            Version = _iOptions.Options.ControllerOptions.Version;
            Autorun = _iOptions.Options.ControllerOptions.Autorun;
            Autoflash = _iOptions.Options.ControllerOptions.Autoflash;
            VersionDetection = _iOptions.Options.ControllerOptions.VersionDetection;
            #endregion
            #region Interface Options
            SerialPort = _iOptions.Options.ControllerOptions.SerialConnectionParam.COMPort;
            SerialTimeout = _iOptions.Options.ControllerOptions.SerialConnectionParam.Timeout;
            SerialBaudrate = _iOptions.Options.ControllerOptions.SerialConnectionParam.Baudrate;
            CanInterfaceIndex = _iOptions.Options.ControllerOptions.CanConnectionParam.CanInterfaceIndex;
            CanDeviceIndex = _iOptions.Options.ControllerOptions.CanConnectionParam.CanDeviceIndex;
            CanNodeID = _iOptions.Options.ControllerOptions.CanConnectionParam.NodeId;
            CanTimeout = _iOptions.Options.ControllerOptions.CanConnectionParam.Timeout;
            CanBaudrate = _iOptions.Options.ControllerOptions.CanConnectionParam.Baudrate;
            EthernetPort = _iOptions.Options.ControllerOptions.EthernetConnectionParam.Port;
            EthernetTimeout = _iOptions.Options.ControllerOptions.EthernetConnectionParam.Timeout;
            // IP address objects become dotted text for editing, and Transmit parses that text
            // back.
            EthernetIpAddress = _iOptions.Options.ControllerOptions.EthernetConnectionParam.IP.ToString();
            SerialDefaultBaudrate = _iOptions.Options.InterfaceOptions.SerialDefaultParameters.Baudrate.ToString();
            SerialDefaultPort = _iOptions.Options.InterfaceOptions.SerialDefaultParameters.COMPort;
            SerialDefaultTimeout = _iOptions.Options.InterfaceOptions.SerialDefaultParameters.Timeout;
            CanDefaultInterfaceIndex = _iOptions.Options.InterfaceOptions.CanDefaultParameters.CanInterfaceIndex;
            CanDefaultDeviceIndex = _iOptions.Options.InterfaceOptions.CanDefaultParameters.CanDeviceIndex;
            CanDefaultNodeId = _iOptions.Options.InterfaceOptions.CanDefaultParameters.NodeId;
            CanDefaultTimeout = _iOptions.Options.InterfaceOptions.CanDefaultParameters.Timeout;
            CanDefaultBaudrate = _iOptions.Options.InterfaceOptions.CanDefaultParameters.Baudrate;
            // The text goes through SetIpAddress and is then checked by the indexer when binding
            // validates.
            EthernetDefaultIpAddress = _iOptions.Options.InterfaceOptions.EthernetDefaultParameters.IP.ToString();
            EthernetDefaultTimeout = _iOptions.Options.InterfaceOptions.EthernetDefaultParameters.Timeout;
            // A stored port of 0 is shown as the translated default-port text, and Transmit turns
            // that text back into 0.
            if (_iOptions.Options.InterfaceOptions.EthernetDefaultParameters.Port == 0)
            {
                EthernetDefaultPort = Resources.OptionEthernetPortDefault;
            }
            else
            {
                EthernetDefaultPort = _iOptions.Options.InterfaceOptions.EthernetDefaultParameters.Port.ToString();
            }
            #endregion
            #region Directory Options
            // ToList gives the view model its own lists, so directory edits reach the stored
            // options only when Transmit assigns them back.
            ProgramFilesDirectories = _iOptions.Options.DirectoryOptions.ProgramFilesDirectories.ToList();
            LibraryFilesDirectories = _iOptions.Options.DirectoryOptions.LibraryFilesDirectories.ToList();
            LibraryPackagesDirectories = _iOptions.Options.DirectoryOptions.LibraryPackagesDirectories.ToList();
            // Only the first library package directory is used. With an empty list,
            // LibraryPackagesDirectory keeps its previous value.
            if (LibraryPackagesDirectories.Count > 0)
            {
                LibraryPackagesDirectory = LibraryPackagesDirectories[0];
            }
            ProjectTemplatesDirectories = _iOptions.Options.DirectoryOptions.ProjectTemplatesDirectories.ToList();
            // A fresh collection filled with the program file directories, matching the
            // programFiles type selected next. If the type is already programFiles, the
            // SelectedDirectoryType setter does nothing.
            CurrentDirectories = new ObservableCollectionEx<string>();
            foreach (string dir in ProgramFilesDirectories)
            {
                CurrentDirectories.Add(dir);
            }
            SelectedDirectoryType = DirectoryType.programFiles;
            #endregion
            #region Format Options
            foreach (DisplayItem di in DisplayItems)
            {
                IColorGroup cg = _iOptions.Options.FormatOptions.GetColorGroup(di.Name);
            }
            FontFamily = _iOptions.Options.FormatOptions.FontName;
            // The stored flags are ints: 1 means bold or italic, and any other value maps to
            // "Normal".
            FontWeight = (_iOptions.Options.FormatOptions.Bold == 1) ? "Bold" : "Normal";
            FontStyle = (_iOptions.Options.FormatOptions.Italic == 1) ? "Italic" : "Normal";
            FontSize = _iOptions.Options.FormatOptions.Size;
            #endregion
            #region VersionControl Options
            string name = _iOptions.Options.VersionControlOptions.SourceControlPlugin;
            // Both "none" and an empty name show as the translated None entry, and Transmit writes
            // "none" back for that entry.
            Plugin = ((name == "none") || string.IsNullOrEmpty(name)) ? Resources.None : name;
            // Values below 3000 ms are raised to 3000, so a stored 1500 loads as 3000 and a stored
            // 5000 stays 5000. The setter itself accepts 1000 to 3600000.
            UpdateInterval = (_iOptions.Options.VersionControlOptions.RefreshStatesCycleMs < 3000) ? 3000 : _iOptions.Options.VersionControlOptions.RefreshStatesCycleMs;
            #endregion
            #region Osci Options
            ShowBrokenConnectionsAsDottedLines = _iOptions.Options.OsciOptions.ShowBrokenConnectionsAsDottedLines;
            #endregion
        }

        /// <summary>
        /// Writes every bound property back into the same options object that Update read from.
        /// Connection parameters and directory lists are replaced with new objects rather than
        /// edited in place.
        /// </summary>
        public void Transmit()
        {
            #region Editor Options
            _iOptions.Options.EditorOptions.AskBeforeSavingFiles = AskBeforeSavingFiles;
            _iOptions.Options.EditorOptions.ReloadExternallyChangedFiles = ReloadExternallyChangedFiles;
            _iOptions.Options.EditorOptions.ShowSymbolsInWorkbookMode = ShowSymbolsInWorkbookMode;

            _iOptions.Options.EditorOptions.LineNumbers = LineNumbers;
            _iOptions.Options.EditorOptions.Tooltips = Tooltips;
            _iOptions.Options.EditorOptions.DisplayOnlineValues = DisplayOnlineValues;
            _iOptions.Options.EditorOptions.AutomaticIntellisenseUpdate = AutomaticIntellisenseUpdate;
            _iOptions.Options.EditorOptions.IntellisenseCase = IntellisenseCase;
            _iOptions.Options.EditorOptions.IntellisenseSuggestionsOnTop = IntellisenseSuggestionsOnTop;
            _iOptions.Options.EditorOptions.SetupContentsByDialog = SetupContentsByDialog;
            _iOptions.Options.EditorOptions.SetupChangeToNextValue = SetupChangeToNextValue;
            _iOptions.Options.EditorOptions.SetupPlusMinusIncDec = SetupPlusMinusIncDec;
            _iOptions.Options.EditorOptions.SelectionScrollSpeed = SelectionScrollSpeed;
            _iOptions.Options.EditorOptions.ColorizeIfdef = ColorizeIfdef;
            _iOptions.Options.EditorOptions.AdvancedCodeInsertions = AdvancedCodeInsertions;
            #endregion
            #region Workspace Options
            _iOptions.Options.WorkspaceOptions.ReloadDocumentsWorkspaceOpening = ReloadDocumentsWorkspaceOpening;
            _iOptions.Options.WorkspaceOptions.ReloadLastWorkspace = ReloadLastWorkspace;
            _iOptions.Options.WorkspaceOptions.CloseDialogAfterControllerTransfer = CloseDialogAfterControllerTransfer;
            _iOptions.Options.WorkspaceOptions.ScrollableMdiTabs = ScrollableMdiTabs;
            _iOptions.Options.WorkspaceOptions.MdiTabsPosition = MdiTabsPosition;
            _iOptions.Options.WorkspaceOptions.CtrlTabToReachNaviBoxes = CtrlTabToReachNaviBoxes;
            _iOptions.Options.WorkspaceOptions.WorkspaceDefaultDirectory = WorkspaceDefaultDirectory;
            _iOptions.Options.WorkspaceOptions.AskToCopyFile = AskToCopyFile;
            // Only a true value is written, so this never clears a reset flag already set in the
            // options.
            if (LayoutReset)
            {
                _iOptions.Options.WorkspaceOptions.LayoutReset = true;
            }
            #endregion
            #region Program Options
            _iOptions.Options.ProgramOptions.DataDumpResetCreateFlag = DataDumpResetCreateFlag;
            _iOptions.Options.ProgramOptions.DataDumpResetDownloadFlag = DataDumpResetDownloadFlag;
            _iOptions.Options.ProgramOptions.ProgramEditorDialogSupport = ProgramEditorDialogSupport;
            _iOptions.Options.ProgramOptions.ProgramEditorAutoAddWhat = ProgramEditorAutoAddWhat;
            _iOptions.Options.ProgramOptions.ProgramEditorTabSize = ProgramEditorTabSize;
            _iOptions.Options.ProgramOptions.ProgramEditorInsertSpaces = ProgramEditorInsertSpaces;
            _iOptions.Options.ProgramOptions.ShowNaviBoxes = ShowNaviBoxes;
            _iOptions.Options.ProgramOptions.ShowCodeNavigation = ShowCodeNavigation;
            #endregion
            #region Debug Options
            _iOptions.Options.DebugOptions.AdditionalMonitorLinesAbove = AdditionalMonitorLinesAbove;
            _iOptions.Options.DebugOptions.AdditionalMonitorLinesBelow = AdditionalMonitorLinesBelow;
            _iOptions.Options.DebugOptions.TracingBufferSize = TracingBufferSize;
            _iOptions.Options.DebugOptions.AdditionalCodeMarkerForBreakpoints = AdditionalCodeMarkerForBreakpoints;
            #endregion
            #region Motion Options
            _iOptions.Options.MotionOptions.LoadLastPage = LoadLastPage;
            _iOptions.Options.MotionOptions.KeepLastOfflineParameters = KeepLastOfflineParameters;
            // Maps the translated name back to its keyword. A value matching none of the three
            // resources leaves the stored keyword unchanged.
            if (DisplaySize == Resources.DisplaySizeEntryBig)
            {
                _iOptions.Options.MotionOptions.DisplaySize = "big";
            }
            else if (DisplaySize == Resources.DisplaySizeEntryNormal)
            {
                _iOptions.Options.MotionOptions.DisplaySize = "normal";
            }
            else if (DisplaySize == Resources.DisplaySizeEntrySmall)
            {
                _iOptions.Options.MotionOptions.DisplaySize = "small";
            }
            _iOptions.Options.MotionOptions.ShowRegisterTooltip = ShowRegisterTooltip;
            _iOptions.Options.MotionOptions.ShowErrorLog = ShowErrorLog;
            _iOptions.Options.MotionOptions.AutoFtpConnect = AutoFtpConnect;
            #endregion
            #region Controller Options
            // Fixed controller id passed to every connection parameter built below, independent of
            // PcomId.
            int PcomIdInt = 254;
            _iOptions.Options.ControllerOptions.PcomId = PcomId;
            _iOptions.Options.ControllerOptions.Version = Version;
            _iOptions.Options.ControllerOptions.Autorun = Autorun;
            _iOptions.Options.ControllerOptions.Autoflash = Autoflash;
            _iOptions.Options.ControllerOptions.VersionDetection = VersionDetection;
            #endregion
            #region Interface Options
            // Controller
            var serialConnectionParam = new JetConnectionParam.Serial(PcomIdInt, SerialPort, 0, SerialBaudrate, SerialTimeout, false);
            // Each Transmit builds new parameter objects from the edited fields and replaces the
            // stored ones with them.
            _iOptions.Options.ControllerOptions.SerialConnectionParam = serialConnectionParam;
            // Builds the CAN parameters from the node id, baud rate, timeout, device index and
            // interface index fields, passing 0 for the remaining numeric arguments.
            var canConnectionParam = new JetConnectionParam.JetCAN(PcomIdInt, CanNodeID, 0/*Timeout*/, CanBaudrate, CanTimeout, 0, 0, CanDeviceIndex, CanInterfaceIndex, false, false);
            _iOptions.Options.ControllerOptions.CanConnectionParam = canConnectionParam;
            // IPAddress.Parse throws FormatException when EthernetIpAddress is not a valid
            // address, which stops the rest of Transmit.
            var ethernetConnectionParam = new JetConnectionParam.Ethernet(PcomIdInt, System.Net.IPAddress.Parse(EthernetIpAddress), EthernetPort, EthernetTimeout, false, false);
            _iOptions.Options.ControllerOptions.EthernetConnectionParam = ethernetConnectionParam;
            // Defaults
            int.TryParse(SerialDefaultBaudrate, out int serialBaudrate);
            // serialBaudrate is 0 when SerialDefaultBaudrate is not numeric, for example an empty
            // string.
            _iOptions.Options.InterfaceOptions.SerialDefaultParameters = new JetConnectionParam.Serial(PcomIdInt, SerialDefaultPort, 0, serialBaudrate, SerialDefaultTimeout, false);
            int.TryParse(SerialDefaultBaudrateUd, out int serialBaudrateUd);
            UInt32 port = 0;
            // The translated default text means port 0. Any other text is parsed, and text that is
            // not a number also gives 0 because TryParse sets port to 0 on failure; "1234" gives
            // 1234.
            if (EthernetDefaultPort.Equals(Resources.OptionEthernetPortDefault))
            {
                port = 0;
            }
            else
            {
                UInt32.TryParse(EthernetDefaultPort, out port);
            }
            // As with the controller address, IPAddress.Parse throws FormatException for text it
            // cannot read. The indexer checks only the dotted shape, and the sections above have
            // already been written by this point.
            _iOptions.Options.InterfaceOptions.EthernetDefaultParameters = new JetConnectionParam.Ethernet(PcomIdInt, System.Net.IPAddress.Parse(EthernetDefaultIpAddress), (int)port, EthernetDefaultTimeout, false, false);
            var defaultCanConnectionParam = new JetConnectionParam.JetCAN(PcomIdInt, CanDefaultNodeId, 0/*Timeout*/, CanDefaultBaudrate, CanDefaultTimeout, 0, 0, CanDefaultDeviceIndex, CanDefaultInterfaceIndex, false, false);
            _iOptions.Options.InterfaceOptions.CanDefaultParameters = defaultCanConnectionParam;
            #endregion
            // Must run before the directory lists are assigned, because edits to the selected type
            // exist only in CurrentDirectories until this call copies them into that type's list.
            TransmitDirectories();
            #region Directory Options
            _iOptions.Options.DirectoryOptions.ProgramFilesDirectories = ProgramFilesDirectories;
            _iOptions.Options.DirectoryOptions.LibraryFilesDirectories = LibraryFilesDirectories;
            // Written as a one-element list holding LibraryPackagesDirectory, so any further
            // entries loaded in Update are not written back.
            _iOptions.Options.DirectoryOptions.LibraryPackagesDirectories = new List<string> { LibraryPackagesDirectory };
            _iOptions.Options.DirectoryOptions.ProjectTemplatesDirectories = ProjectTemplatesDirectories;
            #endregion
            #region Format Options
            // Pushes each edited ColorGroup copy back by its untranslated name. Non-configurable
            // groups were filtered out in the constructor and are left untouched.
            foreach (DisplayItem di in DisplayItems)
            {
                _iOptions.Options.FormatOptions.SetColorGroup(di.Name, di.ColorGroup);
            }
            _iOptions.Options.FormatOptions.FontName = FontFamily;
            _iOptions.Options.FormatOptions.Bold = (FontWeight == "Bold") ? 1 : 0;
            _iOptions.Options.FormatOptions.Italic = (FontStyle == "Italic") ? 1 : 0;
            // The cast truncates, so 10.7 becomes 10.
            _iOptions.Options.FormatOptions.Size = (int)FontSize;
            // Like LayoutReset, only a true value is written.
            if (FormatReset)
            {
                _iOptions.Options.FormatOptions.FormatReset = FormatReset;
            }
            #endregion
            #region VersionControl Options
            // Turns the translated None entry back into the stored "none" keyword; any other name
            // is stored as shown.
            _iOptions.Options.VersionControlOptions.SourceControlPlugin = (Plugin == Resources.None) ? "none" : Plugin;
            _iOptions.Options.VersionControlOptions.RefreshStatesCycleMs = UpdateInterval;
            #endregion
            #region Osci Options
            _iOptions.Options.OsciOptions.ShowBrokenConnectionsAsDottedLines = ShowBrokenConnectionsAsDottedLines;
        #endregion
        }
        #endregion

        #region Editor Options
        public bool AskBeforeSavingFiles
        {
            get { return _askBeforeSavingFiles; }
            set { Set(ref _askBeforeSavingFiles, value); }
        }
        public bool ReloadExternallyChangedFiles
        {
            get { return _reloadExternallyChangedFiles; }
            set { Set(ref _reloadExternallyChangedFiles, value); }
        }
        public bool ShowSymbolsInWorkbookMode
        {
            get { return _showSymbolsInWorkbookMode; }
            set { Set(ref _showSymbolsInWorkbookMode, value); }
        }
        public bool LineNumbers
        {
            get { return _lineNumbers; }
            set { Set(ref _lineNumbers, value); }
        }
        public bool Tooltips
        {
            get { return _tooltips; }
            set { Set(ref _tooltips, value); }
        }
        public bool DisplayOnlineValues
        {
            get { return _displayOnlineValues; }
            set { Set(ref _displayOnlineValues, value); }
        }
        public bool AutomaticIntellisenseUpdate
        {
            get { return _automaticIntellisenseUpdate; }
            set { Set(ref _automaticIntellisenseUpdate, value); }
        }
        public int IntellisenseCase
        {
            get { return _intellisenseCase; }
            set { Set(ref _intellisenseCase, value); }
        }
        public bool IntellisenseSuggestionsOnTop
        {
            get { return _intellisenseSuggestionsOnTop; }
            set { Set(ref _intellisenseSuggestionsOnTop, value); }
        }
        /// <summary>
        /// Read-only mirror for bindings that need the inverted flag. Its change notification is
        /// raised by name from the SetupContentsByDialog setter.
        /// </summary>
        public bool NotSetupContentsByDialog
        {
            get { return _notSetupContentsByDialog; }
        }
        /// <summary>
        /// Sets the flag and then its inverse, raising change notifications for both properties.
        /// </summary>
        public bool SetupContentsByDialog
        {
            get { return _setupContentsByDialog; }
            set
            {
                Set(ref _setupContentsByDialog, value);
                bool notSetupContentsByDialog = !value;
                Set(ref _notSetupContentsByDialog, notSetupContentsByDialog, "NotSetupContentsByDialog");
            }
        }
        public bool SetupChangeToNextValue
        {
            get { return _setupChangeToNextValue; }
            set { Set(ref _setupChangeToNextValue, value); }
        }
        public bool SetupPlusMinusIncDec
        {
            get { return _setupPlusMinusIncDec; }
            set { Set(ref _setupPlusMinusIncDec, value); }
        }
        public int SelectionScrollSpeed
        {
            get { return _selectionScrollSpeed; }
            // Passes the property name, bounds 1 to 100 and a message to the base Set overload,
            // which decides what happens to out-of-range values.
            set { Set(ref _selectionScrollSpeed, value, "SelectionScrollSpeed", 1, 100, Resources.OptionEditorSelectionScrollSpeedValueMsg); }
        }
        public bool AdditionalCodeMarkerForBreakpoints
        {
            get { return _additionalCodeMarkerForBreakpoints; }
            set { Set(ref _additionalCodeMarkerForBreakpoints, value); }
        }
        public bool ColorizeIfdef
        {
            get { return _colorizeIfdef; }
            set { Set(ref _colorizeIfdef, value); }
        }
        public bool AdvancedCodeInsertions
        {
            get { return _advancedCodeInsertions; }
            set { Set(ref _advancedCodeInsertions, value); }
        }
        #endregion

        #region Workspace Options
        public bool ReloadDocumentsWorkspaceOpening
        {
            get { return _reloadDocumentsWorkspaceOpening; }
            set { Set(ref _reloadDocumentsWorkspaceOpening, value); }
        }
        public bool ReloadLastWorkspace
        {
            get { return _reloadLastWorkspace; }
            set { Set(ref _reloadLastWorkspace, value); }
        }
        public bool CloseDialogAfterControllerTransfer
        {
            get { return _closeDialogAfterControllerTransfer; }
            set { Set(ref _closeDialogAfterControllerTransfer, value); }
        }
        public bool ScrollableMdiTabs
        {
            get { return _scrollableMdiTabs; }
            set { Set(ref _scrollableMdiTabs, value); }
        }
        public bool AskToCopyFile
        {
            get { return _askToCopyFile; }
            set { Set(ref _askToCopyFile, value); }
        }
        public string MdiTabsPosition
        {
            get { return _mdiTabsPosition; }
            set { Set(ref _mdiTabsPosition, value); }
        }
        public bool CtrlTabToReachNaviBoxes
        {
            get { return _ctrlTabToReachNaviBoxes; }
            set { Set(ref _ctrlTabToReachNaviBoxes, value); }
        }
        public string WorkspaceDefaultDirectory
        {
            get { return _workspaceDefaultDirectory; }
            // Goes through the base SetPath instead of Set.
            set { SetPath(ref _workspaceDefaultDirectory, value); }
        }
        /// <summary>
        /// Opens the folder dialog at the current workspace directory. On OK the chosen folder
        /// replaces it; on cancel nothing changes.
        /// </summary>
        private void ActionBrowseWorkspaceDir(object oDummy)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog
            {
                SelectedPath = WorkspaceDefaultDirectory
            };
            if (folderBrowserDialog.ShowDialog(GlobalAccess.GetMainWindow()) == System.Windows.Forms.DialogResult.OK)
            {
                WorkspaceDefaultDirectory = folderBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// Each read wraps the action method in a new ActionCommand.
        /// </summary>
        public System.Windows.Input.ICommand CommandBrowseWorkspaceDir
        {
            get { return new ActionCommand(ActionBrowseWorkspaceDir); }
        }
        /// <summary>
        /// On Yes, deletes the docking layout registry key and records the reset in LayoutReset,
        /// which Transmit then copies to the workspace options. No does nothing.
        /// </summary>
        private void ActionResetDockingLayout(object oDummy)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(Resources.WorkspaceResetDockingRequest, ApplicationInfo.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo))
            {
                RegistryHelper.DeleteKey("MFCWorkspace");
                LayoutReset = true;
            }
        }
        /// <summary>
        /// Once true, it stays true for the lifetime of this view model, since nothing in this
        /// class sets it back.
        /// </summary>
        public bool LayoutReset { get; set; }
        public System.Windows.Input.ICommand CommandResetDockingLayout
        {
            get { return new ActionCommand(ActionResetDockingLayout); }
        }
        #endregion

        #region Program Options
        public bool DataDumpResetCreateFlag
        {
            get { return _dataDumpResetCreateFlag; }
            set { Set(ref _dataDumpResetCreateFlag, value); }
        }
        public bool DataDumpResetDownloadFlag
        {
            get { return _dataDumpResetDownloadFlag; }
            set { Set(ref _dataDumpResetDownloadFlag, value); }
        }
        public bool ProgramEditorDialogSupport
        {
            get { return _programEditorDialogSupport; }
            set { Set(ref _programEditorDialogSupport, value); }
        }
        public int ProgramEditorAutoAddWhat
        {
            get { return _programEditorAutoAddWhat; }
            set { Set(ref _programEditorAutoAddWhat, value); }
        }
        public int ProgramEditorTabSize
        {
            get { return _programEditorTabSize; }
            // Tab size bounds are 1 to 64.
            set { Set(ref _programEditorTabSize, value, "ProgramEditorTabSize", 1, 64, Resources.OptionEditorTabSizeMsg); }
        }
        public bool ProgramEditorInsertSpaces
        {
            get { return _programEditorInsertSpaces; }
            set { Set(ref _programEditorInsertSpaces, value); }
        }
        public bool ShowNaviBoxes
        {
            get { return _showNaviBoxes; }
            set { Set(ref _showNaviBoxes, value); }
        }
        public bool ShowCodeNavigation
        {
            get { return _showCodeNavigation; }
            set { Set(ref _showCodeNavigation, value); }
        }
        #endregion

        #region Debug Options
        public int AdditionalMonitorLinesAbove
        {
            get { return _additionalMonitorLinesAbove; }
            // Both monitor line settings use bounds 0 to 20 and share one message.
            set { Set(ref _additionalMonitorLinesAbove, value, "AdditionalMonitorLinesAbove", 0, 20, Resources.OptionValueAboveBelowCursorMsg); }
        }
        public int AdditionalMonitorLinesBelow
        {
            get { return _additionalMonitorLinesBelow; }
            set { Set(ref _additionalMonitorLinesBelow, value, "AdditionalMonitorLinesBelow", 0, 20, Resources.OptionValueAboveBelowCursorMsg); }
        }
        public int TracingBufferSize
        {
            get { return _tracingBufferSize; }
            // Bounds are 10 to 100000.
            set { Set(ref _tracingBufferSize, value, "TracingBufferSize", 10, 100000, Resources.OptionLineBufferSizeMsg); }
        }
        #endregion

        #region Motion Options
        public bool LoadLastPage
        {
            get { return _loadLastPage; }
            set { Set(ref _loadLastPage, value); }
        }
        public bool KeepLastOfflineParameters
        {
            get { return _keepLastOfflineParameters; }
            set { Set(ref _keepLastOfflineParameters, value); }
        }
        public string DisplaySize
        {
            get { return _displaySize; }
            set { Set(ref _displaySize, value); }
        }
        /// <summary>
        /// Update and Transmit use DisplaySize, not this property.
        /// </summary>
        public string DisplaySizeDisplay       // only to display translated value in combobox
        {
            get { return _displaySizeDisplay; }
            set { Set(ref _displaySizeDisplay, value); }
        }
        public bool ShowRegisterTooltip
        {
            get { return _showRegisterTooltip; }
            set { Set(ref _showRegisterTooltip, value); }
        }
        public bool ShowErrorLog
        {
            get { return _showErrorLog; }
            set { Set(ref _showErrorLog, value); }
        }
        public bool AutoFtpConnect
        {
            get { return _autoFtpConnect; }
            set { Set(ref _autoFtpConnect, value); }
        }
        #endregion

        #region Controller Options
        /// <summary>
        /// Id carries the controller's hardware id, the same number that PcomId holds as text.
        /// </summary>
        public class ProductEntry
        {
            public string Name { get; set; }
            public int Id { get; set; }
            public override string ToString() => Name;
        }

        /// <summary>
        /// Name is the dotted version text, and Version is the same text without dots.
        /// </summary>
        public class VersionEntry
        {
            public string Name { get; set; }
            public string Version { get; set; }
            public override string ToString() => Name;
        }

        /// <summary>
        /// Orders controllers by name, groups by name and keeps the first record of each group, so
        /// each name appears once. Because ordering is stable, two records with the same name and
        /// ids 5 then 9 yield one entry with Id 5.
        /// </summary>
        private IEnumerable<ProductEntry> GetProductEntries()
        {
            return ServiceProvider.Get<IHardwareService>().HardwareData.ControllerData.OrderBy(p => p.Name).GroupBy(p => p.Name).Select(p => p.First())
                   .Select(p => new ProductEntry { Name = p.Name, Id = p.PcomHardwareID });
        }

        /// <summary>
        /// Queried again from the hardware service on every read.
        /// </summary>
        public IEnumerable<ProductEntry> ProductEntries
        {
            get
            {
               return GetProductEntries();
            }
        }

        /// <summary>
        /// Raises its change notification under "Type", not "PcomId". Assigning VersionEntries only
        /// runs that setter, which raises the VersionEntries notification; the assigned list is
        /// discarded, and the getter recomputes from the new PcomId.
        /// </summary>
        public string PcomId
        {
            get { return _pcomId; }
            set
            {
               Set(ref _pcomId, value, "Type");
               VersionEntries = new List<VersionEntry>();
               // preset last entry
               VersionEntry firstVersion = VersionEntries.LastOrDefault(ve => !string.IsNullOrEmpty(ve.Name) && (ve.Name != @"Ignore"));
               // The stored form drops the dots, so "1.20" becomes "120". With no usable entry,
               // Version becomes empty.
               Version = (firstVersion != null) ? firstVersion.Name.Replace(".", "") : string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the list from PcomId on each read. Unparsable text gives id 0, and an unknown
        /// controller type gives an empty list. Entries are sorted by their version text.
        /// </summary>
        public IEnumerable<VersionEntry> VersionEntries
        {
            get
            {
                List<VersionEntry> entries = new List<VersionEntry>();
                Int32.TryParse(PcomId, out int pcomId);
                ControllerType ctrlType = ControllerType.Get(pcomId);
                if (ctrlType != null)
                {
                    entries = ctrlType.GetVersionList().OrderBy(v => v).Select(v => new VersionEntry { Name = v, Version = v.Replace(".", "") }).ToList();
                }
                return entries;
            }
            // The value is ignored. The setter only raises the change notification so bindings
            // re-read the getter.
            set
            {
                NotifyPropertyChanged("VersionEntries");
            }
        }

        public string Version
        {
            get { return _version; }
            set { Set(ref _version, value); }
        }
        /// <summary>
        /// Tests a connection to the configured Ethernet address, port and timeout. A controller
        /// id of 0 falls back to 254.
        /// </summary>
        private void ActionControllerTest(object oDummy)
        {
            // Empty or non-numeric PcomId text parses to 0 here.
            Int32.TryParse(PcomId, out int pcomId);
            // Uses the controller Ethernet fields, not the default ones. IPAddress.Parse throws on
            // address text it cannot read.
            var ethernetParams = new JetConnectionParam.Ethernet(pcomId != 0 ? pcomId : 254, System.Net.IPAddress.Parse(EthernetIpAddress), EthernetPort, EthernetTimeout, true, false);
            ethernetParams.SelectedInterface = InterfaceFlagType.Ethernet;
            IJet32Adapter adapter = Jet32Adapter.Get(ethernetParams);
            string version = "--.--.--.--";
            // The result is judged by ConnectionState after Connect returns, and Disconnect is
            // called only in the connected branch.
            adapter.Connect();
            if (adapter.ConnectionState == JetConnectionState.Connected)
            {
                // Matches by comparing the hardware id as text with PcomId, so "07" would not
                // match id 7. If no record matches, version keeps its placeholder text.
                XmlControllerData ctrlData = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerData.FirstOrDefault(c => c.PcomHardwareID.ToString() == PcomId);
                if (ctrlData != null)
                {
                    uint osVersionIPFormat = (uint)ctrlData.OSVersionIPFormat;
                    version = OsHelper.GetOsVersion(ethernetParams, null, BusType.ION, null, osVersionIPFormat, 0);
                }
                // Compares, as text, the id reported by the connection with the configured one. A
                // mismatch only shows an information message and leaves Version alone.
                if (adapter.ConnectInfo.ControllerId.ToString() != PcomId)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalAccess.GetMainWindow(), string.Format(Resources.OptionControllerTestDifferentController, ControllerType.Get(pcomId).Name), ApplicationInfo.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(GlobalAccess.GetMainWindow(), string.Format(Resources.OptionControllerTestSuccessfull, ControllerType.Get(pcomId).Name, version), ApplicationInfo.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    if (VersionDetection)
                    {
                        int last = version.LastIndexOf('.');
                        string chopped = version.Remove(last);
                        int idx = chopped.LastIndexOf('.');
                        chopped = version.Remove(idx);
                        Version = chopped;
                    }
                }
                adapter.Disconnect();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(GlobalAccess.GetMainWindow(), Resources.OptionControllerTestCannotConnect, ApplicationInfo.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        public System.Windows.Input.ICommand CommandControllerTest
        {
            get { return new ActionCommand(ActionControllerTest); }
        }
        public bool Autorun
        {
            get { return _autorun; }
            set { Set(ref _autorun, value); }
        }
        public bool Autoflash
        {
            get { return _autoflash; }
            set { Set(ref _autoflash, value); }
        }
        public bool VersionDetection
        {
            get { return _versionDetection; }
            set { Set(ref _versionDetection, value); }
        }
        #endregion

        #region Interface Options
        public string SelectedControllerInterface
        {
            get { return _selectedControllerInterface; }
            set { Set(ref _selectedControllerInterface, value); }
        }
        public int SerialBaudrate
        {
            get { return _serialBaudrate; }
            set { Set(ref _serialBaudrate, value); }
        }
        public int SerialPort
        {
            get { return _serialPort; }
            // Serial port bounds are 0 to 7, and the message text is built from the same bounds.
            set { Set(ref _serialPort, value, "SerialPort", 0, 7, GetOptionIntConstraintMessage(0, 7)); }
        }
        public int SerialTimeout
        {
            get { return _serialTimeout; }
            // Serial, CAN and Ethernet timeouts all use bounds 500 to 30000.
            set { Set(ref _serialTimeout, value, "SerialTimeout", 500, 30000, GetOptionIntConstraintMessage(500, 30000)); }
        }
        public int CanInterfaceIndex
        {
            get { return _canInterfaceIndex; }
            // CAN interface indices, device indices and node ids use bounds 0 to 127.
            set { Set(ref _canInterfaceIndex, value, "CanInterfaceIndex", 0, 127, GetOptionIntConstraintMessage(0, 127)); }
        }
        public int CanDeviceIndex
        {
            get { return _canDeviceIndex; }
            set { Set(ref _canDeviceIndex, value, "CanDeviceIndex", 0, 127, GetOptionIntConstraintMessage(0, 127)); }
        }
        public int CanNodeID
        {
            get { return _canNodeID; }
            set { Set(ref _canNodeID, value, "CanNodeID", 0, 127, GetOptionIntConstraintMessage(0, 127)); }
        }
        public int CanTimeout
        {
            get { return _canTimeout; }
            set { Set(ref _canTimeout, value, "CanTimeout", 500, 30000, GetOptionIntConstraintMessage(500, 30000)); }
        }
        /// <summary>
        /// Holds an IntBaudRate value from CanBaudrateEntries. There is no range check.
        /// </summary>
        public int CanBaudrate
        {
            get { return _canBaudrate; }
            set { Set(ref _canBaudrate, value); }
        }
        /// <summary>
        /// Has no range check and no indexer validation. The controller test and Transmit parse it
        /// with IPAddress.Parse.
        /// </summary>
        public string EthernetIpAddress
        {
            get { return _ethernetIpAddress; }
            set { Set(ref _ethernetIpAddress, value); }
        }
        public int EthernetPort
        {
            get { return _ethernetPort; }
            // Port bounds are 0 to 65535.
            set { Set(ref _ethernetPort, value, "EthernetPort", 0, 65535, GetOptionIntConstraintMessage(0, 65535)); }
        }
        public int EthernetTimeout
        {
            get { return _ethernetTimeout; }
            set { Set(ref _ethernetTimeout, value, "EthernetTimeout", 500, 30000, GetOptionIntConstraintMessage(500, 30000)); }
        }
        public int SerialDefaultPort
        {
            get { return _serialDefaultPort; }
            set { Set(ref _serialDefaultPort, value, "SerialDefaultPort", 0, 7, GetOptionIntConstraintMessage(0, 7)); }
        }
        public int SerialDefaultTimeout
        {
            get { return _serialDefaultTimeout; }
            set { Set(ref _serialDefaultTimeout, value, "SerialDefaultTimeout", 500, 30000, GetOptionIntConstraintMessage(500, 30000)); }
        }
        public string SerialDefaultBaudrate
        {
            get { return _serialDefaultBaudrate; }
            set { Set(ref _serialDefaultBaudrate, value); }
        }
        public string SerialDefaultBaudrateUd
        {
            get { return _serialDefaultBaudrateUd; }
            set { Set(ref _serialDefaultBaudrateUd, value); }
        }
        public int CanDefaultInterfaceIndex
        {
            get { return _canDefaultInterfaceIndex; }
            set { Set(ref _canDefaultInterfaceIndex, value, "CanDefaultInterfaceIndex", 0, 127, GetOptionIntConstraintMessage(0, 127)); }
        }
        public int CanDefaultDeviceIndex
        {
            get { return _canDefaultDeviceIndex; }
            set { Set(ref _canDefaultDeviceIndex, value, "CanDefaultDeviceIndex", 0, 127, GetOptionIntConstraintMessage(0, 127)); }
        }
        public int CanDefaultNodeId
        {
            get { return _canDefaultNodeID; }
            set { Set(ref _canDefaultNodeID, value, "CanDefaultNodeId", 0, 127, GetOptionIntConstraintMessage(0, 127)); }
        }
        public int CanDefaultTimeout
        {
            get { return _canDefaultTimeout; }
            set { Set(ref _canDefaultTimeout, value, "CanDefaultTimeout", 500, 30000, GetOptionIntConstraintMessage(500, 30000)); }
        }
        public int CanDefaultBaudrate
        {
            get { return _canDefaultBaudrate; }
            set { Set(ref _canDefaultBaudrate, value); }
        }
        public string EthernetDefaultIpAddress
        {
            get { return _ethernetDefaultIpAddress; }
            // Goes through the base SetIpAddress. Its dotted shape is checked in the indexer.
            set { SetIpAddress(ref _ethernetDefaultIpAddress, value); }
        }
        /// <summary>
        /// Formats the shared constraint resource with the bounds, so (500, 30000) fills its two
        /// placeholders with 500 and 30000.
        /// </summary>
        private string GetOptionIntConstraintMessage(int min, int max)
        {
            return string.Format(Resources.OptionIntConstraint, min, max);
        }
        /// <summary>
        /// The default-port entry with Id 0 always comes first. A nonzero customEntry adds a second
        /// entry named after its number, so 1234 yields the default text and "1234"; 0 yields only
        /// the default entry.
        /// </summary>
        private List<IpPortEntry> CreateIpPortEntries(int customEntry)
        {
            List<IpPortEntry> entries = new List<IpPortEntry>
            {
                new IpPortEntry { Name = Resources.OptionEthernetPortDefault, Id = 0 }
            };
            if (customEntry != 0)
            {
                entries.Add(new IpPortEntry { Name = customEntry.ToString(), Id = customEntry });
            }
            return entries;
        }
        public List<IpPortEntry> IpPortEntries
        {
            get { return _ipPortEntries; }
            set { Set(ref _ipPortEntries, value); }
        }
        public string EthernetDefaultPort
        {
            get { return _ethernetDefaultPort; }
            // Null is ignored, leaving both the port text and the entry list unchanged. Otherwise
            // the entry list is rebuilt before the value is stored, so the combo box holds an
            // entry matching the new text. Text that is not a number, including the default text,
            // parses to 0 and adds no custom entry.
            set
            {
                if (value == null)
                {
                    return;
                }
                Int32.TryParse(value, out int customEntry);
                IpPortEntries = CreateIpPortEntries(customEntry);
                Set(ref _ethernetDefaultPort, value);
            }
        }
        public int EthernetDefaultTimeout
        {
            get { return _ethernetDefaultTimeout; }
            // Uses the same 500 to 30000 bounds as the other timeouts, but with its own Ethernet
            // timeout message.
            set { Set(ref _ethernetDefaultTimeout, value, "EthernetDefaultTimeout", 500, 30000, Resources.OptionEthernetTimeoutMsg); }
        }
        #endregion

        #region Directory Options
        /// <summary>
        /// Offers three directory types; libraryPackages and declarationFiles cannot be selected
        /// here.
        /// </summary>
        public List<DirectoryTypeEntry> DirectoriesTypesEntries { get; } = new List<DirectoryTypeEntry>
        {
            new DirectoryTypeEntry { Name = Resources.OptionDirectoriesProgramFiles, DirectoryType = DirectoryType.programFiles },
            new DirectoryTypeEntry { Name = Resources.OptionDirectoriesLibraryFiles, DirectoryType = DirectoryType.libraryFiles },
            new DirectoryTypeEntry { Name = Resources.OptionDirectoriesProjectTemplates, DirectoryType = DirectoryType.projectTemplates }
        };

        public class DirectoryTypeEntry
        {
            public string Name { get; set; } // displayed
            public DirectoryType DirectoryType { get; set; }
            public override string ToString() => Name;
        }

        /// <summary>
        /// Copies the shared CurrentDirectories into a new list for _selectedDirectoryType,
        /// replacing that type's list. A type with no case here, or a null collection, changes
        /// nothing.
        /// </summary>
        private void TransmitDirectories()
        {
            switch (_selectedDirectoryType)
            {
                case DirectoryType.programFiles:
                    if (CurrentDirectories != null)
                    {
                        ProgramFilesDirectories = CurrentDirectories.ToList();
                    }
                    break;
                case DirectoryType.libraryFiles:
                    if (CurrentDirectories != null)
                    {
                        LibraryFilesDirectories = CurrentDirectories.ToList();
                    }
                    break;
                case DirectoryType.projectTemplates:
                    if (CurrentDirectories != null)
                    {
                        ProjectTemplatesDirectories = CurrentDirectories.ToList();
                    }
                    break;
                default:
                    break;
            }
        }
        public DirectoryType SelectedDirectoryType
        {
            get { return _selectedDirectoryType; }
            set
            {
                // Selecting the type already selected does nothing. Otherwise order matters: edits
                // are first flushed under the old type, because TransmitDirectories reads the
                // field before it changes. Then the collection is cleared and refilled from the
                // new type's list, and only then is the field set.
                if (!value.Equals(_selectedDirectoryType))
                {
                    TransmitDirectories();
                    // Clears the same collection instance rather than replacing it, so existing
                    // bindings to it keep working.
                    CurrentDirectories.Clear();
                    switch (value)
                    {
                        case DirectoryType.programFiles:
                            foreach (string item in this.ProgramFilesDirectories)
                            {
                                CurrentDirectories.Add(item);
                            }
                            break;
                        case DirectoryType.libraryFiles:
                            foreach (string item in this.LibraryFilesDirectories)
                            {
                                CurrentDirectories.Add(item);
                            }
                            break;
                        case DirectoryType.projectTemplates:
                            foreach (string item in this.ProjectTemplatesDirectories)
                            {
                                CurrentDirectories.Add(item);
                            }
                            break;
                        default:
                            break;
                    }
                    Set(ref _selectedDirectoryType, value);
                }
            }
        }
        public ObservableCollectionEx<string> CurrentDirectories
        {
            get { return _currentDirectories; }
            set { Set(ref _currentDirectories, value); }
        }
        public string SelectedDirectory
        {
            get { return _selectedDirectory; }
            set { Set(ref _selectedDirectory, value); }
        }
        public List<string> ProgramFilesDirectories { get; set; }
        public List<string> LibraryFilesDirectories { get; set; }
        public List<string> LibraryPackagesDirectories { get; set; }
        public List<string> ProjectTemplatesDirectories { get; set; }
        /// <summary>
        /// Appends the chosen folder to the end of the current list without checking for
        /// duplicates.
        /// </summary>
        private void ActionAddNewDirectory(object oDummy)
        {
            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog(GlobalAccess.GetMainWindow()) == System.Windows.Forms.DialogResult.OK)
            {
                CurrentDirectories.Add(folderBrowserDialog.SelectedPath);
                NotifyPropertyChanged("CurrentDirectories");
            }
        }
        public System.Windows.Input.ICommand CmdNewDirectory
        {
            get { return new ActionCommand(ActionAddNewDirectory); }
        }
        /// <summary>
        /// Remove takes out only the first entry equal to SelectedDirectory.
        /// </summary>
        private void ActionDeleteDirectory(object oDummy)
        {
            if (!string.IsNullOrEmpty(SelectedDirectory))
            {
                CurrentDirectories.Remove(SelectedDirectory);
            }
        }
        public System.Windows.Input.ICommand CmdDeleteDirectory
        {
            get { return new ActionCommand(ActionDeleteDirectory); }
        }
        /// <summary>
        /// Moves the selected entry up one place by rebuilding the list. With [A, B, C] and C
        /// selected, idx becomes 1; C is removed from index 2 and inserted at 1, giving [A, C, B].
        /// The first entry reaches idx -1 and stays where it is. IndexOf finds the first equal
        /// entry when the list holds duplicates.
        /// </summary>
        private void ActionMoveUpDirectory(object oDummy)
        {
            if (!string.IsNullOrEmpty(SelectedDirectory))
            {
                var updatedDirectories = CurrentDirectories.ToList();
                int idx = updatedDirectories.IndexOf(SelectedDirectory);
                idx--;
                if (idx >= 0)
                {
                    string selectedItem = SelectedDirectory;
                    updatedDirectories.RemoveAt(idx + 1);
                    updatedDirectories.Insert(idx, SelectedDirectory);
                    CurrentDirectories.Clear();
                    foreach (string item in updatedDirectories)
                    {
                        CurrentDirectories.Add(item);
                    }
                    SelectedDirectory = String.Empty;   // otherwise no update in gui
                    SelectedDirectory = selectedItem;
                }
            }
        }
        public System.Windows.Input.ICommand CmdMoveUpDirectory
        {
            get { return new ActionCommand(ActionMoveUpDirectory); }
        }
        /// <summary>
        /// Mirror of move up. With [A, B, C] and A selected, idx becomes 1; A is removed from index
        /// 0, leaving [B, C], and inserted at 1, giving [B, A, C]. The last entry reaches idx equal
        /// to Count and stays where it is.
        /// </summary>
        private void ActionMoveDownDirectory(object oDummy)
        {
            if (!string.IsNullOrEmpty(SelectedDirectory))
            {
                var updatedDirectories = CurrentDirectories.ToList();
                int idx = updatedDirectories.IndexOf(SelectedDirectory);
                idx++;
                if (idx < updatedDirectories.Count)
                {
                    string selectedItem = SelectedDirectory;
                    updatedDirectories.RemoveAt(idx - 1);
                    updatedDirectories.Insert(idx, SelectedDirectory);
                    CurrentDirectories.Clear();
                    foreach (string item in updatedDirectories)
                    {
                        CurrentDirectories.Add(item);
                    }
                    SelectedDirectory = String.Empty;   // otherwise no update in gui
                    SelectedDirectory = selectedItem;
                }
            }
        }
        public System.Windows.Input.ICommand CmdMoveDownDirectory
        {
            get { return new ActionCommand(ActionMoveDownDirectory); }
        }
        public string LibraryPackagesDirectory
        {
            get { return _libraryPackagesDirectory; }
            set { SetPath(ref _libraryPackagesDirectory, value); }
        }
        /// <summary>
        /// Opens at the current packages directory. On OK the path is stored, and it is also
        /// written into the first list slot when the list has one. Transmit builds its list from
        /// LibraryPackagesDirectory in any case.
        /// </summary>
        private void ActionBrowseLibraryPackagesDir(object oDummy)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog
            {
                SelectedPath = LibraryPackagesDirectory
            };
            if (folderBrowserDialog.ShowDialog(GlobalAccess.GetMainWindow()) == System.Windows.Forms.DialogResult.OK)
            {
                LibraryPackagesDirectory = folderBrowserDialog.SelectedPath;
                if (LibraryPackagesDirectories.Count > 0)
                {
                    LibraryPackagesDirectories[0] = folderBrowserDialog.SelectedPath;
                }
            }
        }
        public System.Windows.Input.ICommand CommandBrowseLibraryPackagesDir
        {
            get { return new ActionCommand(ActionBrowseLibraryPackagesDir); }
        }
        #endregion

        #region Format Options
        /// <summary>
        /// Name is the untranslated color group key used with the options service. DisplayName is
        /// the translated text that selection and lookups compare against.
        /// </summary>
        public class DisplayItem
        {
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public Solnolia.Common.Options.ColorGroup ColorGroup { get; set; }
            public override string ToString() => DisplayName;
        }

        /// <summary>
        /// Maps known group keys to translated resource text. Any other key is returned unchanged,
        /// so it still shows in the list.
        /// </summary>
        public string TranslateColorGroupName(string colorGroupName)
        {
            switch (colorGroupName)
            {
                case "Comment":
                    return Resources.ColorGroupComment;
                case "Current Error/Tag":
                    return Resources.ColorGroupCurrentError;
                case "Current Statement":
                    return Resources.ColorGroupStatement;
                case "Directives":
                    return Resources.ColorGroupDirectives;
                case "Find Selection":
                    return Resources.ColorGroupFindSelection;
                case "Keyword":
                    return Resources.ColorGroupKeyword;
                case "Line Numbers":
                    return Resources.ColorGroupLineNumbers;
                case "Mark Begin and End Tokens":
                    return Resources.ColorGroupMarkBeginEnd;
                case "Mark Selection":
                    return Resources.ColorGroupMarkSelection;
                case "Number":
                    return Resources.ColorGroupNumber;
                case "Operator":
                    return Resources.ColorGroupOperator;
                case "String":
                    return Resources.ColorGroupString;
                case "Text":
                    return Resources.ColorGroupText;
                case "Text Selection":
                    return Resources.ColorGroupTextSelection;
                case "Undefined Code":
                    return Resources.ColorGroupUndefinedCode;
                case "Errors":
                    return Resources.ColorGroupErrors;
                case "Warnings":
                    return Resources.ColorGroupWarnings;
                default:
                    break;
            }
            return colorGroupName;
        }

        /// <summary>
        /// Set once in the constructor. The item objects are shared by every color action and by
        /// Transmit.
        /// </summary>
        public List<DisplayItem> DisplayItems { get; private set; }

        /// <summary>
        /// Looks up the item by its translated name, then loads its automatic flags and colors into
        /// the brush properties. Setting ForegroundAutomatic and BackgroundAutomatic here also
        /// writes the same flags back into the item and sets the brush, so the explicit brush
        /// assignments that follow pick the same color. An empty or unknown name leaves the brushes
        /// as they were.
        /// </summary>
        public string SelectedDisplayItem
        {
            get { return _selectedDisplayItem; }
            set
            {
                Set(ref _selectedDisplayItem, value);
                IsSelectedDisplayItem = !string.IsNullOrEmpty(value);
                DisplayItem item = DisplayItems.FirstOrDefault(d => d.DisplayName.Equals(SelectedDisplayItem));
                if (item != null)
                {
                    ForegroundAutomatic = item.ColorGroup.ForegroundAutomatic;
                    if (ForegroundAutomatic)
                    {
                        // Colors are stored as 32-bit ARGB uints. "x8" pads to eight lowercase hex
                        // digits, so opaque red 0xFFFF0000 becomes "#ffff0000", which
                        // BrushConverter reads as alpha, red, green and blue.
                        ColorForeground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.ForeGroundDefault.ToString("x8"));
                    }
                    else
                    {
                        ColorForeground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.ForeGround.ToString("x8"));
                    }
                    BackgroundAutomatic = item.ColorGroup.BackgroundAutomatic;
                    if (BackgroundAutomatic)
                    {
                        ColorBackground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.BackGroundDefault.ToString("x8"));
                    }
                    else
                    {
                        ColorBackground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.BackGround.ToString("x8"));
                    }
                }
            }
        }
        public bool IsSelectedDisplayItem
        {
            get { return _isSelectedDisplayItem; }
            set { Set(ref _isSelectedDisplayItem, value); }
        }
        /// <summary>
        /// Both button flags follow IsSelectedDisplayItem. The automatic setters raise their change
        /// notifications.
        /// </summary>
        public bool ForegroundColorButtonEnabled
        {
            get { return IsSelectedDisplayItem; }
        }
        public bool BackgroundColorButtonEnabled
        {
            get { return IsSelectedDisplayItem; }
        }
        /// <summary>
        /// Does nothing while the foreground is automatic, so a custom color cannot be picked over
        /// the default one.
        /// </summary>
        private void ActionChooseTextForegroundColor(object dummy)
        {
            if (ForegroundAutomatic)
            {
                return;
            }

            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;
            colorDialog.AnyColor = true;

            if (colorDialog.ShowDialog(GlobalAccess.GetMainWindow()) == System.Windows.Forms.DialogResult.OK)
            {
                // render brush only
                ColorForeground =
                    new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorDialog.Color.A, colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B));

                // update structure
                DisplayItem item = DisplayItems.FirstOrDefault(d => d.DisplayName.Equals(SelectedDisplayItem));
                if (item != null)
                {
                    // ToArgb packs alpha, red, green and blue into one int in that order, and the
                    // cast keeps the bits. Opaque blue, with ToArgb -16776961, is stored as
                    // 0xFF0000FF.
                    item.ColorGroup.ForeGround = (uint)colorDialog.Color.ToArgb();
                }
            }
        }
        public System.Windows.Input.ICommand CmdChooseTextForegroundColor
        {
            get { return new ActionCommand(ActionChooseTextForegroundColor); }
        }
        /// <summary>
        /// Used only to paint the button. The value written back to the options lives in the item's
        /// ColorGroup.
        /// </summary>
        public System.Windows.Media.Brush ColorForeground
        {
            get { return _colorForeground; }
            set { Set(ref _colorForeground, value); }
        }
        /// <summary>
        /// Background counterpart of the foreground picker, with the same automatic guard and the
        /// same ARGB packing into BackGround.
        /// </summary>
        private void ActionChooseTextBackgroundColor(object dummy)
        {
            if (BackgroundAutomatic)
            {
                return;
            }

            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;
            colorDialog.AnyColor = true;

            if (colorDialog.ShowDialog(GlobalAccess.GetMainWindow()) == System.Windows.Forms.DialogResult.OK)
            {
                // render brush only
                ColorBackground =
                    new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorDialog.Color.A, colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B));

                // update structure
                DisplayItem item = DisplayItems.FirstOrDefault(d => d.DisplayName.Equals(SelectedDisplayItem));
                if (item != null)
                {
                    item.ColorGroup.BackGround = (uint)colorDialog.Color.ToArgb();
                }
            }
        }
        public System.Windows.Input.ICommand CmdChooseTextBackgroundColor
        {
            get { return new ActionCommand(ActionChooseTextBackgroundColor); }
        }
        public System.Windows.Media.Brush ColorBackground
        {
            get { return _colorBackground; }
            set { Set(ref _colorBackground, value); }
        }
        /// <summary>
        /// Besides storing the flag, writes it into the selected item's ColorGroup and switches the
        /// brush between the default and the custom color. The custom color kept in ForeGround is
        /// not overwritten, so turning automatic off again restores it.
        /// </summary>
        public bool ForegroundAutomatic
        {
            get { return _foregroundAutomatic; }
            set
            {
                Set(ref _foregroundAutomatic, value);
                NotifyPropertyChanged("ForegroundColorButtonEnabled");
                DisplayItem item = DisplayItems.FirstOrDefault(d => d.DisplayName.Equals(SelectedDisplayItem));
                if (item != null)
                {
                    item.ColorGroup.ForegroundAutomatic = value;
                    if (value)
                    {
                        ColorForeground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.ForeGroundDefault.ToString("x8"));
                    }
                    else
                    {
                        ColorForeground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.ForeGround.ToString("x8"));
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as ForegroundAutomatic, applied to the background flag, BackGroundDefault and
        /// BackGround.
        /// </summary>
        public bool BackgroundAutomatic
        {
            get { return _backgroundAutomatic; }
            set
            {
                Set(ref _backgroundAutomatic, value);
                NotifyPropertyChanged("BackgroundColorButtonEnabled");
                DisplayItem item = DisplayItems.FirstOrDefault(d => d.DisplayName.Equals(SelectedDisplayItem));
                if (item != null)
                {
                    item.ColorGroup.BackgroundAutomatic = value;
                    if (value)
                    {
                        ColorBackground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.BackGroundDefault.ToString("x8"));
                    }
                    else
                    {
                        ColorBackground = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#" + item.ColorGroup.BackGround.ToString("x8"));
                    }
                }
            }
        }
        public System.Windows.Input.ICommand CmdChooseFont
        {
            get { return new ActionCommand(ActionChooseFont); }
        }
        public string FontFamily
        {
            get { return _fontFamily; }
            set { Set(ref _fontFamily, value); }
        }
        public string FontWeight
        {
            get { return _fontWeight; }
            set { Set(ref _fontWeight, value); }
        }
        public string FontStyle
        {
            get { return _fontStyle; }
            set { Set(ref _fontStyle, value); }
        }
        public double FontSize
        {
            get { return _fontSize; }
            // Derives both companion values from the new size. The string truncates, so 10.7 gives
            // "10". The display size converts points to pixels at 96 per 72, so 12 gives 16 and 9
            // gives 12.
            set
            {
                Set(ref _fontSize, value);
                FontSizeString = ((ulong)_fontSize).ToString();
                FontSizeDisplay = _fontSize * 96d / 72d;  // dots per inch (constant 96)
            }
        }
        public string FontSizeString
        {
            get { return _fontSizeString; }
            set
            {
                // Raises the change notification under "FontSize" rather than "FontSizeString".
                Set(ref _fontSizeString, value, "FontSize");
                Double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out double fontSize);
            }
        }
        public double FontSizeDisplay
        {
            get { return _fontSizeDisplay; }
            set { Set(ref _fontSizeDisplay, value); }
        }

        /// <summary>
        /// Prefills a font dialog from the current family, size, weight and style, limited to
        /// fixed-pitch fonts with no effects or script choice. The dialog result is not checked;
        /// values are read back from fontDialog.Font in every case, so cancelling writes back the
        /// prefilled font with its size rounded.
        /// </summary>
        private void ActionChooseFont(object oDummy)
        {
            System.Windows.Forms.FontDialog fontDialog = new System.Windows.Forms.FontDialog();

            System.Drawing.FontFamily fontFamily;
            try
            {
                // The family constructor throws when the name is unknown, in which case a fixed
                // fallback family is used.
                fontFamily = new System.Drawing.FontFamily(FontFamily);
            }
            catch (Exception)
            {
                fontFamily = new System.Drawing.FontFamily("Lucida Console");
            }

            // Bold and italic combine as flags, so "Bold" with "Italic" gives Bold | Italic, and
            // "Normal" for both gives Regular.
            System.Drawing.Font font = new System.Drawing.Font(fontFamily, (float)FontSize, (((FontWeight == "Bold") ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular) | ((FontStyle == "Italic") ? System.Drawing.FontStyle.Italic : System.Drawing.FontStyle.Regular)));
            fontDialog.Font = font;
            fontDialog.ShowEffects = false;
            fontDialog.FixedPitchOnly = true;
            fontDialog.AllowScriptChange = false;
            fontDialog.ShowDialog(GlobalAccess.GetMainWindow());

            FontFamily = fontDialog.Font.FontFamily.Name;
            FontWeight = (fontDialog.Font.Bold == true) ? "Bold" : "Normal";
            FontStyle = (fontDialog.Font.Italic == true) ? "Italic" : "Normal";
            // Math.Round rounds halves to even, so 10.5 becomes 10 and 11.5 becomes 12.
            FontSize = Math.Round(fontDialog.Font.Size);
        }
        public System.Windows.Input.ICommand CmdResetFormat
        {
            get { return new ActionCommand(ActionResetFormat); }
        }
        public bool FormatReset { get; set; }
        /// <summary>
        /// On Yes, deletes the color groups registry key and records FormatReset, which Transmit
        /// passes to the format options. No does nothing. The colors shown in the dialog are not
        /// reloaded here.
        /// </summary>
        private void ActionResetFormat(object oDummy)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(Resources.ResetFormatRequest, ApplicationInfo.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo))
            {
                RegistryHelper.DeleteKey("SYMPASST\\Color Groups");
                FormatReset = true;
            }
        }
        #endregion

        #region VersionControl Options
        public class PluginEntry
        {
            public string Name { get; set; }
            public int Id { get; set; }
            public override string ToString()
            {
                return Name;
            }
        }
        /// <summary>
        /// Builds a new list on each read: the translated None entry with Id 0 and one named plugin
        /// with Id 3. Plugin holds the name of the chosen entry.
        /// </summary>
        public List<PluginEntry> PluginEntries
        {
            get
            {
                return new List<PluginEntry>
                {
                    new PluginEntry{ Name = Resources.None, Id = 0 },
                    new PluginEntry{ Name = "TortoiseSVN", Id = 3 }
                };
            }
        }
        public string Plugin
        {
            get { return _plugin; }
            set { Set(ref _plugin, value); }
        }
        public int UpdateInterval
        {
            get { return _updateInterval; }
            // Accepts 1000 to 3600000 ms, while Update raises loaded values below 3000 to 3000.
            set { Set(ref _updateInterval, value, "UpdateInterval", 1000, 3600000, Resources.OptionVersionControlUpdateInterval); }
        }
        #endregion
        #region Osci Options
        public bool ShowBrokenConnectionsAsDottedLines
        {
           get { return _showBrokenConnectionsAsDottedLines; }
           set { Set(ref _showBrokenConnectionsAsDottedLines, value); }
        }
        #endregion
    }
}
