/*
 * Shows a small info image that appears only when the bound motor type has alternative settings,
 * and opens a motor information dialog near the cursor when clicked. UpdateBindings binds the
 * drive type item by a fixed ID and the motor type item by the JetID property, so JetID must be
 * set first. OnValueChanged toggles visibility only for motor type changes. The click handler
 * reads both items to choose which parameter set the dialog shows. Motor types None and Virtual
 * hide the icon and are ignored on click.
 */
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Controls.Design;

namespace Solnolia.Motion.Setup.Controls
{
    public partial class JetMotorInfoIcon : JetSetupControl
    {
        private IJetDataItem<string> _driveType = null;
        private IJetDataItem<int> _motorType = null;
        private string _idMotorType = null;

        private void SetImage(Image image)
        {
            // Passes the control's current size to ScaleImage and shows the result.
            pbInfo.Image = ScaleImage(image, this.Size);
        }

        #region Constructor

        public JetMotorInfoIcon()
        {
            InitializeComponent();
            // Stays hidden until a motor type value arrives that qualifies.
            pbInfo.Visible = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// After a DPI change the picture box is stretched over the whole control and its current
        /// image is scaled again to the new size.
        /// </summary>
        protected override void HandleDpiScaling()
        {
            pbInfo.Location = new Point(0, 0);
            pbInfo.Size = this.Size;
            SetImage(pbInfo.Image);
        }

        [Browsable(true)]
        [Category("Data")]
        [Editor(typeof(JetIDPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string JetID
        {
            // This is the ID of the motor type item; the drive type item always uses a fixed ID.
            get { return _idMotorType; }
            set { _idMotorType = value; }
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            CreateDataItem(setupContext, "VIRT.Config.Axis.DriveType", out _driveType);

            CreateDataItem(setupContext, _idMotorType, out _motorType);
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            if(jetItem == _motorType)
            {
                int motorID = _motorType.Value;

                // None and Virtual have no motor record to check.
                if(motorID == (int)Model.MotorType.None || motorID == (int)Model.MotorType.Virtual)
                {
                    pbInfo.Visible = false;
                    return;
                }

                Motor motor = Motor.Get(motorID);

                // An ID that Motor.Get does not resolve also hides the icon.
                pbInfo.Visible = motor != null && motor.HasAlternativeSettings;
            }
        }

        #endregion

        #region Private Methods

        private void OnIconClicked(object sender, EventArgs e)
        {
            int motorType = _motorType.Value;

            // Repeats the guard because the click uses the value current at click time.
            if( motorType == (int)Model.MotorType.None ||
                motorType == (int)Model.MotorType.Virtual)
                return;

            Motor motor = Motor.Get(motorType);
            Common.Hardware.DriveType driveType = Common.Hardware.DriveType.Get(_driveType.Value);

            bool is400VDevice = MotionUtilities.Is400VDevice(driveType);
            // Alternative parameters apply when the motor's DCLinkVoltage does not match the
            // device class. Example: a 400 V device with a motor at 320 gives true, and with a
            // motor at 560 gives false. A non-400 V device gives true only for a motor at 560.
            bool showAlternativeMotorParam = (is400VDevice && motor.DCLinkVoltage != 560) || (!is400VDevice && motor.DCLinkVoltage == 560);

            Form infoDialog = new JetMotorInfoDialog(motor, showAlternativeMotorParam, driveType.IsJetMove1xx || driveType.IsJetMove2xx);
            infoDialog.Location = CalculateStartPosition(Cursor.Position, infoDialog);
            // Manual start position keeps the computed location instead of letting the framework
            // place the dialog.
            infoDialog.StartPosition = FormStartPosition.Manual;
            infoDialog.SetDesktopLocation(infoDialog.Location.X, infoDialog.Location.Y);

            infoDialog.ShowDialog(this);
        }

        /// <summary>
        /// Correct the start position of the JetMotorInfoDialog, so the dialog will not cross the screen.
        /// </summary>
        /// <param name="position">The position of the screen where the form has to start.</param>
        /// <param name="form">The form</param>
        /// <returns>The corrected position of the form</returns>
        private static Point CalculateStartPosition(Point position, Form form)
        {
            Rectangle screen = Screen.GetWorkingArea(position);
            // Shifts the form left or up only, keeping it 10 px inside the working area. Example:
            // a screen from 0 to 1920, a form 400 wide and the cursor at x 1700 give min(1700,
            // 1920 - 410) = 1510.
            int x = Math.Min(position.X, screen.X + screen.Width - (form.Size.Width + 10));
            int y = Math.Min(position.Y, screen.Y + screen.Height - (form.Size.Height + 10));

            return new Point(x, y);
        }
        #endregion
    }
}
