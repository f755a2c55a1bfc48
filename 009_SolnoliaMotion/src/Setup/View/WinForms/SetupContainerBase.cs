/*
 * Hosts the setup pages for a hardware module, driven by an XML resource that ReadXmlConfig loads
 * once into a static table mapping module families to page descriptions, each with an optional
 * header and footer. When derived code reports a module change, OnModuleChanged rebuilds the pages
 * only if the module family differs from the last one, then hands the current data model to every
 * page helper. Each helper creates its page control lazily and owns a data-item group and control
 * context built from that model. The card panel shows one topic at a time and disposes the
 * previous page's control on each switch. The data model is online only while setup mode is on and
 * the container is not hidden; a borderless form, made on first access to SetupForm, owns a
 * VisibilityGuard that rechecks hidden state on a timer. Derived classes must override
 * CreateSetupContext, IsValid and SetHardware, and ReadXmlConfig must run before ConfigurePages
 * can find any pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Timer = System.Timers.Timer;


namespace Solnolia.Motion.Setup.View.WinForms
{
  public class SetupContainerBase : UserControl, ISetupContainer
  {
    #region setup config

    /// <summary>
    /// Resource descriptor for the setup XML that also carries the resource manager used to turn
    /// labelNo attributes into display text.
    /// </summary>
    public class SetupConfigInfo : XmlUtilities.ResourceDescriptor
    {
      public SetupConfigInfo(System.Reflection.Assembly assembly, string resourceFileName, string resourceManifestName, IJetResourceManager resourceManager) :
        base(assembly, resourceFileName, resourceManifestName)
      {
        this.ResourceManager = resourceManager;
      }

      public IJetResourceManager ResourceManager
      {
        get;
        private set;
      }
    }

    /// <summary>
    /// Page description for one module family: its pages plus an optional header and footer, all
    /// read from one Module node.
    /// </summary>
    private class SetupInfo
    {
      public static IEnumerable<SetupInfo> Read(XmlNode moduleNode, IJetResourceManager resourceManager)
      {
        return
          XmlUtilities.GetValue<string>(moduleNode, "@type").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).
            Select(moduleFamily => new SetupInfo(moduleFamily.Trim(), moduleNode, resourceManager)).
            ToList();
      }

      private SetupInfo(string moduleFamily, XmlNode moduleNode, IJetResourceManager resourceManager)
      {
        this.ModuleFamily = moduleFamily;
        this.PageInfos = new List<SetupPageInfo>();

        // Check availability
        string switchName = XmlUtilities.GetValue<string>(moduleNode, "@switch");
        // A module without a switch attribute is available. An unavailable module keeps an empty
        // page list and null header and footer, and ReadXmlConfig does not register it.
        this.Available = string.IsNullOrEmpty(switchName) || SpecialOptions.BetaSwitches.IsEnabled(switchName);

        if (this.Available)
        {
          // The descendant axis picks up nested SetupPage elements at any depth in document order,
          // so every child page becomes its own entry whose ID and path include its SetupPage
          // ancestors.
          foreach (XmlNode pageNode in moduleNode.SelectNodes("./SetupPages//SetupPage"))
          {
            var pageInfo = new SetupPageInfo(pageNode, resourceManager);
            this.PageInfos.Add(pageInfo);
          }

          // Only the first header and the first footer page in document order are used.
          var headerNode = moduleNode.SelectSingleNode(".//SetupHeader//SetupPage");
          if (headerNode != null)
          {
            var headerInfo = new SetupPageInfo(headerNode, resourceManager);
            this.HeaderInfo = headerInfo;
          }

          var footerNode = moduleNode.SelectSingleNode(".//SetupFooter//SetupPage");
          if (footerNode != null)
          {
            var footerInfo = new SetupPageInfo(footerNode, resourceManager);
            this.FooterInfo = footerInfo;
          }
        }
      }

      public string ModuleFamily
      {
        get;
        private set;
      }

      public bool Available
      {
        get;
        private set;
      }

      public List<SetupPageInfo> PageInfos
      {
        get;
        private set;
      }

      public SetupPageInfo HeaderInfo
      {
        get;
        private set;
      }

      public SetupPageInfo FooterInfo
      {
        get;
        private set;
      }
    }

    /// <summary>
    /// Describes one setup page: its backslash-joined ID, its display path, help ID and the class
    /// to instantiate, and it builds the page control on request.
    /// </summary>
    private class SetupPageInfo
    {
      private readonly IJetResourceManager _resourceManager;
      private readonly XmlNode _xmlNode;
      private readonly string _name;
      private readonly string _labelNo;

      public SetupPageInfo(XmlNode xmlNode, IJetResourceManager resourceManager)
      {
        this._xmlNode = xmlNode;
        this._resourceManager = resourceManager;
        // GetID reads the page name from _xmlNode, so the field must be assigned before this call.
        this.ID = this.GetID(xmlNode);
        this._name = XmlUtilities.GetValue<string>(xmlNode, "@name");

        // An empty labelNo makes DisplayName fall back to the raw name attribute.
        this._labelNo = XmlUtilities.GetValue<string>(xmlNode, "@labelNo", string.Empty);
        this.HelpID = XmlUtilities.GetValue<int>(xmlNode, "@helpID");
        this.ClassName = XmlUtilities.GetValue<string>(xmlNode, "@class");

        // Check availability
        string switchName = XmlUtilities.GetValue<string>(xmlNode, "@switch");
        // Unlike the module, page availability comes from a registry value under Motion\Eval; only
        // the exact text "yes" enables it, and the default is "no".
        this.Available = string.IsNullOrEmpty(switchName) || RegistryHelper.GetValue(@"Motion\Eval", switchName, "no").Equals("yes");

        // GetPath reads DisplayName, so _labelNo and _resourceManager must be set before this
        // line.
        this.Path = this.GetPath(xmlNode);
      }

      /// <summary>
      /// Builds a page not backed by XML: the ID is the bare name with no leading backslash,
      /// _xmlNode stays null and Available stays false, so subclasses built this way supply their
      /// own CreateControl.
      /// </summary>
      protected SetupPageInfo(string name, string labelNo, int helpID, string className, string[] path, IJetResourceManager resourceManager)
      {
        this.ID = name;
        this._name = name;
        this._labelNo = labelNo;
        this.HelpID = helpID;
        this.ClassName = className;
        this.Path = path;
        this._resourceManager = resourceManager;
      }

      public bool Available
      {
        get; private set;
      }

      public string ID
      {
        get; private set;
      }

      public int HelpID
      {
        get; private set;
      }

      public string ClassName
      {
        get; private set;
      }

      public string[] Path
      {
        get; private set;
      }

      /// <summary>
      /// A new SetupTopic is built on each access. The help ID is passed as text only when
      /// positive, so a help ID of 0 becomes an empty string.
      /// </summary>
      public SetupTopic Topic
      {
        get
        {
          return new SetupTopic(this.ID, this.Path, this.HelpID > 0 ? this.HelpID.ToString() : "");
        }
      }

      /// <summary>
      /// A label number is resolved through the resource manager on every access; without one the
      /// name attribute is shown as written.
      /// </summary>
      public string DisplayName
      {
        get
        {
          if (!string.IsNullOrEmpty(this._labelNo))
          {
            return this._resourceManager.GetString(this._labelNo);
          }
          else
          {
            return this._name;
          }
        }
      }

      /// <summary>
      /// With no class name the overview page is used. Otherwise the type is looked up by the name
      /// as given, then qualified with each of the two assembly names shown; the first match is
      /// instantiated through its parameterless constructor. If no lookup succeeds, the result is
      /// null.
      /// </summary>
      public virtual SetupPage CreateControl()
      {
        SetupPage page = null;

        if (string.IsNullOrEmpty(this.ClassName))
        {
          page = this.CreateDefaultPage();
        }
        else
        {
          Type classType = Type.GetType(this.ClassName);
          if (classType == null)
          {
            classType = Type.GetType(this.ClassName + @",JetControls");
          }

          if (classType == null)
          {
            classType = Type.GetType(this.ClassName + @",ZenriLix");
          }

          if (classType != null)
          {
            page = (SetupPage)Activator.CreateInstance(classType);
          }
        }

        if (page != null)
        {
          page.Name = this.ID;
          page.Topic = this.Topic;
          page.Visible = true;
          // Control.CreateControl forces creation of the control and its children before the page
          // is handed back.
          page.CreateControl();
        }

        return page;
      }

      /// <summary>
      /// Fallback page for entries without a class attribute, built from the page's own XML node.
      /// </summary>
      private SetupPage CreateDefaultPage()
      {
        return new SetupOverviewPage(this.Topic.Name, this._xmlNode);
      }

      /// <summary>
      /// Walks up through consecutive SetupPage ancestors and inserts each at the front, so the
      /// root comes first; for example page "Axis" under page "Motion Setup", with no labels, gives
      /// ["Motion Setup", "Axis"].
      /// </summary>
      private string[] GetPath(XmlNode node)
      {
        var pathElements = new List<string>();
        pathElements.Insert(0, this.DisplayName);

        for (var parent = node.ParentNode; parent != null && parent.Name.Equals("SetupPage"); parent = parent.ParentNode)
        {
          var parentName = XmlUtilities.GetValue<string>(parent, "@name");
          var parentLabelNo = XmlUtilities.GetValue<string>(parent, "@labelNo", string.Empty);
          if (string.IsNullOrEmpty(parentLabelNo))
          {
            pathElements.Insert(0, parentName);
          }
          else
          {
            pathElements.Insert(0, this._resourceManager.GetString(parentLabelNo));
          }
        }

        return pathElements.ToArray();
      }

      /// <summary>
      /// Same walk as GetPath but uses raw names only, each prefixed by a backslash; for example
      /// "Axis" under a top-level "Motion Setup" gives @"\Motion Setup\Axis", and a top-level
      /// "Motion Setup" page alone matches MOTION_SETUP_ROOT.
      /// </summary>
      private string GetID(XmlNode node)
      {
        var path = new System.Text.StringBuilder();
        path.Insert(0, @"\" + XmlUtilities.GetValue<string>(this._xmlNode, "@name"));
        for (var parent = node.ParentNode; parent != null && parent.Name.Equals("SetupPage"); parent = parent.ParentNode)
        {
          var parentName = XmlUtilities.GetValue<string>(parent, "@name");
          path.Insert(0, @"\" + parentName);
        }

        return path.ToString();
      }
    }

    /// <summary>
    /// Page description used when IsValid fails: it has a one-element path, no class name, and a
    /// control that only shows the error text.
    /// </summary>
    private class SetupErrorPageInfo : SetupPageInfo
    {
      private readonly string _errorMsg;

      public SetupErrorPageInfo(ErrorPageInfo epi)
        : this(epi.Name, epi.LabelNo, epi.HelpID, epi.ErrorMessage, epi.ResourceManager)
      {
      }

      private SetupErrorPageInfo(string name, string labelNo, int helpID, string errorMsg, IJetResourceManager resourceManager)
        : base(name, labelNo, helpID, null, new string[] { name }, resourceManager)
      {
        this._errorMsg = errorMsg;
      }

      /// <summary>
      /// Returns a new SetupErrorPage carrying only the message text.
      /// </summary>
      public override SetupPage CreateControl()
      {
        return new SetupErrorPage() { Text = this._errorMsg };
      }
    }

    /// <summary>
    /// Filled by derived classes in IsValid and converted into a SetupErrorPageInfo by
    /// ConfigurePages.
    /// </summary>
    protected class ErrorPageInfo
    {
      public ErrorPageInfo(string name, string labelNo, int helpID, string errorMsg, IJetResourceManager resourceManager)
      {
        this.Name = name;
        this.LabelNo = labelNo;
        this.HelpID = helpID;
        this.ErrorMessage = errorMsg;
        this.ResourceManager = resourceManager;
      }

      public string Name
      {
        get; private set;
      }

      public string LabelNo
      {
        get; private set;
      }

      public int HelpID
      {
        get; private set;
      }

      public string ErrorMessage
      {
        get; private set;
      }

      public IJetResourceManager ResourceManager
      {
        get; private set;
      }
    }

    /// <summary>
    /// Period of the VisibilityGuard timer; System.Timers.Timer takes this value in milliseconds.
    /// </summary>
    public const int VISIBILITY_CHECK_TIMER_INTERVAL = 1300;

    /// <summary>
    /// Shared by all instances and keyed by module family. Dictionary.Add throws on a duplicate
    /// key, so a family listed by two available modules, or a second ReadXmlConfig call with the
    /// same families, makes ReadXmlConfig throw.
    /// </summary>
    private static readonly Dictionary<string, SetupInfo> SETUP_CONFIG = new Dictionary<string, SetupInfo>();
    /// <summary>
    /// Static counter that tags each data-item group created by OnModuleChanged.
    /// </summary>
    private static int DEBUG_ID = 0;

    /// <summary>
    /// Loads the whole document and closes the stream before parsing modules. Every Module under
    /// any Setup element is read, and only available setups are registered.
    /// </summary>
    protected static void ReadXmlConfig(SetupConfigInfo setupConfigInfo)
    {
      var xmlDoc = new XmlDocument();

      using (var stream = XmlUtilities.GetStream(setupConfigInfo))
      {
        xmlDoc.Load(stream);
      }

      foreach (XmlNode moduleNode in xmlDoc.SelectNodes(@"//Setup/Module"))
      {
        foreach (var setupInfo in SetupInfo.Read(moduleNode, setupConfigInfo.ResourceManager).Where(s => s.Available).ToList())
        {
          SETUP_CONFIG.Add(setupInfo.ModuleFamily, setupInfo);
        }
      }
    }
    #endregion

    /// <summary>
    /// Guards the setup-mode flag and page configuration, which OnModuleChanged and ConfigurePages
    /// both lock around.
    /// </summary>
    private readonly object _syncObj = new object();

    /// <summary>
    /// Starts with setup mode off and not hidden. The card panel receives CreateSetupContext as its
    /// context factory, so the derived override supplies contexts for every page. CurrentConfig
    /// starts empty so that the first module with a non-empty family triggers ConfigurePages.
    /// </summary>
    public SetupContainerBase()
    {
      this._setupMode = false;
      this._isHidden = false;
      this.PerformanceLoggingEnabled = SpecialOptions.Eval.LogLevel != System.Diagnostics.SourceLevels.Off;

      this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

      this.InitializeComponent();

      this._setupCardPanel = new SetupCardPanel(this.CreateSetupContext);
      this._setupCardPanel.Dock = DockStyle.Fill;
      this._setupCardPanel.AutoScroll = false;
      // Card panel topic changes are relayed to outside listeners as SetupTopicChanged.
      this._setupCardPanel.CurrentTopicChanged += (sender, args) => { this.RaiseSetupTopicChanged(); };

      this.pagePanel.SuspendLayout();
      this.pagePanel.Controls.Add(this._setupCardPanel);
      this.pagePanel.ResumeLayout();

      this.CurrentConfig = "";
      this.Disposed += this.OnDisposed;
    }

    /// <summary>
    /// Passes All instead of the requested bounds, so both location and size are scaled on every
    /// call.
    /// </summary>
    protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
    {
      base.ScaleControl(factor, BoundsSpecified.All);
    }

    public event EventHandler SetupTopicChanged;

    private void RaiseSetupTopicChanged()
    {
      if (this.SetupTopicChanged != null)
      {
        this.SetupTopicChanged(this, new EventArgs());
      }
    }

    /// <summary>
    /// Takes the data model offline first and traces any failure without rethrowing. It then
    /// disposes all page controls and groups, and releases the header and footer in the same order
    /// that ReleaseHelper uses.
    /// </summary>
    protected virtual void OnDisposed(object sender, EventArgs args)
    {
      if (this.DataModel != null)
      {
        try
        {
          this.DataModel.SetOnline(false);
        }
        catch (Exception ex)
        {
          Trace.TraceError(@"SetupContainerBase.OnDisposed failed: " + ex.ToString());
        }
      }

      this._setupCardPanel.RemoveAllPages();

      if (this._headerHelper != null)
      {
        this._headerHelper.SetActive(false);
        this._headerHelper.DisposeControl();
        this._headerHelper.Dispose();
        this._headerHelper = null;
      }

      if (this._footerHelper != null)
      {
        this._footerHelper.SetActive(false);
        this._footerHelper.DisposeControl();
        this._footerHelper.Dispose();
        this._footerHelper = null;
      }
    }

    /// <summary>
    /// Throws unless overridden. It is called whenever a helper receives a new data model, so
    /// derived classes must override it before OnModuleChanged runs.
    /// </summary>
    protected virtual ISetupControlContext CreateSetupContext(IJetDataItemGroup itemGroup)
    {
      throw new NotSupportedException("'abstract' method to be implemented by derived classes");
    }

    /// <summary>
    /// Called by ConfigurePages: true builds the configured pages, and false with filled info shows
    /// a single error page instead.
    /// </summary>
    protected virtual bool IsValid(out ErrorPageInfo errorPageInfo)
    {
      throw new NotSupportedException("'abstract' method to be implemented by derived classes");
    }

    /// <summary>
    /// Returns the ID of the first topic, in the card panel's key enumeration order, whose Name has
    /// no backslash; with no such topic it falls back to MOTION_SETUP_ROOT.
    /// </summary>
    public virtual string RootTopicName
    {
      get
      {
        SetupTopic rootTopic = this.Topics.Where(t => !t.Name.Contains(@"\")).FirstOrDefault();
        if (rootTopic != null)
        {
          return rootTopic.ID;
        }

        return MOTION_SETUP_ROOT;
      }
    }

    public const string MOTION_SETUP_ROOT = @"\Motion Setup";

    public virtual ICollection<SetupTopic> Topics
    {
      get
      {
        return this._setupCardPanel.Topics;
      }
    }

    /// <summary>
    /// An unknown ID yields null, which ShowTopic maps to the empty topic; this hides the current
    /// page and still returns true.
    /// </summary>
    public virtual bool ShowTopicById(string topicId)
    {
      var topic = this.Topics.Where(t => Equals(t.ID, topicId)).FirstOrDefault();
      return this.ShowTopic(topic);
    }

    /// <summary>
    /// After switching, header and footer cyclic updates run only while a non-empty topic is shown.
    /// </summary>
    protected virtual bool ShowTopic(SetupTopic topic)
    {
      topic = (topic == null) ? SetupTopic.EmptyTopic : topic;

      bool returnValue = this._setupCardPanel.ShowTopic(topic);

      if (this._headerHelper != null)
      {
        this._headerHelper.SetActive(!Equals(this._setupCardPanel.CurrentTopic, SetupTopic.EmptyTopic));
      }

      if (this._footerHelper != null)
      {
        this._footerHelper.SetActive(!Equals(this._setupCardPanel.CurrentTopic, SetupTopic.EmptyTopic));
      }

      return returnValue;
    }

    public SetupTopic CurrentTopic
    {
      get
      {
        return this._setupCardPanel.CurrentTopic;
      }
    }

    /// <summary>
    /// Reading this creates the header page control if it does not exist yet.
    /// </summary>
    protected SetupPage HeaderPanel
    {
      get
      {
        if (this._headerHelper != null)
        {
          return this._headerHelper.SetupPage;
        }

        return null;
      }
    }

    /// <summary>
    /// Stacks the header at the top, the footer at the bottom and the page panel in between; a
    /// missing header or footer panel is cleared, hidden and set to zero height. For example,
    /// height 554 with a 24 px header and 60 px footer puts the page panel at y=24 with height 470,
    /// and the footer at y=494.
    /// </summary>
    private void UpdateLayout()
    {
      if (this._headerHelper == null)
      {
        this.headerPanel.SuspendLayout();
        this.headerPanel.Controls.Clear();
        this.headerPanel.Height = 0;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Visible = false;
        this.headerPanel.ResumeLayout();
      }
      else
      {
        // Accessing SetupPage creates the header control if needed and binds it to the current
        // context.
        var page = this._headerHelper.SetupPage;
        page.Dock = DockStyle.Fill;
        page.Location = new System.Drawing.Point(0, 0);

        this.headerPanel.SuspendLayout();
        this.headerPanel.MinimumSize = page.MinimumSize;
        this.headerPanel.Height = this._headerHelper.SetupPage.Height;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Controls.Clear();
        this.headerPanel.Controls.Add(page);
        this.headerPanel.Visible = true;
        this.headerPanel.ResumeLayout();
        this.headerPanel.BringToFront();
      }

      if (this._footerHelper == null)
      {
        this.footerPanel.SuspendLayout();
        this.footerPanel.Controls.Clear();
        this.footerPanel.Height = 0;
        this.footerPanel.Location = new System.Drawing.Point(0, this.Height);
        this.footerPanel.Visible = false;
        this.footerPanel.ResumeLayout();
      }
      else
      {
        var page = this._footerHelper.SetupPage;
        page.Dock = DockStyle.Fill;
        page.Location = new System.Drawing.Point(0, 0);

        this.footerPanel.SuspendLayout();
        this.footerPanel.MinimumSize = page.MinimumSize;
        this.footerPanel.Height = this._footerHelper.SetupPage.Height;
        this.footerPanel.Location = new System.Drawing.Point(0, this.Height - this.footerPanel.Height);
        this.footerPanel.Controls.Clear();
        this.footerPanel.Controls.Add(page);
        this.footerPanel.Visible = true;
        this.footerPanel.ResumeLayout();
        this.footerPanel.BringToFront();
      }

      var pageHeight = this.Height;
      pageHeight -= (this._headerHelper == null ? 0 : this.headerPanel.Height);
      pageHeight -= (this._footerHelper == null ? 0 : this.footerPanel.Height);

      this.pagePanel.Height = pageHeight;
      this.pagePanel.Location = new System.Drawing.Point(0, (this._headerHelper == null ? 0 : this.headerPanel.Height));
    }

    /// <summary>
    /// Throws unless a derived class overrides it.
    /// </summary>
    public virtual void SetHardware(IJetModule setupObject, IProjectContext projectContext)
    {
      throw new ApplicationException("'Abstract' method must be implemented by derived class");
    }

    /// <summary>
    /// Does nothing when the mode is unchanged. Entering setup mode resets hidden and, when
    /// AutoOffline is on outside unit tests, re-reads hidden on the UI thread. The online state is
    /// then updated, and SetupModeChanged makes VisibilityGuard start or stop its timer. Timing is
    /// logged only when performance logging is on.
    /// </summary>
    public virtual void SetSetupMode(bool setupMode)
    {
      if (this._setupMode != setupMode)
      {
        var stopwatch = new Stopwatch();
        if (this.PerformanceLoggingEnabled)
        {
          stopwatch.Start();
        }

        lock (this._syncObj)
        {
          this._setupMode = setupMode;

          if (this._setupMode)
          {
            this._isHidden = false;
          }
        }

        if (setupMode)
        {
          try
          {
            if (VisibilityGuard.AutoOffline && !SpecialOptions.UNIT_TEST_ENV)
            {
              // Writes _isHidden directly rather than through Hidden, so the online state is
              // updated only once, below.
              var action = new Action(() =>
              {
                this._isHidden = Win32Utils.IsHidden(this);
              });

              // Invoke blocks until the UI thread has run the action, so _isHidden is set before
              // UpdateOnlineState reads it; any failure is traced and leaves hidden false.
              if (this.InvokeRequired)
              {
                this.Invoke(action);
              }
              else
              {
                action.Invoke();
              }
            }
          }
          catch (Exception ex)
          {
            Trace.TraceError(ex.ToString());
          }
        }

        this.UpdateOnlineState();

        this.RaiseSetupModeChanged();

        if (this.PerformanceLoggingEnabled)
        {
          stopwatch.Stop();
          Trace.TraceInformation(DateTime.Now.ToString("hh:mm:ss.fff") + " : SetupContainerBase SetSetupMode = " + this._setupMode.ToString() + ", Elapsed Time = " + stopwatch.ElapsedMilliseconds.ToString() + " ms");
        }
      }
    }

    internal event EventHandler SetupModeChanged;

    private void RaiseSetupModeChanged()
    {
      if (this.SetupModeChanged != null)
      {
        this.SetupModeChanged(this, new EventArgs());
      }
    }

    protected internal bool IsSetupMode
    {
      get
      {
        return this._setupMode;
      }
    }

    /// <summary>
    /// The setter updates the online state only on an actual change; VisibilityGuard writes it on
    /// every check.
    /// </summary>
    private bool Hidden
    {
      get
      {
        return this._isHidden;
      }
      set
      {
        if (this._isHidden != value)
        {
          this._isHidden = value;
          this.UpdateOnlineState();
        }
      }
    }

    /// <summary>
    /// Online means setup mode on and not hidden; for example setup mode on with hidden true puts
    /// the model offline. Without a data model nothing happens.
    /// </summary>
    private void UpdateOnlineState()
    {
      var online = this._setupMode && !this.Hidden;
      if (this.DataModel != null)
      {
        this.DataModel.SetOnline(online);
      }
    }

    private bool PerformanceLoggingEnabled
    {
      get;
      set;
    }

    protected ISetupDataModel DataModel
    {
      get; set;
    }

    /// <summary>
    /// Module family the pages were last configured for; OnModuleChanged compares against it.
    /// </summary>
    private string CurrentConfig
    {
      get; set;
    }

    /// <summary>
    /// DataModel must be non-null, since it is read before the try block. Pages are rebuilt only
    /// when the module family differs from the last one. The current model is then pushed to every
    /// helper with a new debug ID, and any exception is shown in a message box.
    /// </summary>
    protected void OnModuleChanged()
    {
      var jetModule = this.DataModel.JetModule;

      try
      {
        if (jetModule != null)
        {
          lock (this._syncObj)
          {
            var config = jetModule.ModuleFamily;
            if (!this.CurrentConfig.Equals(config))
            {
              this.CurrentConfig = config;
              this.ConfigurePages(jetModule);
            }

            var debugID = DEBUG_ID++;

            this._setupCardPanel.SetDataModel(this.DataModel, debugID);

            if (this._headerHelper != null)
            {
              this._headerHelper.SetDataModel(this.DataModel, debugID);
            }

            if (this._footerHelper != null)
            {
              this._footerHelper.SetDataModel(this.DataModel, debugID);
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Clears every page first. When valid, pages are looked up by setup group, and with no entry
    /// for the group the card panel stays empty; when invalid, a single error page replaces
    /// everything.
    /// </summary>
    protected virtual void ConfigurePages(IJetModule module)
    {
      lock (this._syncObj)
      {
        this._setupCardPanel.RemoveAllPages();

        if (this.IsValid(out ErrorPageInfo errorInfo))
        {
          var setupGroup = Solnolia.Common.Hardware.HardwareConfigurationUtilities.GetSetupGroup(module);
          if (SETUP_CONFIG.ContainsKey(setupGroup))
          {
            var setupInfo = SETUP_CONFIG[setupGroup];

            foreach (var pageInfo in setupInfo.PageInfos)
            {
              // The page whose ID equals MOTION_SETUP_ROOT is skipped when SetupFactory reports
              // the JavaScript setup for this module; every other page only needs to be available.
              if (!pageInfo.Topic.ID.Equals(MOTION_SETUP_ROOT) ||
                  !SetupFactory.ShowMotionSetupJavaScript(module))
              {
                if (pageInfo.Available)
                {
                  this._setupCardPanel.AddSetupPage(pageInfo);
                }
              }
            }

            // The old helpers are released before being replaced. The new ones have no data model
            // until OnModuleChanged hands one over, so their controls cannot bind before then.
            ReleaseHelper(this._headerHelper);
            ReleaseHelper(this._footerHelper);

            var headerInfo = setupInfo.HeaderInfo;
            if (headerInfo != null && headerInfo.Available)
            {
              this._headerHelper = new SetupPageHelper(headerInfo, this.CreateSetupContext);
            }
            else
            {
              this._headerHelper = null;
            }

            var footerInfo = setupInfo.FooterInfo;
            if (footerInfo != null && footerInfo.Available)
            {
              this._footerHelper = new SetupPageHelper(footerInfo, this.CreateSetupContext);
            }
            else
            {
              this._footerHelper = null;
            }

            this.UpdateLayout();
          }
        }
        else
        {
          // The error page is shown immediately, and the header and footer are removed so that
          // UpdateLayout collapses their panels.
          var info = new SetupErrorPageInfo(errorInfo);
          this._setupCardPanel.AddSetupPage(info);
          this._setupCardPanel.ShowTopic(info.Topic);

          ReleaseHelper(this._headerHelper);
          ReleaseHelper(this._footerHelper);
          this._headerHelper = null;
          this._footerHelper = null;

          this.UpdateLayout();
        }
      }
    }

    /// <summary>
    /// Stops cyclic updates, disposes the control, then disposes the item group; it does not clear
    /// the caller's field.
    /// </summary>
    private static void ReleaseHelper(SetupPageHelper helper)
    {
      if (helper != null)
      {
        helper.SetActive(false);
        helper.DisposeControl();
        helper.Dispose();
      }
    }

    /// <summary>
    /// Pairs a page description with a lazily created control, plus the data-item group and control
    /// context built from the current data model. The control can be disposed and recreated while
    /// the group and context stay.
    /// </summary>
    private class SetupPageHelper
    {
      private readonly SetupPageInfo _setupPageInfo;
      private readonly Func<IJetDataItemGroup, ISetupControlContext> _fct;
      private readonly object _syncLock = new object();
      private SetupPage _setupPage;
      private ISetupDataModel _dataModel;
      private IJetDataItemGroup _itemGroup;
      private ISetupControlContext _setupControlContext;

      public SetupPageHelper(SetupPageInfo setupPageInfo, Func<IJetDataItemGroup, ISetupControlContext> fct)
      {
        this._setupPageInfo = setupPageInfo;
        this._fct = fct;
      }

      public void Dispose()
      {
        if (this._itemGroup != null)
        {
          this._itemGroup.Dispose();
        }
      }

      /// <summary>
      /// Does nothing for the same model. For a new one it disposes the old group and creates a
      /// group named, for example, "Axis (ID:3)". It then builds the context through the factory
      /// and rebinds an existing control; the model must be non-null.
      /// </summary>
      public void SetDataModel(ISetupDataModel dataModel, int debugID)
      {
        lock (this._syncLock)
        {
          if (this._dataModel != dataModel)
          {
            if (this._itemGroup != null)
            {
              this._itemGroup.Dispose();
            }

            this._dataModel = dataModel;
            this._itemGroup = dataModel.CreateGroup(string.Format("{0} (ID:{1})", this._setupPageInfo.DisplayName, debugID));
            this._setupControlContext = this._fct(this._itemGroup);

            if (this._setupPage != null)
            {
              this._setupPage.UpdateBindings(this._setupControlContext);
            }
          }
        }
      }

      public bool IsSetupPageCreated
      {
        get
        {
          return this._setupPage != null;
        }
      }

      /// <summary>
      /// Creates the control under a double-checked lock on first access and binds it to the
      /// current context if one exists. A control created before any data model is bound later by
      /// SetDataModel.
      /// </summary>
      public SetupPage SetupPage
      {
        get
        {
          if (this._setupPage == null)
          {
            lock (this._syncLock)
            {
              if (this._setupPage == null)
              {
                this._setupPage = this._setupPageInfo.CreateControl();
              }
            }

            if (this._setupControlContext != null)
            {
              this._setupPage.UpdateBindings(this._setupControlContext);
            }
          }

          return this._setupPage;
        }
      }

      /// <summary>
      /// Double-checked under the lock. It stops cyclic updates, detaches and disposes the control,
      /// then forces a garbage collection. The item group survives, so the next SetupPage access
      /// builds a fresh control bound to the same context.
      /// </summary>
      public void DisposeControl()
      {
        if (this._setupPage == null)
        {
          return;
        }

        lock (this._syncLock)
        {
          if (this._setupPage == null)
          {
            return;
          }

          this.SetActive(false);
          this._setupPage.Visible = false;
          this._setupPage.Parent = null;
          this._setupPage.Dispose();
          this._setupPage = null;
          GC.Collect();
        }
      }

      /// <summary>
      /// Toggles cyclic updates on the item group; before any data model there is no group and
      /// nothing happens.
      /// </summary>
      public void SetActive(bool b)
      {
        if (this._itemGroup != null)
        {
          this._itemGroup.CyclicUpdateEnabled = b;
        }
      }
    }

    /// <summary>
    /// Shows one setup page at a time and keeps one helper per topic. Switching topics disposes the
    /// outgoing control, so at most the shown page keeps a live control.
    /// </summary>
    private class SetupCardPanel : Panel
    {
      private readonly Dictionary<SetupTopic, SetupPageHelper> _pageMap = new Dictionary<SetupTopic, SetupPageHelper>();
      private readonly Func<IJetDataItemGroup, ISetupControlContext> _setupContextCreator;
      private readonly object _syncShowTopic = new object();
      private SetupPageHelper _currentPage;
      public event EventHandler CurrentTopicChanged;

      public SetupCardPanel(Func<IJetDataItemGroup, ISetupControlContext> setupContextCreator)
      {
        this._setupContextCreator = setupContextCreator;

        this.Location = new System.Drawing.Point(0, 0);
      }

      /// <summary>
      /// Every helper gets the model, including those without a control, so each has its group and
      /// context ready when shown.
      /// </summary>
      public void SetDataModel(ISetupDataModel dataModel, int debugID)
      {
        foreach (var pageDataItems in this._pageMap.Values)
        {
          pageDataItems.SetDataModel(dataModel, debugID);
        }
      }

      /// <summary>
      /// Reads the topic from the current page's control, which the CurrentPage setter has already
      /// created.
      /// </summary>
      public SetupTopic CurrentTopic
      {
        get
        {
          if (this.CurrentPage != null)
          {
            return this.CurrentPage.SetupPage.Topic;
          }

          return SetupTopic.EmptyTopic;
        }
      }

      public ICollection<SetupTopic> Topics
      {
        get
        {
          return this._pageMap.Keys;
        }
      }

      /// <summary>
      /// Only registers a helper; no control is created here, and a duplicate topic key makes
      /// Dictionary.Add throw.
      /// </summary>
      public void AddSetupPage(SetupPageInfo setupPageInfo)
      {
        var pageDataItems = new SetupPageHelper(setupPageInfo, this._setupContextCreator);
        this._pageMap.Add(setupPageInfo.Topic, pageDataItems);
      }

      /// <summary>
      /// Empties the panel's controls first. Each helper then stops updates and disposes its
      /// control if one exists, then its group. The current page is reset without raising
      /// CurrentTopicChanged.
      /// </summary>
      public void RemoveAllPages()
      {
        this.SuspendLayout();
        this.Controls.Clear();
        this.ResumeLayout();

        foreach (var pageHelper in this._pageMap.Values)
        {
          pageHelper.SetActive(false);

          if (pageHelper.IsSetupPageCreated)
          {
            pageHelper.DisposeControl();
          }

          pageHelper.Dispose();
        }

        this._currentPage = null;
        this._pageMap.Clear();
      }

      /// <summary>
      /// Null, empty or the empty topic's text shows the empty topic. Otherwise the keys are
      /// searched linearly by ID, and an unknown ID returns false without changing the view.
      /// </summary>
      public bool ShowTopic(String topicID)
      {
        lock (this._syncShowTopic)
        {
          if (string.IsNullOrEmpty(topicID) || topicID.Equals(SetupTopic.EmptyTopic.ToString()))
          {
            return this.ShowTopic(SetupTopic.EmptyTopic);
          }

          foreach (var topic in this._pageMap.Keys)
          {
            if (topic.ID.Equals(topicID))
            {
              return this.ShowTopic(topic);
            }
          }

          return false;
        }
      }

      /// <summary>
      /// Null or the empty topic hides the current page and returns true. An unknown topic returns
      /// false and leaves the current page. The event fires only when the shown topic actually
      /// changes; the lock is reentrant, so calls from the string overload do not block.
      /// </summary>
      public bool ShowTopic(SetupTopic topic)
      {
        lock (this._syncShowTopic)
        {
          var returnValue = false;

          var oldTopic = this.CurrentTopic;

          if ((topic == null) || topic.Equals(SetupTopic.EmptyTopic))
          {
            this.CurrentPage = null;
            returnValue = true;
          }
          else
          {
            if (this._pageMap.ContainsKey(topic))
            {
              this.CurrentPage = this._pageMap[topic];
              returnValue = true;
            }
          }

          if (!Equals(oldTopic, this.CurrentTopic))
          {
            this.RaiseCurrentTopicChanged();
          }

          return returnValue;
        }
      }

      private void RaiseCurrentTopicChanged()
      {
        if (this.CurrentTopicChanged != null)
        {
          this.CurrentTopicChanged(this, new EventArgs());
        }
      }

      /// <summary>
      /// The outgoing control is removed from the panel and disposed. The incoming helper's control
      /// is created and added if needed, then made visible, brought to front and given cyclic
      /// updates; switching from A to B leaves only B's control alive.
      /// </summary>
      private SetupPageHelper CurrentPage
      {
        get
        {
          return this._currentPage;
        }
        set
        {
          if (this._currentPage != value)
          {
            if (this._currentPage != null && this._currentPage.IsSetupPageCreated)
            {
              this.RemoveSetupPage(this._currentPage);
              this._currentPage.SetActive(false);
              this._currentPage.DisposeControl();
            }

            this._currentPage = value;

            if (this._currentPage != null)
            {
              if (!this._currentPage.IsSetupPageCreated)
              {
                this.AddSetupPage(this._currentPage);
              }

              var page = this._currentPage.SetupPage;
              page.Visible = true;
              page.BringToFront();
              this._currentPage.SetActive(true);
            }
          }
        }
      }


      /// <summary>
      /// Pins the page at the top-left without autoscroll, makes it the panel's only child and
      /// sizes the panel to the page, so the panel takes the page's size rather than the page
      /// fitting the panel.
      /// </summary>
      private void AddSetupPage(SetupPageHelper setupPageHelper)
      {
        var page = setupPageHelper.SetupPage;

        page.SuspendLayout();
        page.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        page.AutoScroll = false;
        page.Location = new System.Drawing.Point(0, 0);
        page.ResumeLayout();

        var size = page.Size;

        this.SuspendLayout();
        this.Controls.Clear();
        this.Controls.Add(page);
        this.Location = new System.Drawing.Point(0, 0);
        this.Size = size;
        this.ResumeLayout();
      }

      private void RemoveSetupPage(SetupPageHelper setupPageHelper)
      {
        var page = setupPageHelper.SetupPage;

        this.SuspendLayout();
        this.Controls.Remove(page);
        this.ResumeLayout();
      }
    }

    /// <summary>
    /// While setup mode is on, a timer posts a visibility check to the UI thread every interval and
    /// writes the result to Hidden, which updates the online state. With AutoOffline off, the guard
    /// never subscribes or starts the timer, but PerformVisibilityCheck still works on demand.
    /// </summary>
    private class VisibilityGuard : IDisposable
    {
      private static bool DEBUG_MODE = false;
      private readonly Timer _timer;
      private readonly SetupContainerBase _setup;
      /// <summary>
      /// Read once per process; the default is "yes", and only the exact text "yes" turns it on.
      /// </summary>
      internal static readonly bool AutoOffline = RegistryHelper.GetValue("Motion", "AutoOffline", "yes").Equals("yes");

      public VisibilityGuard(SetupContainerBase setup)
      {
        this._setup = setup;

        this._timer = new Timer { Interval = SetupContainerBase.VISIBILITY_CHECK_TIMER_INTERVAL };
        this._timer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed);

        if (AutoOffline)
        {
          this._setup.SetupModeChanged += this.OnSetupModeChanged;
          // Starts the timer right away if the container is already in setup mode.
          this.EnableTimer(setup.IsSetupMode);
        }
      }

      public void Dispose()
      {
        if (AutoOffline)
        {
          this._setup.SetupModeChanged -= this.OnSetupModeChanged;
        }

        this._timer.Elapsed -= this.OnTimerElapsed;
        this._timer.Stop();
        this._timer.Dispose();
        Trace.WriteLineIf(DEBUG_MODE, "--- MS Timer Stopped & Disposed ---");
      }

      /// <summary>
      /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the check is queued to the
      /// UI thread with BeginInvoke and not awaited. It is skipped when no handle exists, and
      /// failures are only traced.
      /// </summary>
      public void PerformVisibilityCheck()
      {
        try
        {
          if (this._setup.IsHandleCreated)
          {
            this._setup.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.CheckVisibility));
          }
        }
        catch (Exception)
        {
          Trace.TraceWarning("Failed to perform visbility check");
        }
      }

      private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
      {
        this.PerformVisibilityCheck();
      }

      private void OnSetupModeChanged(object sender, EventArgs args)
      {
        this.EnableTimer(this._setup.IsSetupMode);
      }

      /// <summary>
      /// Stopping also queues one immediate check, so hidden state is refreshed when setup mode
      /// ends.
      /// </summary>
      private void EnableTimer(bool enable)
      {
        if (enable)
        {
          Trace.WriteLineIf(DEBUG_MODE, "--- MS Timer Started ---");
          this._timer.Start();
        }
        else
        {
          this._timer.Stop();
          this.OnTimerElapsed(null, null);
          Trace.WriteLineIf(DEBUG_MODE, "--- MS Timer Stopped ---");
        }
      }

      /// <summary>
      /// A failed check counts as visible, which keeps the data model online while setup mode is
      /// on.
      /// </summary>
      private void CheckVisibility()
      {
        bool hidden = false;
        try
        {
          hidden = Win32Utils.IsHidden(this._setup);
        }
        catch
        {
          Trace.TraceWarning("IsHidden check failed");
        }

        this._setup.Hidden = hidden;

        Trace.WriteLineIf(DEBUG_MODE, string.Format("--- MS Hidden: {0} ---", this._setup.Hidden));
      }
    }

    private bool _setupMode;
    private bool _isHidden;
    /// <summary>
    /// Created on first access to SetupForm.
    /// </summary>
    private FormWrapper _form;
    private readonly SetupCardPanel _setupCardPanel;
    private SetupPageHelper _headerHelper;
    private SetupPageHelper _footerHelper;
    private IContainer components;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Panel pagePanel;

    /// <summary>
    /// Explicit interface members forward to the Control members of the same name.
    /// </summary>
    bool ISetupContainer.IsHandleCreated
    {
      get
      {
        return this.IsHandleCreated;
      }
    }

    IAsyncResult ISetupContainer.BeginInvoke(Delegate method)
    {
      return this.BeginInvoke(method);
    }

    /// <summary>
    /// Creating the wrapper reparents this container into the form and creates its VisibilityGuard;
    /// one wrapper per container.
    /// </summary>
    public Form SetupForm
    {
      get
      {
        if (this._form == null)
        {
          this._form = new FormWrapper(this);
        }

        return this._form;
      }
    }

    /// <summary>
    /// Does nothing until SetupForm has been accessed.
    /// </summary>
    public void PerformVisibilityCheck()
    {
      this._form?.PerformVisibilityCheck();
    }

    /// <summary>
    /// Borderless form without taskbar entry that hosts the container at the origin, owns the
    /// VisibilityGuard's lifetime and clears the topic when detached from its parent.
    /// </summary>
    private class FormWrapper : Form
    {
      private readonly SetupContainerBase _setup;
      private readonly VisibilityGuard _guard;

      public FormWrapper(SetupContainerBase setup)
      {
        this._setup = setup;
        this._setup.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        this._setup.Location = new System.Drawing.Point(0, 0);

        // For example a factor of 1.5 gives scale 0.93 × 1.5 = 1.395, auto-scale dimensions of
        // about 8.37 × 18.135 and a client size of 600 × 375.
        var dpiFactor = RegistryHelper.GetAppliedDpiFactor();
        this.SuspendLayout();
        if (!SpecialOptions.Motion.Eval.DisableAutoScaleModeFont)
        {
          float scale = (float)(0.93f * dpiFactor);
          System.Drawing.SizeF f = new System.Drawing.SizeF(6.0f * scale, 13.0f * scale);
          this.AutoScaleDimensions = f;
          this.AutoScaleMode = AutoScaleMode.Font;
        }
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size((int)(400 * dpiFactor), (int)(250 * dpiFactor));
        this.ControlBox = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SetupForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "SetupForm";

        this.Controls.Clear();

        this.Controls.Add(this._setup);
        this.ResumeLayout(true);

        this._guard = new VisibilityGuard(this._setup);
        this.ParentChanged += this.OnParentChanged;
        this.Disposed += this.OnDisposed;
        // On each layout pass the container moves to AutoScrollPosition, which is negative when
        // scrolled; for example, scrolled 100 px down puts it at (0, -100).
        this.Layout += (sender, args) => { this.OnLayoutChanged(); };
      }

      public void PerformVisibilityCheck()
      {
        this._guard.PerformVisibilityCheck();
      }

      private void OnLayoutChanged()
      {
        var offset = this.AutoScrollPosition;

        this.SuspendLayout();
        this._setup.Location = offset;

        this.ResumeLayout();
      }

      private void OnKeyDown(object sender, KeyEventArgs args)
      {
        var key = args.KeyData;

        var button = FindControl<JetCommandButton>(this, btn => btn.AcceleratorKey == key);

        if (button != null && button.Visible && button.Enabled)
        {

          button.Execute();
        }
      }

      private void OnDisposed(object sender, EventArgs args)
      {
        this._guard.Dispose();
      }

      /// <summary>
      /// Detaching shows the empty topic, which disposes the current page control and stops header
      /// and footer cyclic updates.
      /// </summary>
      private void OnParentChanged(object sender, EventArgs args)
      {
        if (this.Parent == null)
        {
          this._setup.ShowTopic(SetupTopic.EmptyTopic);
        }
      }

      private static T FindControl<T>(Control control, Func<T, bool> predicate) where T : Control
      {
        if (control is T)
        {
          T target = (T)control;
          if (predicate(target))
          {
            return target;
          }
        }

        foreach (Control control1 in control.Controls)
        {
          T target = FindControl<T>(control1, predicate);
          if (target != null)
          {
            return target;
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Base disposal raises Disposed, which runs OnDisposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout of 790 × 554: a 24 px header at the top, a 470 px page panel and a 60 px
    /// footer at the bottom. UpdateLayout replaces these heights once pages are configured.
    /// </summary>
    private void InitializeComponent()
    {
      footerPanel = new Panel();
      headerPanel = new Panel();
      pagePanel = new Panel();
      SuspendLayout();
      // 
      // footerPanel
      // 
      footerPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      footerPanel.Location = new System.Drawing.Point(0, 494);
      footerPanel.Name = "footerPanel";
      footerPanel.Size = new System.Drawing.Size(790, 60);
      footerPanel.TabIndex = 3;
      // 
      // headerPanel
      // 
      headerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      headerPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      headerPanel.BackColor = System.Drawing.SystemColors.ControlDark;
      headerPanel.Location = new System.Drawing.Point(0, 0);
      headerPanel.Name = "headerPanel";
      headerPanel.Size = new System.Drawing.Size(790, 24);
      headerPanel.TabIndex = 1;
      // 
      // pagePanel
      // 
      pagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      pagePanel.Location = new System.Drawing.Point(0, 24);
      pagePanel.Name = "pagePanel";
      pagePanel.Size = new System.Drawing.Size(790, 470);
      pagePanel.TabIndex = 2;
      // 
      // SetupContainerBase
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoScroll = true;
      AutoSize = true;
      Controls.Add(pagePanel);
      Controls.Add(footerPanel);
      Controls.Add(headerPanel);
      DoubleBuffered = true;
      Name = "SetupContainerBase";
      Size = new System.Drawing.Size(790, 554);
      ResumeLayout(false);
    }
  }
}
