/*
 * Runs the setup container framework in real WinForms forms. TestSetup reads a page layout from an
 * embedded XML resource once per run, and SetHardware builds the pages for the module's family
 * into a shown form. The tests check the topic tree and which page class backs each topic, that
 * rebuilding drops the page that was shown, and that a module of OtherFamily gets a single error
 * topic while a later valid module shows its header page again.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using IJetResourceManager = Solnolia.Common.DataTypes.IJetResourceManager;
using Solnolia.Common.Hardware;
using Solnolia.Common.Setup;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Solnolia.Controls.Setup;
using Xunit;

namespace JetControls.Tests
{
    /// <summary>A setup page of the test layout, created by class name.</summary>
    public class GaugeSetupPage : SetupPage
    {
        public GaugeSetupPage()
        {
            Controls.Add(new GaugeControl { Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(240, 24), LimitMin = 10, LimitMax = 80, Value = 55 });
        }
    }

    /// <summary>The header page of the test layout.</summary>
    public class HeaderSetupPage : SetupPage
    {
    }

    /// <summary>A setup container as the module setups of 009/019 derive it: pages from a setup layout XML.</summary>
    public class TestSetup : SetupContainerBase
    {
        /// <summary>
        /// The layout is an embedded resource of this test assembly; Names turns every label number
        /// into "Label n" and returns every name as it is.
        /// </summary>
        public static void ReadConfig() => ReadXmlConfig(new SetupConfigInfo(typeof(TestSetup).Assembly, null, "JetControls.Tests.TestSetup.xml", new Names()));

        protected override bool IsValid(out ErrorPageInfo errorPageInfo)
        {
            // Only OtherFamily is refused, with an error descriptor whose id is Error and whose
            // text is the message; other families and a null module pass.
            errorPageInfo = Module?.ModuleFamily == "OtherFamily" ? new ErrorPageInfo("Error", null, 0, "No setup for this module", new Names()) : null;
            return errorPageInfo == null;
        }

        protected override ISetupControlContext CreateSetupContext(IJetDataItemGroup itemGroup) => new SetupControlContext(itemGroup);

        public IJetModule Module { get; private set; }

        public override void SetHardware(IJetModule setupObject, IProjectContext projectContext)
        {
            Module = setupObject;
            // Module is stored before ConfigurePages runs, so any override that reads it during
            // the build sees the new module.
            ConfigurePages(setupObject);
        }

        class Names : IJetResourceManager
        {
            public string GetString(int labelNo) => "Label " + labelNo;
            public string GetString(string name) => name;
            public string GetString(int labelNo, CultureInfo cultureInfo) => GetString(labelNo);
            public string GetString(string name, CultureInfo cultureInfo) => name;
        }
    }

    /// <summary>
    /// A minimal module: its type and family are the same given string, and its uid is always 1.
    /// </summary>
    class TestModule : IJetModule
    {
        public TestModule(string family) { ModuleFamily = family; }
        public string Name => "Module 1";
        public string ModuleType => ModuleFamily;
        public string ModuleFamily { get; }
        public int Uid => 1;
    }

    public class SetupFrameworkTests
    {
        /// <summary>
        /// The layout is read only once per run; the lock keeps two callers from reading it at the
        /// same time, and the flag records that it was done.
        /// </summary>
        static readonly object ConfigLock = new object();
        static bool _configRead;

        static TestSetup ShowSetup(string family, Form form)
        {
            lock (ConfigLock)
            {
                if (!_configRead)
                    TestSetup.ReadConfig();
                _configRead = true;
            }
            var setup = new TestSetup { Dock = DockStyle.Fill };
            form.Controls.Add(setup);
            // The form is shown before SetHardware, so the pages are built into a visible form.
            form.Show();
            setup.SetHardware(new TestModule(family), null);
            return setup;
        }

        [Fact]
        public void PagesOfTheModuleFamilyComeFromTheSetupLayout()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(700, 400), Text = "Setup" })
            {
                var setup = ShowSetup("TestFamily", form);

                // Topic ids are path-like: the root \Controller with two child pages. Ordering
                // makes the check independent of the build order.
                Assert.Equal(new[] { @"\Controller", @"\Controller\Ethernet", @"\Controller\Gauge" }, setup.Topics.Select(t => t.ID).OrderBy(id => id));
                Assert.Equal(@"\Controller", setup.RootTopicName);
                Assert.True(setup.ShowTopicById(@"\Controller\Gauge"));
                // Find with true searches nested controls; a page carries its topic id as its
                // name, so exactly one control answers to it.
                Assert.IsType<GaugeSetupPage>(form.Controls.Find(@"\Controller\Gauge", true).Single());
                Assert.True(setup.ShowTopicById(@"\Controller"));
                // The root topic is shown as the framework's overview page.
                Assert.IsType<SetupOverviewPage>(form.Controls.Find(@"\Controller", true).Single());
                setup.ShowTopicById(@"\Unknown"); // an unknown topic hides the page
                // The return value is ignored here; the unknown id must leave the empty topic
                // current.
                Assert.Equal(SetupTopic.EmptyTopic, setup.CurrentTopic);
            }
        }

        /// <summary>
        /// Walks the whole control tree depth first, each parent before its children, because pages
        /// can sit at any depth.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void RebuiltPagesLeaveNoPageShown()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(700, 400), Text = "Setup" })
            {
                var setup = ShowSetup("TestFamily", form);
                Assert.True(setup.ShowTopicById(@"\Controller\Gauge"));

                // Calling SetHardware again on the same container rebuilds its pages; the gauge
                // page shown before must be gone and no topic selected.
                setup.SetHardware(new TestModule("TestFamily"), null); // the pages are built anew

                Assert.Equal(SetupTopic.EmptyTopic, setup.CurrentTopic);
                Assert.Empty(Descendants(form).OfType<GaugeSetupPage>());
            }
        }

        [Fact]
        public void AValidModuleAfterAnInvalidOneShowsItsHeader()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(700, 400), Text = "Setup" })
            {
                var setup = ShowSetup("OtherFamily", form);
                // After the error page, a valid module must rebuild the normal pages and make the
                // header page visible again.
                setup.SetHardware(new TestModule("TestFamily"), null);

                Assert.True(Descendants(form).OfType<HeaderSetupPage>().Single().Visible);
            }
        }

        [Fact]
        public void AnInvalidModuleGetsTheErrorPage()
        {
            using (var form = new Form())
            {
                var setup = ShowSetup("OtherFamily", form);

                // For the refused family, the error page is the only topic, named by the id of the
                // error descriptor.
                Assert.Equal("Error", setup.Topics.Single().ID);
                Assert.Equal("No setup for this module", Descendants(form).OfType<SetupErrorPage>().Single().Text);
            }
        }
    }
}
