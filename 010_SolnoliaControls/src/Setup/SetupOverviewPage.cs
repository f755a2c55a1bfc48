/*
 * Builds an overview page from a SetupPage XML element, whose name becomes the title. Each
 * available child SetupPage becomes a rounded tile carrying a link. Clicking a link writes its
 * navigation path into the current-page data item fetched in UpdateBindings, so UpdateBindings
 * must run before any link is clicked.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Setup;

namespace Solnolia.Controls.Setup
{
    public partial class SetupOverviewPage : SetupPage
    {
        /// <summary>
        /// Key of the data item that OnLinkClicked writes navigation paths into.
        /// </summary>
        public const string CONFIG_CURRENTPAGE = "VIRT.Config.CurrentPage";

        private IJetDataItem<string> _currentPage;

        public SetupOverviewPage()
        {
            InitializeComponent();
        }

        public SetupOverviewPage(string navigationPath, XmlNode xmlSetupPage) : this()
        {
            var title = XmlUtilities.GetValue(xmlSetupPage, "@name", string.Empty);
            lblTitle.Text = title;
            SuspendLayout();

            var pages = XmlUtilities.SelectNodes(xmlSetupPage, "./SetupPage").Where(IsAvailable).ToList();
            // At most 12 tiles are laid out, in two columns of six; any further available pages
            // are not shown.
            for (int i = 0; i < Math.Min(12, pages.Count); i++)
            {
                var xmlTopic = pages[i];

                // The column is i/6, with columns 362 pixels apart, and the row is i%6, with rows
                // 60 pixels apart starting one row below the title. For i=7 with the title at
                // (12,12), x = 12+362 = 374 and y = 12+2*60 = 132.
                var x = lblTitle.Location.X + (i/6)*362;
                var y = lblTitle.Location.Y + (1 + i%6)*60;
                string name = XmlUtilities.GetValue(xmlTopic, "@name", string.Empty);

                var rr = new RoundRectangle
                    {
                        BackColor = SystemColors.Control,
                        FillColor = Color.SteelBlue,
                        Location = new Point(x, y),
                        Name = "rr" + i,
                        Radius = 30,
                        Size = new Size(250, 40),
                        TabIndex = 0,
                    };
                Controls.Add(rr);

                // The tag holds a backslash, navigationPath, a backslash and the page name; this
                // is the value written on click.
                var linkLabel = new LinkLabel
                    {
                        AutoSize = true,
                        BackColor = Color.SteelBlue,
                        Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0))),
                        LinkColor = SystemColors.ControlLight,
                        Location = new Point(x + 17, y + 13),
                        Name = "linkLabel" + i,
                        Size = new Size(65, 16),
                        TabIndex = i + 1,
                        TabStop = true,
                        Tag = "\\" + navigationPath + "\\" + name,
                        Text = name
                    };
                Controls.Add(linkLabel);
                linkLabel.LinkClicked += OnLinkClicked;
                linkLabel.BringToFront();
            }

            ResumeLayout();
        }

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);
            // A non-null item of any other type makes this cast throw InvalidCastException.
            _currentPage = (IJetDataItem<string>) setupDataSource.DataSource.GetDataItem(CONFIG_CURRENTPAGE);
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var label = sender as LinkLabel;
            if (label != null && label.Tag is string)
            {
                var navigationPath = (string) label.Tag;
                if (!string.IsNullOrEmpty(navigationPath))
                    _currentPage.Value = navigationPath;
            }
        }

        private bool IsAvailable(XmlNode xmlSetupPage)
        {
            var registryKey = XmlUtilities.GetValue<string>(xmlSetupPage, "@switch");
            // Pages without a switch attribute are always shown. A page with one is shown only
            // when the registry value it names under Motion\Eval is exactly "yes", and "no" is
            // assumed when that value is absent.
            return string.IsNullOrEmpty(registryKey) || 
                   RegistryHelper.GetValue(@"Motion\Eval", registryKey, "no").Equals("yes");
        }
    }
}
