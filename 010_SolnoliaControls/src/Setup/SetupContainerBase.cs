/*
 * Builds a WinForms setup view for a hardware module from an embedded XML description, then shows
 * its pages one at a time between an optional header and footer page. ReadXmlConfig fills a static
 * table keyed by module family, and each entry lists the page descriptors whose switch is enabled.
 * When OnModuleChanged sees a new module family, ConfigurePages turns that module's table entry
 * into SetupPageHelpers held by the SetupCardPanel. The card panel creates a page's control only
 * while its topic is shown and disposes it when another topic replaces it. SetSetupMode and the
 * VisibilityGuard timer together decide whether the data model is online: it is online only while
 * setup mode is on and the control is not hidden.
 */
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Setup;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Solnolia.Common.Workspace;
using Solnolia.Common.Hardware;
using IJetModule = Solnolia.Common.Hardware.IJetModule;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using System.Timers;
using System.Drawing;

namespace Solnolia.Controls.Setup
{
    /// <summary>
    /// Derived classes must override CreateSetupContext, IsValid and SetHardware, because the base
    /// versions throw. They must also assign DataModel before OnModuleChanged runs. Page controls
    /// get their data bindings through the context that CreateSetupContext builds for each item
    /// group.
    /// </summary>
    public class SetupContainerBase : UserControl
    {
        #region --- Setup Config Reader ---

        /// <summary>
        /// Pairs the resource location of a setup XML file with the resource manager that later
        /// resolves the labelNo keys of its pages into display names.
        /// </summary>
        public class SetupConfigInfo : XmlUtilities.ResourceDescriptor
        {
            public SetupConfigInfo(System.Reflection.Assembly assembly, string resourceFileName, string resourceManifestName, IJetResourceManager resourceManager)
                : base(assembly, resourceFileName, resourceManifestName)
            {
                ResourceManager = resourceManager;
            }

            public IJetResourceManager ResourceManager { get; private set; }
        }

        /// <summary>
        /// Static, so it is shared by every instance and filled once per ReadXmlConfig call. It is
        /// keyed by module family, and ConfigurePages looks it up with the setup group of the
        /// current module.
        /// </summary>
        readonly static Dictionary<string, SetupInfo> SETUP_CONFIG = new Dictionary<string, SetupInfo>();

        /// <summary>
        /// Must run before ConfigurePages can find any pages. Only available entries are stored.
        /// Dictionary.Add throws ArgumentException if two available Module nodes, or a second call,
        /// name the same family, so the table cannot hold duplicate families.
        /// </summary>
        protected static void ReadXmlConfig(SetupConfigInfo setupConfigInfo)
        {
            XmlDocument doc = new XmlDocument();
            using (Stream stream = XmlUtilities.GetStream(setupConfigInfo))
            {
                doc.Load(stream);
            }

            // The leading // matches Setup/Module anywhere in the document, not only at the root.
            XmlNodeList moduleNodes = doc.SelectNodes("//Setup/Module");
            foreach (XmlNode moduleNode in moduleNodes)
            {
                // Read returns one SetupInfo per family in the type attribute. Entries whose beta
                // switch is off are dropped here, so they never reach the table.
                var setupInfos = SetupInfo.Read(moduleNode, setupConfigInfo.ResourceManager).Where(s => s.Available).ToList();
                foreach (var setupInfo in setupInfos)
                {
                    SETUP_CONFIG.Add(setupInfo.ModuleFamily, setupInfo);
                }
            }
        }

        /// <summary>
        /// Parsed form of one Module node for a single module family: its page descriptors plus an
        /// optional header page and footer page.
        /// </summary>
        class SetupInfo
        {
            public static IEnumerable<SetupInfo> Read(XmlNode moduleNode, IJetResourceManager resourceManager)
            {
                // The type attribute may list several families. For example "A, B" splits into "A"
                // and " B"; the next line trims them, giving two SetupInfo objects that share the
                // same node. RemoveEmptyEntries drops the empty piece that "A,,B" or a trailing
                // comma would otherwise produce.
                IEnumerable<string> moduleFamilies = XmlUtilities.GetValue<string>(moduleNode, "@type").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                return moduleFamilies.Select(moduleFamily => new SetupInfo(moduleFamily.Trim(), moduleNode, resourceManager)).ToList();
            }

            SetupInfo(string moduleFamily, XmlNode moduleNode, IJetResourceManager resourceManager)
            {
                ModuleFamily = moduleFamily;
                PageInfos = new List<SetupPageInfo>();

                var switchName = XmlUtilities.GetValue<string>(moduleNode, "@switch");
                // A module with no switch attribute is always available. When it is unavailable
                // the constructor stops here, so PageInfos stays empty and the header and footer
                // stay null.
                Available = string.IsNullOrEmpty(switchName) || SpecialOptions.BetaSwitches.IsEnabled(switchName);

                if (Available)
                {
                    // The descendant axis also collects SetupPage elements nested inside other
                    // SetupPage elements, so every nesting level becomes its own page. The nesting
                    // is recorded only in each page's ID and Path.
                    foreach (XmlNode node in moduleNode.SelectNodes("./SetupPages//SetupPage"))
                    {
                        var setupPageInfo = new SetupPageInfo(node, resourceManager);
                        PageInfos.Add(setupPageInfo);
                    }

                    // Only the first SetupPage under a SetupHeader is used; any later one is
                    // ignored. The footer lookup below works the same way.
                    var headerNode = moduleNode.SelectSingleNode(".//SetupHeader//SetupPage");
                    if (headerNode != null)
                    {
                        var setupPageInfo = new SetupPageInfo(headerNode, resourceManager);
                        HeaderInfo = setupPageInfo;
                    }

                    var footerNode = moduleNode.SelectSingleNode(".//SetupFooter//SetupPage");
                    if (footerNode != null)
                    {
                        var setupPageInfo = new SetupPageInfo(footerNode, resourceManager);
                        FooterInfo = setupPageInfo;
                    }
                }
            }

            public string ModuleFamily { get; private set; }
            public bool Available { get; private set; }
            public List<SetupPageInfo> PageInfos { get; private set; }
            public SetupPageInfo HeaderInfo { get; private set; }
            public SetupPageInfo FooterInfo { get; private set; }
        }

