/*
 * Adds a "Check..." button that summarizes three axis-setting checks: the PWM frequency against
 * the drive type and motor values, the maximum motor speed against the required speed, and the
 * maximum number of motor revolutions against the required number. UpdateBindings must run first,
 * because it creates the data items and fills the button's context menu. After that,
 * OnValueChanged reruns every check and updates the warning panel, the warning count, the tooltip
 * and the colour of each menu item. Clicking the button or any part of its warning overlay opens
 * the menu, and each menu entry opens the dialog for its own check.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using static Solnolia.Motion.MotionResources;
using SetupResources = Solnolia.Controls.Setup.SetupResources;

using System;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSettingsCheck : JetSetupControl
    {
        #region Fields

        /// <summary>
        /// These four objects are created in code rather than through the designer's components
        /// container, so the Disposed handler in the constructor has to release the tooltip and the
        /// context menu.
        /// </summary>
        private readonly System.Windows.Forms.ToolTip _tooltip;
        private readonly System.Windows.Forms.ToolStripMenuItem _miPwmFrequency;
        private readonly System.Windows.Forms.ToolStripMenuItem _miCheckSpeedSettings;
        private readonly System.Windows.Forms.ToolStripMenuItem _miCheckTravelRange;

        /// <summary>
        /// These are set by UpdateBindings. OnValueChanged and the dialog methods check each one
        /// for null and skip any check whose items are not all set.
        /// </summary>
        private ISetupControlContext _setupContext;
        private IJetDataItem<double> _inductance;
        private IJetDataItem<double> _resistance;
        private IJetDataItem<int> _pwmFrequency;
        private IJetDataItem<string> _driveType;
        private IJetDataItem<int> _maxMotorSpeed;
        private IJetDataItem<double> _requiredMotorSpeed;
        private IJetDataItem<double> _requiredNoOfMotorRevolutions;
        private IJetDataItem<int> _maxNoOfMotorRevolutions;
        #endregion Fields

        #region Constructors

        public AxisSettingsCheck()
        {
            // The tooltip is created before InitializeComponent, so it already exists if anything
            // during setup reaches OnValueChanged.
            _tooltip = new System.Windows.Forms.ToolTip();

            InitializeComponent();

            picWarning.Image = SetupResources.IconWarning;
            // The warning panel stays hidden until OnValueChanged finds at least one failing
            // check.
            pnlWarning.Visible = false;

            _miPwmFrequency = new System.Windows.Forms.ToolStripMenuItem(Strings.GetString(StringLNG.LNG_7222), null, (sender, args) => ShowDialogPwmFrequency());

            _miCheckSpeedSettings = new System.Windows.Forms.ToolStripMenuItem(Strings.GetString(StringLNG.LNG_100001), null, (sender, args) => ShowDialogSpeed());

            _miCheckTravelRange = new System.Windows.Forms.ToolStripMenuItem(Strings.GetString(StringLNG.LNG_100006), null, (sender, args) => ShowDialogTravelRange());

            lblButtonText.Text = Strings.GetString(StringLNG.LNG_100000);

            btnCheck.Text = Strings.GetString(StringLNG.LNG_100000);
            btnCheck.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            // The button stays disabled until UpdateBindings has put items into the context menu.
            btnCheck.Enabled = false;

            Disposed += (a, b) =>
            {
                _tooltip.Dispose();
                btnCheck.ContextMenuStrip.Dispose();
            };
        }

        #endregion Constructors

        #region Methods

        protected override void HandleDpiScaling()
        {
            // The warning icon is sized from the count label's height, with a floor of 2. For
            // example, a height of 22 gives 20, a box of 22x20 (20*8/7 = 22 by integer division)
            // and an image of 19x19.
            int warnImageHeight = Math.Max(lblCount.Height-2, 2);
            var pSize = new Size(warnImageHeight*8/7, warnImageHeight);
            var iSize = new Size(warnImageHeight-1, warnImageHeight-1);
            picWarning.Size = pSize;
            picWarning.Image = ScaleImage(SetupResources.IconWarning, iSize);
        }

        /// <summary>
        /// The order of the Add calls sets the menu order: travel range, then PWM, then speed. Each
        /// data-item group is created just before its menu entry is added.
        /// </summary>
        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            _setupContext = setupContext;

            // JM2xx axes read their required values from VIRT.JMAxis items, and every other
            // category reads them from VIRT.MCAxis.
            string requiredMotorSpeedItem = AxisUtilities.GetAxisCategory(setupContext.DataSource) == AxisCategory.JM2xx ? "VIRT.JMAxis.RequiredMotorSpeed" : "VIRT.MCAxis.RequiredMotorSpeed";
            string requiredNoOfMotorRevolutionsItem = AxisUtilities.GetAxisCategory(setupContext.DataSource) == AxisCategory.JM2xx ? "VIRT.JMAxis.RequiredNoOfMotorRevolutions" : "VIRT.MCAxis.RequiredNoOfMotorRevolutions";

            CreateDataItem(setupContext, "VIRT.Drive.MaxNoOfPresMotorRevs", out _maxNoOfMotorRevolutions);
            CreateDataItem(setupContext, requiredNoOfMotorRevolutionsItem, out _requiredNoOfMotorRevolutions);
            btnCheck.ContextMenuStrip.Items.Add(_miCheckTravelRange);

            CreateDataItem(setupContext, "VIRT.Config.Axis.DriveType", out _driveType);
            CreateDataItem(setupContext, "DR611", out _inductance);
            CreateDataItem(setupContext, "DR612", out _resistance);
            CreateDataItem(setupContext, "DR508", out _pwmFrequency);
            btnCheck.ContextMenuStrip.Items.Add(_miPwmFrequency);

            CreateDataItem(setupContext, "DR118", out _maxMotorSpeed);
            CreateDataItem(setupContext, requiredMotorSpeedItem, out _requiredMotorSpeed);
            btnCheck.ContextMenuStrip.Items.Add(_miCheckSpeedSettings);

            btnCheck.Enabled = btnCheck.ContextMenuStrip.Items.Count > 0;
        }

        /// <summary>
        /// All three checks are recomputed from the current values whatever item changed, so
        /// jetItem itself is never read.
        /// </summary>
        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            var buf = new StringBuilder();

            var warn = false;
            int count = 0;

            // warn is still false here, so inside this block it holds only the PWM result. The
            // later checks can set it to true but never back to false.
            if (_driveType != null && _pwmFrequency != null && _inductance != null && _resistance != null)
            {
                var driveType = DriveType.Get(_driveType.Value);

                // There are three ways to fail. 16 kHz is recommended but the frequency is not 16.
                // 16 kHz is not recommended but the frequency is above 8. Or the frequency is not
                // a valid value for its item.
                warn |= DriveTypeX.Is16kHzRecommended(driveType, _inductance.Value, _resistance.Value) && !(_pwmFrequency.Value == 16);
                warn |= DriveTypeX.Is16kHzNotRecommended(driveType) && _pwmFrequency.Value > 8;
                warn |= !_pwmFrequency.IsValidValue(_pwmFrequency.Value);

                if (warn)
                {
                    _miPwmFrequency.Image = SetupResources.IconWarning;
                    _miPwmFrequency.ForeColor = Color.Red;

                    buf.AppendLine("PWM-Einstellungen prüfen");
                    count++;
                }
                else
                {
                    _miPwmFrequency.Image = null;
                    _miPwmFrequency.ForeColor = Color.Black;
                }
            }

            // A maximum speed equal to the required speed passes, and only a strictly smaller
            // maximum warns. The same holds for the revolutions check below.
            if (_maxMotorSpeed != null && _requiredMotorSpeed != null)
            {
                if (_maxMotorSpeed.Value < _requiredMotorSpeed.Value)
                {
                    _miCheckSpeedSettings.Image = SetupResources.IconWarning;
                    _miCheckSpeedSettings.ForeColor = Color.Red;

                    warn = true;
                    buf.AppendLine(Strings.GetString(StringLNG.LNG_100003));
                    count++;
                }
                else
                {
                    _miCheckSpeedSettings.Image = null;
                    _miCheckSpeedSettings.ForeColor = Color.Black;
                }
            }

            if (_maxNoOfMotorRevolutions != null && _requiredNoOfMotorRevolutions != null)
            {
                if (_maxNoOfMotorRevolutions.Value < _requiredNoOfMotorRevolutions.Value)
                {
                    _miCheckTravelRange.Image = SetupResources.IconWarning;
                    _miCheckTravelRange.ForeColor = Color.Red;

                    warn = true;
                    buf.AppendLine(Strings.GetString(StringLNG.LNG_100007));
                    count++;
                }
                else
                {
                    _miCheckTravelRange.Image = null;
                    _miCheckTravelRange.ForeColor = Color.Black;
                }
            }

            pnlWarning.Visible = warn;

            // The invariant culture keeps the digits of the count free of any locale formatting.
            lblCount.Text = count.ToString(CultureInfo.InvariantCulture);

            string text = buf.ToString();

            _tooltip.SetToolTip(btnCheck, string.IsNullOrEmpty(text) ? string.Empty : text);
            // The button text and the overlay label share one colour, so the warning state shows
            // whichever of the two is on top.
            btnCheck.ForeColor = warn ? Color.Red : Color.Black;
            lblButtonText.ForeColor = warn ? Color.Red : Color.Black;
        }

        /// <summary>
        /// The button, the panel, both labels and the picture all route to this handler. The menu
        /// is shown at the mouse position, not anchored to the button.
        /// </summary>
        private void OnCheckClicked(object sender, EventArgs e)
        {
            if (btnCheck.ContextMenuStrip.Items.Count > 0)
            {
                btnCheck.ContextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// The return value reports whether a dialog was shown. The menu lambdas ignore it.
        /// _setupContext is set, because these menu entries exist only after UpdateBindings.
        /// </summary>
        private bool ShowDialogPwmFrequency()
        {
            bool result = false;

            if (null != _driveType && null != _pwmFrequency)
            {
                var axisCategory = AxisUtilities.GetAxisCategory(_setupContext.DataSource);

                AxisCheckPwmFrequency.ShowDialog(this, _setupContext, axisCategory);

                result = true;
            }

            return result;
        }

        private bool ShowDialogSpeed()
        {
            bool result = false;

            if (null != _maxMotorSpeed && null != _requiredMotorSpeed)
            {
                // The speed dialog gets a warning message only while the speed check fails, and an
                // empty string otherwise.
                var warningMsg = _maxMotorSpeed.Value < _requiredMotorSpeed.Value ? Strings.GetString(StringLNG.LNG_71102) : string.Empty;
                var axisCategory = AxisUtilities.GetAxisCategory(_setupContext.DataSource);

                AxisMechanismMotorCheckSpeed.ShowDialog(this, _setupContext.DataSource, axisCategory, warningMsg);

                result = true;
            }

            return result;
        }

        private bool ShowDialogTravelRange()
        {
            bool result = false;

            if (null != _maxNoOfMotorRevolutions && null != _requiredNoOfMotorRevolutions)
            {
                // The travel-range dialog reuses the same localized text that OnValueChanged puts
                // in the tooltip for this check.
                var warningMsg = _maxNoOfMotorRevolutions.Value < _requiredNoOfMotorRevolutions.Value ? Strings.GetString(StringLNG.LNG_100007) : string.Empty;
                var axisCategory = AxisUtilities.GetAxisCategory(_setupContext.DataSource);

                AxisMechanismMotorCheckTravelRange.ShowDialog(this, _setupContext.DataSource, axisCategory, warningMsg);

                result = true;
            }

            return result;
        }

        #endregion Methods
    }
}
