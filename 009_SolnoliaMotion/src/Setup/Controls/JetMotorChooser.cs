/*
 * Shows a label, a combo box and an info icon that are all bound to one fixed data item, and lets
 * the user open a details dialog for the selected motor. The constructor pins the item ID on the
 * control and on both child controls. UpdateBindings then binds the children and creates a second
 * item for the drive type. OnValueChanged caches the chosen motor ID and shows the icon only for a
 * motor that is neither unknown nor external and whose data model reports alternative settings.
 * The icon click reads that cached ID and the drive-type value to build the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls
{

    /// <summary>
    /// User control displaying the motor of an axis.
    /// The user can choose different motors for the corresponding axis.
    /// </summary>
    public class JetMotorChooser : JetDataItemControl
    {
        /// <summary>
        /// Short designator for the related item.
        /// </summary>
        private const string MOTOR_DATA_ITEM_ID = "DR610";

        /// <summary>
        /// Last motor ID received from the bound item. It stays 0 until OnValueChanged runs, and
        /// both the icon visibility and the click handler depend on it.
        /// </summary>
        private int _motorId;
        /// <summary>
        /// Created in UpdateBindings, so it is null until bindings have been updated. OnIconClicked
        /// reads its value at click time.
        /// </summary>
        private IJetDataItem<string> _driveType;

        private IContainer components;
        private JetNameLabel lblMotor;
        private JetComboBox cbMotor;
        private PictureBox pbInfo;

        public JetMotorChooser()
        {
            InitializeComponent();
            _motorId = 0;
            // Sets the ID through base directly, because this class's own setter only validates
            // and never stores a value.
            base.JetID = MOTOR_DATA_ITEM_ID;
            lblMotor.JetID = MOTOR_DATA_ITEM_ID;
            cbMotor.JetID = MOTOR_DATA_ITEM_ID;
        }

        [Browsable(false)]
        public override string JetID
        {
            set
            {
                // The setter rejects any other ID with an ArgumentException and stores nothing, so
                // the ID set in the constructor stays in effect.
                if (!value.Equals(MOTOR_DATA_ITEM_ID))
                {
                    throw new System.ArgumentException(
                        string.Format("Only JetID '{0}' supported by this control!", MOTOR_DATA_ITEM_ID));
                }
            }
            get { return base.JetID; }
        }

        /// <summary>
        /// Binds the items from the specified context to this control.
        /// </summary>
        /// <param name="setupContext">The setup context.</param>
        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            base.UpdateBindings(setupContext);
            lblMotor.UpdateBindings(setupContext);
            cbMotor.UpdateBindings(setupContext);
            // Created after the child controls are bound. Its value is read only when the info
            // icon is clicked.
            CreateDataItem(setupContext, "VIRT.Config.Axis.DriveType", out _driveType);
        }

        /// <summary>
        /// Override this method to react on value changes of any item the control is connected with via attribute.
        /// </summary>
        /// <param name="jetItem">The item which value has changed.</param>
        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            // Reacts only to the motor item. The cast below assumes that item carries an int
            // value.
            if (jetItem.ItemInfo.ID.Equals(MOTOR_DATA_ITEM_ID))
            {
                var motorItem = (IJetDataItem<int>)(object)jetItem;
                _motorId = motorItem.Value;
                // For the unknown or external motor ID, the icon is hidden and Motor.Get is never
                // called.
                if (_motorId == Motor.ID_UNKNOWN_MOTOR || _motorId == Motor.ID_EXTERNAL_MOTOR)
                {
                    pbInfo.Visible = false;
                    return;
                }

                var dataModel = Motor.Get(_motorId);
                // A null lookup result also hides the icon.
                pbInfo.Visible = dataModel != null && dataModel.HasAlternativeSettings;
            }
        }

        private void OnIconClicked(object sender, EventArgs e)
        {
            // Same guard as in OnValueChanged, so no dialog opens for the unknown or external ID.
            if (_motorId == Motor.ID_UNKNOWN_MOTOR || _motorId == Motor.ID_EXTERNAL_MOTOR)
            {
                return;
            }

            var motor = Motor.Get(_motorId);
            var driveType = DriveType.Get(_driveType.Value);
            var rightDcLinkVoltage560 = MotionUtilities.Is400VDevice(driveType);
            // The flag is set when the device check and the motor's DCLinkVoltage disagree about
            // 560. That is either a 400V device with a motor value other than 560, or a non-400V
            // device with a motor value of 560.
            var showDcLinkInformation = rightDcLinkVoltage560 && motor.DCLinkVoltage != 560 ||
                                        !rightDcLinkVoltage560 && motor.DCLinkVoltage == 560;
            Form dlg = new JetMotorInfoDialog(motor, showDcLinkInformation, driveType.IsJetMove1xx || driveType.IsJetMove2xx);
            dlg.Location = CalculateStartPosition(Cursor.Position, dlg);
            // WinForms honours a preset Location only with a Manual start position, so this is
            // needed for the computed position to take effect.
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.SetDesktopLocation(dlg.Location.X, dlg.Location.Y);
            dlg.ShowDialog(this);
        }

        private static Point CalculateStartPosition(Point position, Form form)
        {
            var workingArea = Screen.GetWorkingArea(position);
            // Clamps the position so the dialog plus a 10-pixel margin stays inside the working
            // area. Only the right and bottom edges are clamped. Example: with a working area 1920
            // wide at X 0, a form 400 wide and the cursor at X 1800, x = min(1800, 1920 - 410) =
            // 1510.
            var x = Math.Min(position.X, workingArea.X + workingArea.Width - (form.Size.Width + 10));
            var y = Math.Min(position.Y, workingArea.Y + workingArea.Height - (form.Size.Height + 10));
            return new Point(x, y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(JetMotorChooser));
            lblMotor = new JetNameLabel();
            cbMotor = new JetComboBox();
            pbInfo = new PictureBox();
            ((ISupportInitialize)pbInfo).BeginInit();
            SuspendLayout();
            // 
            // lblMotor
            // 
            lblMotor.DragDropText = null;
            lblMotor.JetID = null;
            lblMotor.Location = new Point(0, 0);
            lblMotor.Margin = new Padding(5, 5, 5, 5);
            lblMotor.Name = "lblMotor";
            lblMotor.Size = new Size(187, 30);
            lblMotor.TabIndex = 0;
            lblMotor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbMotor
            // 
            cbMotor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbMotor.JetID = null;
            cbMotor.Location = new Point(193, 0);
            cbMotor.Margin = new Padding(5, 5, 5, 5);
            cbMotor.Name = "cbMotor";
            cbMotor.Size = new Size(240, 30);
            cbMotor.TabIndex = 1;
            cbMotor.Value = 0;
            // 
            // pbInfo
            // 
            pbInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pbInfo.Image = (Image)resources.GetObject("pbInfo.Image");
            pbInfo.Location = new Point(440, 0);
            pbInfo.Margin = new Padding(4, 4, 4, 4);
            pbInfo.Name = "pbInfo";
            pbInfo.Size = new Size(27, 25);
            pbInfo.SizeMode = PictureBoxSizeMode.StretchImage;
            pbInfo.TabIndex = 2;
            pbInfo.TabStop = false;
            pbInfo.Click += OnIconClicked;
            // 
            // JetMotorChooser
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pbInfo);
            Controls.Add(cbMotor);
            Controls.Add(lblMotor);
            Margin = new Padding(4, 4, 4, 4);
            Name = "JetMotorChooser";
            Size = new Size(467, 30);
            ((ISupportInitialize)pbInfo).EndInit();
            ResumeLayout(false);
        }
    }
}