        /// <summary>
        /// Carries the name, label, help ID and message that IsValid reports when a module cannot
        /// be set up. ConfigurePages turns it into a single error page.
        /// </summary>
        protected class ErrorPageInfo
        {
            public ErrorPageInfo(string name, string labelNo, int helpID, string errorMsg, IJetResourceManager resourceManager)
            {
                Name = name;
                LabelNo = labelNo;
                HelpID = helpID;
                ErrorMessage = errorMsg;
                ResourceManager = resourceManager;
            }

            public string Name { get; private set; }
            public string LabelNo { get; private set; }
            public int HelpID { get; private set; }
            public string ErrorMessage { get; private set; }
            public IJetResourceManager ResourceManager { get; private set; }
        }

        /// <summary>
        /// Describes one setup page read from XML, or built directly for an error page. It derives
        /// the page's topic ID, breadcrumb path and display name, and it creates the page control
        /// on demand.
        /// </summary>
        class SetupPageInfo
        {
            readonly IJetResourceManager _resourceManager;
            readonly XmlNode _xmlNode;
            readonly string _name;
            readonly string _labelNo;

            public SetupPageInfo(XmlNode xmlNode, IJetResourceManager resourceManager)
            {
                _xmlNode = xmlNode;
                _resourceManager = resourceManager;
                // GetID reads the name attribute through _xmlNode. That field is assigned on the
                // line above, so the order of these two assignments matters.
                ID = GetID(xmlNode);
                _name = XmlUtilities.GetValue<string>(xmlNode, "@name");
                // An empty string is the default, so DisplayName falls back to the name attribute
                // when a page has no labelNo.
                _labelNo = XmlUtilities.GetValue<string>(xmlNode, "@labelNo", string.Empty);
                HelpID = XmlUtilities.GetValue<int>(xmlNode, "@helpID");
                ClassName = XmlUtilities.GetValue<string>(xmlNode, "@class");
                string switchName = XmlUtilities.GetValue<string>(xmlNode, "@switch");
                // Unlike the module switch, which is checked through BetaSwitches, a page switch
                // is checked in the registry under Motion\Eval. The page is available only when
                // that value is exactly "yes"; a missing value counts as "no".
                Available = string.IsNullOrEmpty(switchName) || RegistryHelper.GetValue(@"Motion\Eval", switchName, "no").Equals("yes");
                // GetPath calls DisplayName, which needs _labelNo and _resourceManager. Both are
                // set above, so this line has to stay after them.
                Path = GetPath(xmlNode);
            }

            /// <summary>
            /// Used only by SetupErrorPageInfo. ID is the bare name with no leading backslash,
            /// Available keeps its default of false, and no XML node is stored.
            /// </summary>
            protected SetupPageInfo(string name, string labelNo, int helpID, string className, string[] path, IJetResourceManager resourceManager)
            {
                ID = name;
                _name = name;
                _labelNo = labelNo;
                HelpID = helpID;
                ClassName = className;
                Path = path;
                _resourceManager = resourceManager;
            }

            public bool Available { get; private set; }
            public string ID { get; private set; }
            public int HelpID { get; private set; }
            public string ClassName { get; private set; }
            public string[] Path { get; private set; }

            public SetupTopic Topic
            {
                // Builds a new SetupTopic on every call. SetupCardPanel's dictionary can therefore
                // find a page only through SetupTopic's own equality, not by reference. A HelpID
                // of 0 or less becomes an empty help string.
                get { return new SetupTopic(ID, Path, HelpID > 0 ? HelpID.ToString() : ""); }
            }

            public string DisplayName
            {
                get {
                    // A non-empty labelNo takes precedence: the label is looked up through the
                    // resource manager, and the raw name attribute is used only when no labelNo
                    // exists.
                    if (!string.IsNullOrEmpty(_labelNo))
                    {
                        return _resourceManager.GetString(_labelNo);
                    }
                    return _name;
                }
            }

            public virtual SetupPage CreateControl()
            {
                SetupPage setupPage = null;

                // With no class attribute, a generic overview page is built from the stored XML
                // node.
                if (string.IsNullOrEmpty(ClassName))
                {
                    setupPage = CreateDefaultPage();
                }
                else
                {
                    // Tries the bare class name first, then the same name in the JetControls and
                    // then the ZenriLix assembly; if none resolves, null is returned and the page
                    // is skipped by callers that check it.
                    Type type = Type.GetType(ClassName);
                    if (type == null)
                    {
                        type = Type.GetType(ClassName + ",JetControls");
                    }
                    if (type == null)
                    {
                        type = Type.GetType(ClassName + ",ZenriLix");
                    }
                    if (type != null)
                    {
                        setupPage = (SetupPage)Activator.CreateInstance(type);
                    }
                }
                // Name and Topic are stamped from this descriptor. Visible is set before
                // Control.CreateControl because WinForms creates the handle and child controls
                // only for a visible control.
                if (setupPage != null)
                {
                    setupPage.Name = ID;
                    setupPage.Topic = Topic;
                    setupPage.Visible = true;
                    setupPage.CreateControl();
                }
                return setupPage;
            }

            SetupPage CreateDefaultPage()
            {
                // Topic.Name is whatever SetupTopic derives from this descriptor's ID and path.
                return new SetupOverviewPage(Topic.Name, _xmlNode);
            }

            string[] GetPath(XmlNode node)
            {
                var path = new List<string>();

                // The path runs from the outermost SetupPage ancestor down to this page, with
                // labels resolved. For a page labelled "Axis" inside a SetupPage named "Motion"
                // with no labelNo, the result is ["Motion", "Axis"].
                path.Insert(0, DisplayName);
                // The walk stops at the first ancestor that is not a SetupPage element, such as
                // SetupPages or SetupHeader. Those container elements therefore never appear in
                // the path.
                for (XmlNode n = node.ParentNode; n != null && n.Name.Equals("SetupPage"); n = n.ParentNode)
                {
                    var name = XmlUtilities.GetValue<string>(n, "@name");
                    var labelNo = XmlUtilities.GetValue<string>(n, "@labelNo", string.Empty);
                    if (string.IsNullOrEmpty(labelNo))
                    {
                        path.Insert(0, name);
                    }
                    else
                    {
                        path.Insert(0, _resourceManager.GetString(labelNo));
                    }
                }

                return path.ToArray();
            }

