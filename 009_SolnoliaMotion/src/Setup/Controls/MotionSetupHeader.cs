/*
 * Header strip of a setup page with a title label, command buttons, a hidden warning button and a
 * picture showing connection state. The constructor overwrites the buttons' designer JetIDs with
 * values from an alias-to-ID map. The public constructor passes a map of empty strings, while
 * derived classes supply their own map through the protected constructor. The warning button's
 * visibility moves and recolors the title, and SetConnectionState sets the status picture and
 * background colors together.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Common.Jet32;
using Solnolia.Controls.Setup;
using Solnolia.Controls.Properties;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace Solnolia.Motion.Setup.Controls
{
    public partial class MotionSetupHeader : SetupPage
    {
        /// <summary>
        /// Keys of the JetID map; the constructor reads only the seven command aliases, not the two
        /// status items.
        /// </summary>
        protected enum ItemAlias
        {
            CmdUpdateAxisType = 1,
            CmdLoad = 2,
            CmdSave = 3,
            CmdDownload = 4,
            CmdUpload = 5,
            CmdShowHelp = 6,
            CmdEditSettings = 7,

            StatusItemMotion = 8,
            StatusItemDrive = 9,
        }

        /// <summary>
        /// Maps every alias to an empty string, so the parameterless constructor leaves every
        /// button JetID empty.
        /// </summary>
        private static readonly Dictionary<ItemAlias, string> DUMMY_MAP;

        static MotionSetupHeader()
        {
            DUMMY_MAP = new Dictionary<ItemAlias, string>();
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.CmdUpdateAxisType, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.CmdLoad, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.CmdSave, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.CmdDownload, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.CmdUpload, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.CmdShowHelp, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.CmdEditSettings, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.StatusItemMotion, string.Empty);
            DUMMY_MAP.Add(MotionSetupHeader.ItemAlias.StatusItemDrive, string.Empty);
        }

        public MotionSetupHeader() : this( DUMMY_MAP )
        {
        }

        /// <summary>
        /// Must contain all seven command aliases, or the constructor's indexer throws
        /// KeyNotFoundException.
        /// </summary>
        protected readonly IDictionary<ItemAlias, string> _map;

        protected MotionSetupHeader(IDictionary<ItemAlias, string> map)
        {
            // Has to run first, since the buttons and label used below are created there.
            InitializeComponent();

            _map = map;
            // Replaces the JetIDs assigned in the designer.
            btnWarning.JetID = _map[ItemAlias.CmdUpdateAxisType];
            btnLoad.JetID = _map[ItemAlias.CmdLoad];
            btnSave.JetID = _map[ItemAlias.CmdSave];
            btnDownload.JetID = _map[ItemAlias.CmdDownload];
            btnUpload.JetID = _map[ItemAlias.CmdUpload];
            btnShowHelp.JetID = _map[ItemAlias.CmdShowHelp];
            btnEditSettings.JetID = _map[ItemAlias.CmdEditSettings];

            // Clears the "<title>" placeholder from the designer.
            Title = string.Empty;

            Bitmap boptOpen = Solnolia.Motion.Properties.Resources.ButtonLoad;
            Bitmap boptSave = Solnolia.Motion.Properties.Resources.ButtonSave;
            Bitmap boptUpload = Solnolia.Motion.Properties.Resources.ButtonUpload;
            Bitmap boptDownload = Solnolia.Controls.Properties.Resources.Download;
            Bitmap boptHelp = Solnolia.Motion.Properties.Resources.ButtonHelp;
            Bitmap boptSettings = Solnolia.Controls.Properties.Resources.Properties;

            btnLoad.Image = boptOpen;
            btnSave.Image = boptSave;
            btnUpload.Image = boptUpload;
            btnDownload.Image = boptDownload;
            btnShowHelp.Image = boptHelp;
            btnEditSettings.Image = boptSettings;

            picOnline.Image = Solnolia.Controls.Properties.Resources.offline;

            // Raises the buttons above the title label in z-order so they stay on top where the
            // label overlaps them, as the 344-pixel-wide label does once it is moved left.
            btnLoad.BringToFront();
            btnSave.BringToFront();
            btnDownload.BringToFront();
            btnUpload.BringToFront();
            btnShowHelp.BringToFront();
            btnEditSettings.BringToFront();

            Image warningImage = Solnolia.Controls.Properties.Resources.WarningIcon.ToBitmap();
            this.btnWarning.Image = warningImage;
            this.btnWarning.BringToFront();
            // Hidden before the handler is attached, so this assignment does not fire it; that is
            // why OnWarningVisibilityChanged is called explicitly at the end.
            this.btnWarning.Visible = false;
            this.btnWarning.VisibleChanged += (sender, args) => {
                OnWarningVisibilityChanged();
            };
            // Starts in the offline look until a derived class reports another state.
            SetConnectionState(JetConnectionState.Offline);
            OnWarningVisibilityChanged();
        }

        private void OnWarningVisibilityChanged()
        {
            this.SuspendLayout();
            if (btnWarning.Visible)
            {
                // Warning shown: title shifted to x=28 to clear the button and turned red; hidden:
                // x=4 and black.
                lblTitle.Location = new Point(28, 2);
                lblTitle.ForeColor = Color.Red;
            }
            else
            {
                lblTitle.Location = new Point(4, 2);
                lblTitle.ForeColor = Color.Black;
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Any state other than Online or Broken gets the offline image and colors.
        /// </summary>
        protected void SetConnectionState(JetConnectionState connState)
        {
            switch (connState)
            {
                case JetConnectionState.Online:
                    picOnline.Image = Solnolia.Controls.Properties.Resources.online;
                    picOnline.BackColor = SetupColors.OnlineBackground;
                    this.BackColor = SetupColors.OnlineBackground;
                    break;
                case JetConnectionState.Broken:
                    picOnline.Image = Solnolia.Motion.Properties.Resources.StateBroken;
                    picOnline.BackColor = SetupColors.DisconnectedBackground;
                    this.BackColor = SetupColors.DisconnectedBackground;
                    break;
                case JetConnectionState.Offline:
                default:
                    picOnline.Image = Solnolia.Controls.Properties.Resources.offline;
                    picOnline.BackColor = SystemColors.ControlDark;
                    this.BackColor = SystemColors.ControlDark;
                    break;
            }
        }

        public string Title
        {
            get
            {
                return this.lblTitle.Text;
            }

            set
            {
                // Null is stored as an empty string.
                this.lblTitle.Text = value ?? string.Empty;
            }
        }

        protected void SetGlobalContextMenu(ContextMenuStrip contextMenuStrip)
        {
            // Only the title label receives the menu; the buttons and picture keep their own.
            this.lblTitle.ContextMenuStrip = contextMenuStrip;
        }


    }
}