            /// <summary>
            /// Joins the raw name attributes with leading backslashes, ignoring labels. A page
            /// named "Axis" inside a SetupPage named "Motion" gets the ID "\Motion\Axis", and a
            /// top-level page named "Motion" gets "\Motion".
            /// </summary>
            string GetID(XmlNode node)
            {
                var sb = new System.Text.StringBuilder();
                sb.Insert(0, "\\" + XmlUtilities.GetValue<string>(_xmlNode, "@name"));
                for (var n = node.ParentNode; n != null && n.Name.Equals("SetupPage"); n = n.ParentNode)
                {
                    var name = XmlUtilities.GetValue<string>(n, "@name");
                    sb.Insert(0, "\\" + name);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// A page descriptor that shows an error message in place of a real setup page. Its path is
        /// just its own name, and it has no class name.
        /// </summary>
        class SetupErrorPageInfo : SetupPageInfo
        {
            readonly string _errorMsg;

            public SetupErrorPageInfo(ErrorPageInfo epi)
                : this(epi.Name, epi.LabelNo, epi.HelpID, epi.ErrorMessage, epi.ResourceManager)
            {
            }

            SetupErrorPageInfo(string name, string labelNo, int helpID, string errorMsg, IJetResourceManager resourceManager)
                : base(name, labelNo, helpID, null, new[] { name }, resourceManager)
            {
                _errorMsg = errorMsg;
            }

            /// <summary>
            /// Returns a bare SetupErrorPage with only its text set. Unlike the base CreateControl,
            /// it does not set Name or Topic and does not force handle creation.
            /// </summary>
            public override SetupPage CreateControl()
            {
                return new SetupErrorPage { Text = _errorMsg };
            }
        }

        #endregion

        /// <summary>
        /// Milliseconds between the background visibility checks that VisibilityGuard runs while
        /// setup mode is on.
        /// </summary>
        public const int VISIBILITY_CHECK_TIMER_INTERVAL = 1300;
        public const string MOTION_SETUP_ROOT = @"\Motion Setup";
        readonly SetupCardPanel _setupCardPanel;
        SetupPageHelper _headerHelper;
        SetupPageHelper _footerHelper;
        bool _setupMode;
        bool _isHidden;
        Form _form;
        /// <summary>
        /// Static and incremented on each OnModuleChanged call, so every instance draws from one
        /// shared counter. The value only appears in item group names.
        /// </summary>
        static int DEBUG_ID = 0;

        System.ComponentModel.IContainer components = null;
        Panel _headerPanel;
        Panel _footerPanel;
        Panel _pagePanel;

        /// <summary>
        /// InitializeComponent has to run first because the card panel is added to _pagePanel,
        /// which it creates. The CreateSetupContext method group is passed as a delegate, so the
        /// override of a derived class is the one that gets called.
        /// </summary>
        public SetupContainerBase()
        {
            _setupMode = false;
            _isHidden = false;
            PerformanceLoggingEnabled = SpecialOptions.Eval.LogLevel != 0;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            _setupCardPanel = new SetupCardPanel(CreateSetupContext)
            {
                Dock = DockStyle.Fill,
                AutoScroll = false
            };
            // Forwards the card panel's topic changes as this control's SetupTopicChanged event.
            _setupCardPanel.CurrentTopicChanged += (sender, args) => RaiseSetupTopicChanged();

            _pagePanel.SuspendLayout();
            _pagePanel.Controls.Add(_setupCardPanel);
            _pagePanel.ResumeLayout();

            // Starting from an empty string means the first OnModuleChanged call with a non-empty
            // module family always builds the pages.
            CurrentConfig = "";
            Disposed += OnDisposed;
        }

        /// <summary>
        /// Passes BoundsSpecified.All to the base class whatever the caller specified, so size and
        /// location are always scaled together.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, BoundsSpecified.All);
        }

        public event EventHandler SetupTopicChanged;

        void RaiseSetupTopicChanged()
        {
            if (SetupTopicChanged != null)
            {
                SetupTopicChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Takes the data model offline first, and a failure there is only traced, so the page and
        /// header/footer teardown below still runs. The helpers are deactivated before their
        /// controls are disposed, which stops cyclic updates on their item groups first.
        /// </summary>
        protected virtual void OnDisposed(object sender, EventArgs args)
        {
            if (DataModel != null)
            {
                try {
                    DataModel.SetOnline(false);
                }
                catch(Exception ex) {
                    Trace.TraceError("SetupContainerBase.OnDisposed failed: " + ex.ToString());
                }
            }

            _setupCardPanel.RemoveAllPages();
            if (_headerHelper != null)
            {
                _headerHelper.SetActive(false);
                _headerHelper.DisposeControl();
                _headerHelper.Dispose();
                _headerHelper = null;
            }
            if (_footerHelper != null)
            {
                _footerHelper.SetActive(false);
                _footerHelper.DisposeControl();
                _footerHelper.Dispose();
                _footerHelper = null;
            }
        }

        /// <summary>
        /// Called once for each page, header or footer whenever a new item group is created for it.
        /// The result is what SetupPageHelper passes to UpdateBindings.
        /// </summary>
        protected virtual ISetupControlContext CreateSetupContext(IJetDataItemGroup itemGroup)
        {
            throw new NotSupportedException("'abstract' method to be implemented by derived classes");
        }

        /// <summary>
        /// Must return true when the current module can be set up. On false, errorPageInfo must
        /// describe the error page that ConfigurePages shows.
        /// </summary>
        protected virtual bool IsValid(out ErrorPageInfo errorPageInfo)
        {
            throw new NotSupportedException("'abstract' method to be implemented by derived classes");
        }

        #region --- Topics ---

        /// <summary>
        /// Returns the ID of the first topic whose Name contains no backslash. When none qualifies,
        /// including when no pages are loaded, it returns MOTION_SETUP_ROOT.
        /// </summary>
        public virtual string RootTopicName
        {
            get
            {
                // Dictionary key order decides which topic is first when more than one qualifies.
                var topic = Topics.FirstOrDefault(t => !t.Name.Contains(@"\"));
                if (topic != null)
                {
                    return topic.ID;
                }
                else
                {
                    return MOTION_SETUP_ROOT;
                }
            }
        }

        public virtual ICollection<SetupTopic> Topics
        {
            get { return _setupCardPanel.Topics; }
        }

        /// <summary>
        /// An ID that matches no topic yields null, which ShowTopic treats as the empty topic. The
        /// current page is then closed and the call returns true.
        /// </summary>
        public virtual bool ShowTopicById(string topicId)
        {
            var topic = Topics.FirstOrDefault(t => Equals(t.ID, topicId));
            return ShowTopic(topic);
        }

        /// <summary>
        /// The header and footer refresh cyclically only while some page topic is current. Showing
        /// the empty topic pauses them, and an unknown topic leaves the current page, and therefore
        /// their state, as it was.
        /// </summary>
        protected virtual bool ShowTopic(SetupTopic topic)
        {
            topic = topic ?? SetupTopic.EmptyTopic;
            var result = _setupCardPanel.ShowTopic(topic);
            if (_headerHelper != null)
            {
                _headerHelper.SetActive(!Equals(_setupCardPanel.CurrentTopic, SetupTopic.EmptyTopic));
            }
            if (_footerHelper != null)
            {
                _footerHelper.SetActive(!Equals(_setupCardPanel.CurrentTopic, SetupTopic.EmptyTopic));
            }
            return result;
        }

        public SetupTopic CurrentTopic
        {
            get { return _setupCardPanel.CurrentTopic; }
        }

        /// <summary>
        /// Reading this property creates the header control if it does not exist yet, through
        /// SetupPageHelper.SetupPage.
        /// </summary>
        protected SetupPage HeaderPanel
        {
            get
            {
                return _headerHelper != null ? _headerHelper.SetupPage : null;
            }
        }

        /// <summary>
        /// Stacks header, page area and footer from top to bottom. A missing header or footer
        /// collapses to zero height and is hidden. For a control 554 high with a 24-high header and
        /// a 60-high footer, the page area is 554 - 24 - 60 = 470 high at y = 24, and the footer
        /// sits at y = 494.
        /// </summary>
        void UpdateLayout()
        {
            // Header
            if (_headerHelper == null)
            {
                _headerPanel.SuspendLayout();
                _headerPanel.Controls.Clear();
                _headerPanel.Height = 0;
                _headerPanel.Location = new Point(0, 0);
                _headerPanel.Visible = false;
                _headerPanel.ResumeLayout();
            }
            else
            {
                var header = _headerHelper.SetupPage;
                header.Dock = DockStyle.Fill;
                header.Location = new Point(0, 0);

                _headerPanel.SuspendLayout();
                _headerPanel.MinimumSize = header.MinimumSize;
                _headerPanel.Height = _headerHelper.SetupPage.Height;
                _headerPanel.Location = new Point(0, 0);
                _headerPanel.Controls.Clear();
                _headerPanel.Controls.Add(header);
                _headerPanel.Visible = true;
                _headerPanel.ResumeLayout();
                _headerPanel.BringToFront();
            }

            // Footer
            if (_footerHelper == null)
            {
                _footerPanel.SuspendLayout();
                _footerPanel.Controls.Clear();
                _footerPanel.Height = 0;
                _footerPanel.Location = new Point(0, Height);
                _footerPanel.Visible = false;
                _footerPanel.ResumeLayout();
            }
            else
            {
                var footer = _footerHelper.SetupPage;
                footer.Dock = DockStyle.Fill;
                footer.Location = new Point(0, 0);

                _footerPanel.SuspendLayout();
                _footerPanel.MinimumSize = footer.MinimumSize;
                _footerPanel.Height = _footerHelper.SetupPage.Height;
                _footerPanel.Location = new Point(0, Height - _footerPanel.Height);
                _footerPanel.Controls.Clear();
                _footerPanel.Controls.Add(footer);
                _footerPanel.Visible = true;
                _footerPanel.ResumeLayout();
                _footerPanel.BringToFront();
            }

            // The page height is computed from the panel heights assigned above, which are copied
            // from the header and footer pages' own heights.
            var pageHeight = Height;
            pageHeight -= _headerHelper == null ? 0 : _headerPanel.Height;
            pageHeight -= _footerHelper == null ? 0 : _footerPanel.Height;
            _pagePanel.Height = pageHeight;
            _pagePanel.Location = new Point(0, _headerHelper == null ? 0 : _headerPanel.Height);
        }

        #endregion

        /// <summary>
        /// Derived classes must override this; the base version always throws.
        /// </summary>
        public virtual void SetHardware(IJetModule setupObject, IProjectContext projectContext)
        {
            throw new ApplicationException("'Abstract' method must be implemented by derived class");
        }

        private readonly object _syncObj = new object();
        /// <summary>
        /// Does nothing when the mode is unchanged, so the online state and SetupModeChanged move
        /// only on real transitions. Stopwatch timing and the trace line run only when performance
        /// logging is enabled.
        /// </summary>
        public virtual void SetSetupMode(bool setupMode)
        {
            if (_setupMode != setupMode)
            {
                Stopwatch setupModeOnStopwatch = new Stopwatch();

                if (PerformanceLoggingEnabled)
                    setupModeOnStopwatch.Start();

                // _syncObj is shared with OnModuleChanged and ConfigurePages, so a mode change
                // cannot interleave with a page rebuild.
                lock (_syncObj)
                {
                    _setupMode = setupMode;

                    if (_setupMode)
                    {
                        // Entering setup mode starts from "visible". When auto-offline is on, the
                        // actual visibility is then measured on the UI thread, so the first online
                        // decision already reflects a hidden control. Any failure is traced, and
                        // _isHidden stays false.
                        _isHidden = false;
                        try
                        {
                            if (VisibilityGuard.AutoOffline && !SpecialOptions.UNIT_TEST_ENV)
                            {
                                Action action = () => _isHidden = Win32Utils.IsHidden(this);
                                if (InvokeRequired)
                                {
                                    Invoke(action);
                                }
                                else
                                {
                                    action();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(ex.ToString());
                        }
                    }
                }

                // Runs after the lock is released. The raised event lets VisibilityGuard start or
                // stop its timer.
                UpdateOnlineState();
                RaiseSetupModeChanged();

                if (PerformanceLoggingEnabled)
                {
                    setupModeOnStopwatch.Stop();
                    Trace.TraceInformation(DateTime.Now.ToString("hh:mm:ss.fff") + " : SetupContainerBase SetSetupMode = " + _setupMode + ", Elapsed Time = " + setupModeOnStopwatch.ElapsedMilliseconds + " ms");
                }
            }
        }

        internal event EventHandler SetupModeChanged;

        void RaiseSetupModeChanged()
        {
            if (SetupModeChanged != null)
            {
                SetupModeChanged(this, new EventArgs());
            }
        }

        protected internal bool IsSetupMode
        {
            get { return _setupMode; }
        }

        private bool PerformanceLoggingEnabled { get; set; }

        /// <summary>
        /// The setter is used by VisibilityGuard. It recomputes the online state only when the
        /// value actually changes, so repeated timer checks with the same result do not call
        /// SetOnline again.
        /// </summary>
        bool Hidden
        {
            get { return _isHidden; }
            set
            {
                if (_isHidden != value)
                {
                    _isHidden = value;
                    UpdateOnlineState();
                }
            }
        }

        /// <summary>
        /// The data model is online only while setup mode is on and the control is not hidden. With
        /// no data model, nothing happens.
        /// </summary>
        void UpdateOnlineState()
        {
            var online = _setupMode && !Hidden;
            if (DataModel != null)
            {
                DataModel.SetOnline(online);
            }
        }

        protected ISetupDataModel DataModel { get; set; }

        string CurrentConfig { get; set; }

        /// <summary>
        /// DataModel must be set, because it is read before the try block. Pages are rebuilt only
        /// when the module family differs from the last one configured. The data model is pushed to
        /// every helper on each call, and SetupPageHelper ignores it when it is the same instance
        /// as before. Exceptions inside the try are shown in a message box rather than thrown.
        /// </summary>
        protected void OnModuleChanged()
        {
            var jetModule = DataModel.JetModule;
            try
            {
                if (jetModule != null)
                {
                    lock (_syncObj)
                    {
                        var configName = jetModule.ModuleFamily;
                        if (!CurrentConfig.Equals(configName))
                        {
                            CurrentConfig = configName;
                            ConfigurePages(jetModule);
                        }

                        // Each call takes the next number from the static counter. It is used only
                        // to label the item groups created below.
                        var id = DEBUG_ID++;

                        _setupCardPanel.SetDataModel(DataModel, id);

                        if (_headerHelper != null)
                            _headerHelper.SetDataModel(DataModel, id);
                        if (_footerHelper != null)
                            _footerHelper.SetDataModel(DataModel, id);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Always clears the current pages first. If the setup group has no table entry, nothing is
        /// added, and the existing header, footer and layout are left untouched. When IsValid
        /// fails, a single error page is added and shown at once, and the header and footer are
        /// removed.
        /// </summary>
        protected virtual void ConfigurePages(IJetModule module)
        {
            lock (_syncObj)
            {
                _setupCardPanel.RemoveAllPages();

                ErrorPageInfo errorPageInfo;
                if (IsValid(out errorPageInfo))
                {
                    // Change Setup Pages
                    var setupGroup = HardwareConfigurationUtilities.GetSetupGroup(module);
                    // The lookup key comes from HardwareConfigurationUtilities.GetSetupGroup, not
                    // directly from the module family.
                    if (SETUP_CONFIG.ContainsKey(setupGroup))
                    {
                        var setupInfo = SETUP_CONFIG[setupGroup];

                        foreach (var pageInfo in setupInfo.PageInfos)
                        {
                            // MOTION_SETUP_ROOT is a place holder topic, skipped when the JavaScript Motion Setup is shown
                            if (pageInfo.Topic.ID.Equals(MOTION_SETUP_ROOT) && SetupFactory.ShowMotionSetupJavaScript(module))
                            {
                                continue;
                            }
                            // Pages whose registry switch is off are left out, so their topics
                            // never show up in Topics.
                            if (pageInfo.Available)
                            {
                                _setupCardPanel.AddSetupPage(pageInfo);
                            }
                        }

                        // Dispose releases the old helpers' item groups before the helpers are
                        // replaced below.
                        if (_headerHelper != null)
                            _headerHelper.Dispose();
                        if (_footerHelper != null)
                            _footerHelper.Dispose();

                        var headerInfo = setupInfo.HeaderInfo;
                        if (headerInfo != null && headerInfo.Available)
                        {
                            _headerHelper = new SetupPageHelper(headerInfo, CreateSetupContext);
                        }
                        else
                        {
                            _headerHelper = null;
                        }

                        var footerInfo = setupInfo.FooterInfo;
                        if (footerInfo != null && footerInfo.Available)
                        {
                            _footerHelper = new SetupPageHelper(footerInfo, CreateSetupContext);
                        }
                        else
                        {
                            _footerHelper = null;
                        }

                        // Only this branch and the error branch relayout. UpdateLayout reads
                        // SetupPage, so a header or footer control is created here.
                        UpdateLayout();
                    }
                }
                else
                {
                    // Error
                    var setupPageInfo = new SetupErrorPageInfo(errorPageInfo);
                    // The error page is shown directly through the card panel, so
                    // SetupTopicChanged fires if the topic changes.
                    _setupCardPanel.AddSetupPage(setupPageInfo);
                    _setupCardPanel.ShowTopic(setupPageInfo.Topic);

                    if (_headerHelper != null)
                        _headerHelper.Dispose();
                    if (_footerHelper != null)
                        _footerHelper.Dispose();
                    _headerHelper = null;
                    _footerHelper = null;
                    UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Created lazily and cached, so every caller gets the same borderless form hosting this
        /// control, along with its visibility guard.
        /// </summary>
        public Form SetupForm
        {
            get
            {
                if (_form == null)
                {
                    _form = new FormWrapper(this);
                }
                return _form;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 790 x 554 control with a 24-high header, a 470-high page area and a
        /// 60-high footer. UpdateLayout replaces these heights once pages are configured.
        /// </summary>
        void InitializeComponent()
        {
            _footerPanel = new Panel();
            _headerPanel = new Panel();
            _pagePanel = new Panel();
            SuspendLayout();
            // footerPanel
            _footerPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _footerPanel.Location = new Point(0, 494);
            _footerPanel.Name = "footerPanel";
            _footerPanel.Size = new Size(790, 60);
            _footerPanel.TabIndex = 3;
            // headerPanel
            _headerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _headerPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _headerPanel.BackColor = SystemColors.ControlDark;
            _headerPanel.Location = new Point(0, 0);
            _headerPanel.Name = "headerPanel";
            _headerPanel.Size = new Size(790, 24);
            _headerPanel.TabIndex = 1;
            // pagePanel
            _pagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _pagePanel.Location = new Point(0, 24);
            _pagePanel.Name = "pagePanel";
            _pagePanel.Size = new Size(790, 470);
            _pagePanel.TabIndex = 2;
            // SetupContainerBase
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            AutoSize = true;
            Controls.Add(_pagePanel);
            Controls.Add(_footerPanel);
            Controls.Add(_headerPanel);
            DoubleBuffered = true;
            Name = "SetupContainerBase";
            Size = new Size(790, 554);
            ResumeLayout(false);
        }


        #region --- SetupPageHelper ---

        /// <summary>
        /// Owns one page's descriptor, its lazily created control, and the item group and control
        /// context built from the current data model. Dispose releases only the item group;
        /// DisposeControl releases only the control.
        /// </summary>
        class SetupPageHelper
        {
            readonly object _syncLock = new object();
            readonly SetupPageInfo _setupPageInfo;
            readonly Func<IJetDataItemGroup, ISetupControlContext> _fct;

            SetupPage _setupPage;
            ISetupDataModel _dataModel;
            IJetDataItemGroup _itemGroup;
            ISetupControlContext _setupControlContext;

            public SetupPageHelper(SetupPageInfo setupPageInfo, Func<IJetDataItemGroup, ISetupControlContext> fct)
            {
                _setupPageInfo = setupPageInfo;
                _fct = fct;
            }

            public void Dispose()
            {
                if (_itemGroup != null)
                {
                    _itemGroup.Dispose();
                }
            }

            /// <summary>
            /// When the data model changes, the old item group is disposed, and a new one is named
            /// from the page's display name and the debug ID, such as "Axis (ID:3)". A new context
            /// is then built through the factory. A control that already exists is rebound; one
            /// created later is bound in the SetupPage getter.
            /// </summary>
            public void SetDataModel(ISetupDataModel dataModel, int debugID)
            {
                lock (_syncLock)
                {
                    if (_dataModel == dataModel) return;

                    if (_itemGroup != null)
                    {
                        _itemGroup.Dispose();
                    }

                    _dataModel = dataModel;
                    _itemGroup = dataModel.CreateGroup(string.Format("{0} (ID:{1})", _setupPageInfo.DisplayName, debugID));
                    _setupControlContext = _fct(_itemGroup);

                    if (_setupPage != null)
                    {
                        _setupPage.UpdateBindings(_setupControlContext);
                    }
                }
            }

            public bool IsSetupPageCreated
            {
                get { return _setupPage != null; }
            }

            /// <summary>
            /// Creates the control on first access, with a second null check inside the lock so
            /// only one thread creates it. Creation is expected on a UI thread; off it, an error is
            /// traced but creation still goes ahead. Binding happens only if a data model has
            /// already been set.
            /// </summary>
            public SetupPage SetupPage
            {
                get
                {
                    if (_setupPage == null)
                    {
                        if (!Application.MessageLoop)
                        {
                            Trace.TraceError("Expected to be called from a UI thread.");
                        }
                        lock (_syncLock)
                        {
                            if (_setupPage == null)
                            {
                                _setupPage = _setupPageInfo.CreateControl();
                            }
                        }
                        if (_setupControlContext != null)
                        {
                            _setupPage.UpdateBindings(_setupControlContext);
                        }
                    }
                    return _setupPage;
                }
            }

            /// <summary>
            /// Checks for a control both before and inside the lock, so a second call does nothing.
            /// The item group is deactivated and the control is detached from its parent before
            /// being disposed.
            /// </summary>
            public void DisposeControl()
            {
                if (_setupPage == null) return;

                lock (_syncLock)
                {
                    if (_setupPage == null) return;

                    SetActive(false);
                    _setupPage.Visible = false;
                    _setupPage.Parent = null;
                    _setupPage.Dispose();
                    _setupPage = null;
                    // Forces a full garbage collection each time a page control is disposed.
                    GC.Collect();
                }
            }

            /// <summary>
            /// Turns cyclic updates of the item group on or off. Before the first SetDataModel
            /// there is no item group, and the call does nothing.
            /// </summary>
            public void SetActive(bool b)
            {
                if (_itemGroup != null)
                {
                    _itemGroup.CyclicUpdateEnabled = b;
                }
            }
        }

        #endregion

        #region --- SetupCardPanel ---

        /// <summary>
        /// Holds one SetupPageHelper per topic, but keeps at most one page control alive: the
        /// current one. Switching topics disposes the previous control and creates the next one on
        /// demand, and the panel resizes to the new page.
        /// </summary>
        class SetupCardPanel : Panel
        {
            readonly Dictionary<SetupTopic, SetupPageHelper> _pageMap = new Dictionary<SetupTopic, SetupPageHelper>();
            readonly object _syncShowTopic = new object();
            readonly Func<IJetDataItemGroup, ISetupControlContext> _setupContextCreator;
            SetupPageHelper _currentPage;

            public SetupCardPanel(Func<IJetDataItemGroup, ISetupControlContext> setupContextCreator)
            {
                _setupContextCreator = setupContextCreator;
                Location = new Point(0, 0);
            }

            public event EventHandler CurrentTopicChanged;

            public void SetDataModel(ISetupDataModel dataModel, int debugID)
            {
                foreach (var value in _pageMap.Values)
                {
                    value.SetDataModel(dataModel, debugID);
                }
            }

            public SetupTopic CurrentTopic
            {
                // Reading this creates the current page's control if it does not exist yet,
                // because it goes through SetupPage.
                get { return CurrentPage != null ? CurrentPage.SetupPage.Topic : SetupTopic.EmptyTopic; }
            }

            public ICollection<SetupTopic> Topics
            {
                get { return _pageMap.Keys; }
            }

            /// <summary>
            /// Dictionary.Add throws ArgumentException when a page with an equal topic is already
            /// present. The page control itself is not created until its topic is shown.
            /// </summary>
            public void AddSetupPage(SetupPageInfo setupPageInfo)
            {
                var setupPageHelper = new SetupPageHelper(setupPageInfo, _setupContextCreator);
                _pageMap.Add(setupPageInfo.Topic, setupPageHelper);
            }

            /// <summary>
            /// Clears the current page directly instead of through CurrentPage, so
            /// CurrentTopicChanged is not raised when pages are removed.
            /// </summary>
            public void RemoveAllPages()
            {
                SuspendLayout();
                Controls.Clear();
                ResumeLayout();

                foreach (var value in _pageMap.Values)
                {
                    value.SetActive(false);
                    if (value.IsSetupPageCreated)
                    {
                        value.DisposeControl();
                    }
                    value.Dispose();
                }
                _pageMap.Clear();
                _currentPage = null;
            }

            /// <summary>
            /// A null or empty ID, or the empty topic's string form, shows the empty topic. An ID
            /// with no matching page returns false and leaves the current page as it was.
            /// </summary>
            public bool ShowTopic(string topicID)
            {
                lock (_syncShowTopic)
                {
                    if (string.IsNullOrEmpty(topicID) || topicID.Equals(SetupTopic.EmptyTopic.ToString()))
                    {
                        return ShowTopic(SetupTopic.EmptyTopic);
                    }
                    foreach (var topic in _pageMap.Keys)
                    {
                        if (topic.ID.Equals(topicID))
                        {
                            return ShowTopic(topic);
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Returns true for null, for the empty topic and for any known topic. An unknown topic
            /// returns false and leaves the current page in place. CurrentTopicChanged fires only
            /// when the resulting topic differs from the previous one.
            /// </summary>
            public bool ShowTopic(SetupTopic topic)
            {
                lock (_syncShowTopic)
                {
                    var isValidTopic = false;
                    var previousTopic = CurrentTopic;
                    // A null topic is treated the same as the empty topic: no page is shown.
                    if (topic == null || topic.Equals(SetupTopic.EmptyTopic))
                    {
                        CurrentPage = null;
                        isValidTopic = true;
                    }
                    else if (_pageMap.ContainsKey(topic))
                    {
                        CurrentPage = _pageMap[topic];
                        isValidTopic = true;
                    }
                    if (!Equals(previousTopic, CurrentTopic))
                    {
                        RaiseCurrentTopicChanged();
                    }
                    return isValidTopic;
                }
            }

            void RaiseCurrentTopicChanged()
            {
                if (CurrentTopicChanged != null)
                {
                    CurrentTopicChanged(this, new EventArgs());
                }
            }

            /// <summary>
            /// The setter acts only on a real change. The old page's control is detached,
            /// deactivated and disposed before the new one is created, so at most one page control
            /// exists at a time.
            /// </summary>
            SetupPageHelper CurrentPage
            {
                get { return _currentPage; }
                set
                {
                    if (_currentPage != value)
                    {
                        if (_currentPage != null && _currentPage.IsSetupPageCreated)
                        {
                            RemoveSetupPage(_currentPage);
                            _currentPage.SetActive(false);
                            _currentPage.DisposeControl();
                        }

                        _currentPage = value;

                        if (_currentPage != null)
                        {
                            // A new page always lacks a control at this point, since the previous
                            // control was disposed when it left. The private AddSetupPage overload
                            // creates and docks it.
                            if (!_currentPage.IsSetupPageCreated)
                            {
                                AddSetupPage(_currentPage);
                            }

                            // The new page is brought to the front and then activated, so cyclic
                            // updates run only for the page that is visible.
                            _currentPage.SetupPage.Visible = true;
                            _currentPage.SetupPage.BringToFront();
                            _currentPage.SetActive(true);
                        }
                    }
                }
            }

            /// <summary>
            /// Reading SetupPage creates and binds the control. Any other child is cleared first,
            /// and the panel takes the page's own size, so scrolling is left to the surrounding
            /// form.
            /// </summary>
            void AddSetupPage(SetupPageHelper setupPageHelper)
            {
                var setupPage = setupPageHelper.SetupPage;
                setupPage.SuspendLayout();
                setupPage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                setupPage.AutoScroll = false;
                setupPage.Location = new Point(0, 0);
                setupPage.ResumeLayout();

                var size = setupPage.Size;

                SuspendLayout();
                Controls.Clear();
                Controls.Add(setupPage);
                Location = new Point(0, 0);
                Size = size;
                ResumeLayout();
            }

            void RemoveSetupPage(SetupPageHelper setupPageHelper)
            {
                var setupPage = setupPageHelper.SetupPage;
                SuspendLayout();
                Controls.Remove(setupPage);
                ResumeLayout();
            }
        }

        #endregion

        /// <summary>
        /// Polls whether the container is hidden and feeds the result into its Hidden property,
        /// which takes the data model online or offline. The timer runs only while setup mode is
        /// on. Nothing is wired up unless AutoOffline is enabled.
        /// </summary>
        class VisibilityGuard : IDisposable
        {
            static bool DEBUG_MODE = false;

            /// <summary>
            /// Read once from the registry when the type is first used. Any value other than "yes"
            /// turns off visibility polling and the hidden check done in SetSetupMode; a missing
            /// value counts as "yes".
            /// </summary>
            internal readonly static bool AutoOffline = RegistryHelper.GetValue(@"Motion", @"AutoOffline", "yes").Equals("yes");
            readonly System.Timers.Timer _timer;
            readonly SetupContainerBase _setup;

            public VisibilityGuard(SetupContainerBase setup)
            {
                _setup = setup;
                // A System.Timers.Timer raises Elapsed on a thread-pool thread. OnTimerElapsed
                // therefore marshals the actual check to the UI thread.
                _timer = new System.Timers.Timer { Interval = VISIBILITY_CHECK_TIMER_INTERVAL };
                _timer.Elapsed += OnTimerElapsed;
                if (AutoOffline)
                {
                    _setup.SetupModeChanged += OnSetupModeChanged;
                    // Matches the timer to the current mode right away, because SetupModeChanged
                    // only reports later transitions.
                    EnableTimer(setup.IsSetupMode);
                }
            }

            public void Dispose()
            {
                if (AutoOffline)
                {
                    _setup.SetupModeChanged -= OnSetupModeChanged;
                }
                _timer.Elapsed -= OnTimerElapsed;
                _timer.Stop();
                _timer.Dispose();
                Trace.WriteLineIf(DEBUG_MODE, "--- MS Timer Stopped & Disposed ---");
            }

            void OnTimerElapsed(object sender, ElapsedEventArgs e)
            {
                try
                {
                    // The check is queued with BeginInvoke only once the container has a window
                    // handle, so without a handle a tick does nothing. Marshalling failures are
                    // traced as warnings and not rethrown.
                    if (_setup.IsHandleCreated)
                    {
                        _setup.BeginInvoke(new MethodInvoker(CheckVisibility));
                    }
                }
                catch (Exception)
                {
                    Trace.TraceWarning("Failed to do visbility check");
                }
            }

            void OnSetupModeChanged(object sender, EventArgs args)
            {
                EnableTimer(_setup.IsSetupMode);
            }

            void EnableTimer(bool enable)
            {
                if (enable)
                {
                    Trace.WriteLineIf(DEBUG_MODE, "--- MS Timer Started ---");
                    _timer.Start();
                }
                else
                {
                    _timer.Stop();
                    OnTimerElapsed(null, null); // always propagate last state
                    Trace.WriteLineIf(DEBUG_MODE, "--- MS Timer Stopped ---");
                }
            }

            /// <summary>
            /// Runs on the UI thread. If the hidden check throws, the control counts as visible, so
            /// the data model can stay online.
            /// </summary>
            void CheckVisibility()
            {
                var isHidden = false;
                try
                {
                    isHidden = Win32Utils.IsHidden(_setup);
                }
                catch
                {
                    Trace.TraceWarning("IsHidden check failed");
                }
                _setup.Hidden = isHidden;
                Trace.WriteLineIf(DEBUG_MODE, string.Format("--- MS Hidden: {0} ---", _setup.Hidden));
            }
        }

        /// <summary>
        /// Borderless, taskbar-less form that hosts a SetupContainerBase in its top-left corner. It
        /// scales with the DPI factor from the registry and owns the VisibilityGuard for the
        /// container's lifetime in this form.
        /// </summary>
        class FormWrapper : Form
        {
            readonly SetupContainerBase _setup;
            readonly VisibilityGuard _guard;

            public FormWrapper(SetupContainerBase setup)
            {
                _setup = setup;
                _setup.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                _setup.Location = new Point(0, 0);

                double scaleFactor = RegistryHelper.GetAppliedDpiFactor();

                this.SuspendLayout();
                if (!SpecialOptions.Motion.Eval.DisableAutoScaleModeFont)
                {
                    // The font scaling base is the designer's 6 x 13 multiplied by 0.93 times the
                    // DPI factor. With a factor of 1.5, that gives 1.395 and dimensions of 8.37 x
                    // 18.135.
                    float actualFactor = (float)(0.93f * scaleFactor);
                    var autoScaleDimensions = new SizeF(6f * actualFactor, 13f * actualFactor);
                    AutoScaleDimensions = autoScaleDimensions;
                    AutoScaleMode = AutoScaleMode.Font;
                }
                AutoScroll = true;
                // The initial client area is 400 x 250 scaled by the DPI factor; at 1.5 that is
                // 600 x 375.
                ClientSize = new Size((int)(400 * scaleFactor), (int)(250 * scaleFactor));
                ControlBox = false;
                FormBorderStyle = FormBorderStyle.None;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = "SetupForm";
                ShowIcon = false;
                ShowInTaskbar = false;
                Text = "SetupForm";
                Controls.Clear();
                Controls.Add(_setup);
                ResumeLayout(true);
                // The guard is created after the container is added. It unhooks and stops its
                // timer when this form is disposed.
                _guard = new VisibilityGuard(_setup);

                ParentChanged += OnParentChanged;
                Disposed += OnDisposed;
                Layout += (sender, args) => OnLayoutChanged();
            }

            /// <summary>
            /// AutoScrollPosition is zero or negative when scrolled, so moving the container there
            /// keeps it aligned with the scroll offset on every layout pass.
            /// </summary>
            void OnLayoutChanged()
            {
                var pt = AutoScrollPosition;
                SuspendLayout();
                _setup.Location = pt;
                ResumeLayout();
            }

            /// <summary>
            /// Runs the first command button found whose accelerator key equals the pressed key
            /// combination, but only if that button is visible and enabled.
            /// </summary>
            void OnKeyDown(object sender, KeyEventArgs args)
            {
                var key = args.KeyData;
                var btn = FindControl<JetCommandButton>(this, b => b.AcceleratorKey == key);
                if (btn != null && btn.Visible && btn.Enabled)
                {
                    btn.Execute();
                }
            }

            void OnDisposed(object sender, EventArgs args)
            {
                _guard.Dispose();
            }

            /// <summary>
            /// Removing the form from its parent shows the empty topic. That disposes the current
            /// page control and pauses header and footer updates.
            /// </summary>
            void OnParentChanged(object sender, EventArgs args)
            {
                if (Parent == null)
                {
                    _setup.ShowTopic(SetupTopic.EmptyTopic);
                }
            }

            /// <summary>
            /// Depth-first and pre-order: the control itself is tested before its children, and the
            /// first match found is returned. Returns null when nothing in the tree matches.
            /// </summary>
            static T FindControl<T>(Control control, Func<T, bool> predicate) where T : Control
            {
                var btn = control as T;
                if (btn != null && predicate(btn))
                {
                    return btn;
                }

                foreach (var c in control.Controls)
                {
                    var result = FindControl((Control)c, predicate);
                    if (result != null)
                    {
                        return result;
                    }
                }
                return null;
            }
        }
    }
}
