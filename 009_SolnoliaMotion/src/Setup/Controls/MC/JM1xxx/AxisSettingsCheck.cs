/*
 * Shows a compact check button that compares required axis values against motor limits and flags
 * each limit that is exceeded. UpdateBindings creates the paired data items and adds one
 * context-menu entry per pair; the torque pair is added only when the torque check option is on,
 * so otherwise its fields stay null and that check is skipped. Each OnValueChanged call
 * re-evaluates every bound pair, colours the matching menu entry, and updates the warning panel,
 * error count and tooltip. Clicking the button or any part of the warning overlay opens the menu,
 * whose entries open the matching detail dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using SetupResources = Solnolia.Controls.Setup.SetupResources;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Class for control AxisSettingsCheck
    /// </summary>
    public class AxisSettingsCheck : JetSetupControl
    {
        /// <summary>
        /// Created in code rather than through components, so it is disposed by the Disposed
        /// handler set up in the constructor.
        /// </summary>
        private readonly ToolTip _tooltip;
        private readonly ToolStripMenuItem _miCheckSpeedSettings;
        private readonly ToolStripMenuItem _miCheckTorqueSettings;
        private readonly ToolStripMenuItem _miCheckTravelRange;

        /// <summary>
        /// Kept from UpdateBindings so the dialog methods can reach its DataSource; it stays null
        /// until UpdateBindings runs.
        /// </summary>
        private ISetupControlContext _setupContext;
        private IJetDataItem<double> _maxMotorSpeed;
        private IJetDataItem<double> _requiredMotorSpeed;
        private IJetDataItem<double> _maxMotorTorque;
        private IJetDataItem<double> _requiredMotorTorque;
        private IJetDataItem<double> _requiredNoOfMotorRevolutions;
        /// <summary>
        /// Integer-typed, unlike its required counterpart; the comparison in OnValueChanged
        /// promotes it to double.
        /// </summary>
        private IJetDataItem<int> _maxNoOfMotorRevolutions;

        private IContainer components;
        private Button btnCheck;
        private Label lblCount;
        private PictureBox picWarning;
        private Panel pnlWarning;
        private Label lblButtonText;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AxisSettingsCheck()
        {
            _tooltip = new ToolTip();

            InitializeComponent();

            picWarning.Image = SetupResources.IconWarning;
            // Hidden until OnValueChanged finds at least one exceeded limit; while shown, the
            // panel sits over the button with the count, icon and text.
            pnlWarning.Visible = false;

            // The lambdas discard the bool that the dialog methods return.
            _miCheckSpeedSettings = new ToolStripMenuItem(
                MotionResources.Strings.GetString(100001),
                null,
                new EventHandler((sender, args) => ShowDialogSpeed()));

            _miCheckTorqueSettings = new ToolStripMenuItem(
                MotionResources.Strings.GetString(100002),
                null,
                new EventHandler((sender, args) => ShowDialogTorque()));

            _miCheckTravelRange = new ToolStripMenuItem(
                MotionResources.Strings.GetString(100006),
                null,
                new EventHandler((sender, args) => ShowDialogTravelRange()));

            // Both get the same caption so the text reads the same whether or not the warning
            // overlay covers the button.
            lblButtonText.Text = MotionResources.Strings.GetString(100000);
            btnCheck.Text = MotionResources.Strings.GetString(100000);
            btnCheck.ContextMenuStrip = new ContextMenuStrip();

            // Stays disabled until UpdateBindings has added at least one menu entry.
            btnCheck.Enabled = false;

            this.Disposed += (a, b) =>
            {
                _tooltip.Dispose();
                btnCheck.ContextMenuStrip.Dispose();
            };
        }

        protected override void HandleDpiScaling()
        {
            // The icon is sized from the count label, kept at least 2 pixels; e.g. a label 22 high
            // gives 20, an image box of 22x20 (20*8/7 truncates to 22) and an icon of 19x19.
            int warningControlHeight = Math.Max(lblCount.Height - 2, 2);
            var warningImageSize = new Size(warningControlHeight * 8 / 7, warningControlHeight);
            var warningIconSize = new Size(warningControlHeight - 1, warningControlHeight - 1);

            picWarning.Size = warningImageSize;
            picWarning.Image = ScaleImage(SetupResources.IconWarning, warningIconSize);
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            _setupContext = setupContext;

            CreateDataItem(setupContext, "VIRT.DP.MaxNoOfPresMotorRevs", out _maxNoOfMotorRevolutions);
            CreateDataItem(setupContext, "VIRT.MCAxis.RequiredNoOfMotorRevolutions", out _requiredNoOfMotorRevolutions);
            // The order of these Add calls sets the menu order: travel range, then speed, then
            // torque.
            btnCheck.ContextMenuStrip.Items.Add(_miCheckTravelRange);

            CreateDataItem(setupContext, "DM040502", out _maxMotorSpeed);
            CreateDataItem(setupContext, "VIRT.MCAxis.RequiredMotorSpeed", out _requiredMotorSpeed);
            btnCheck.ContextMenuStrip.Items.Add(_miCheckSpeedSettings);

            // When this option is off, the torque fields are never assigned and stay null, so
            // OnValueChanged and ShowDialogTorque both skip the torque check.
            if (SpecialOptions.Motion.Eval.TorqueCheckEnabled)
            {
                CreateDataItem(setupContext, "DM040602", out _maxMotorTorque);
                CreateDataItem(setupContext, "VIRT.Axis.RequiredMotorTorque", out _requiredMotorTorque);
                btnCheck.ContextMenuStrip.Items.Add(_miCheckTorqueSettings);
            }

            btnCheck.Enabled = btnCheck.ContextMenuStrip.Items.Count > 0;
        }

        /// <summary>
        /// The changed item passed in is not consulted; every bound pair is checked again, so the
        /// panel, count and tooltip always reflect all pairs together.
        /// </summary>
        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            var tooltipMessage = new StringBuilder();
            bool isWarning = false;
            int errorCount = 0;


            if (_maxMotorSpeed != null && _requiredMotorSpeed != null)
            {
                // A pair counts as a warning only when the maximum is strictly below the
                // requirement; equal values pass, e.g. max 3000 with required 3000 shows no
                // warning.
                if (_maxMotorSpeed.Value < _requiredMotorSpeed.Value)
                {
                    _miCheckSpeedSettings.Image = SetupResources.IconWarning;
                    _miCheckSpeedSettings.ForeColor = Color.Red;
                    isWarning = true;
                    tooltipMessage.AppendLine(MotionResources.Strings.GetString(100003));
                    ++errorCount;
                }
                else
                {
                    // Resetting the image and colour is needed because the same menu item may have
                    // been flagged by an earlier call.
                    _miCheckSpeedSettings.Image = null;
                    _miCheckSpeedSettings.ForeColor = Color.Black;
                }
            }

            if (_maxMotorTorque != null && _requiredMotorTorque != null)
            {
                if (_maxMotorTorque.Value < _requiredMotorTorque.Value)
                {
                    _miCheckTorqueSettings.Image = SetupResources.IconWarning;
                    _miCheckTorqueSettings.ForeColor = Color.Red;
                    isWarning = true;
                    tooltipMessage.AppendLine(MotionResources.Strings.GetString(100004));
                    ++errorCount;
                }
                else
                {
                    _miCheckTorqueSettings.Image = null;
                    _miCheckTorqueSettings.ForeColor = Color.Black;
                }
            }

            if (_maxNoOfMotorRevolutions != null && _requiredNoOfMotorRevolutions != null)
            {
                if (_maxNoOfMotorRevolutions.Value < _requiredNoOfMotorRevolutions.Value)
                {
                    _miCheckTravelRange.Image = SetupResources.IconWarning;
                    _miCheckTravelRange.ForeColor = Color.Red;
                    isWarning = true;
                    tooltipMessage.AppendLine(MotionResources.Strings.GetString(100007));
                    ++errorCount;
                }
                else
                {
                    _miCheckTravelRange.Image = null;
                    _miCheckTravelRange.ForeColor = Color.Black;
                }
            }

            pnlWarning.Visible = isWarning;
            // With no warnings the count becomes "0", but the panel holding it is hidden.
            lblCount.Text = errorCount.ToString(CultureInfo.InvariantCulture);

            var tooltipText = tooltipMessage.ToString();
            // An empty string clears any tooltip left over from an earlier warning.
            _tooltip.SetToolTip(btnCheck, string.IsNullOrEmpty(tooltipText) ? string.Empty : tooltipText);

            btnCheck.ForeColor = isWarning ? Color.Red : Color.Black;
            lblButtonText.ForeColor = isWarning ? Color.Red : Color.Black;
        }

        #region Event Handler

        /// <summary>
        /// Handles the <see cref="Button.Click"/> event of the control <see cref="btnCheck"/>
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">An object that contains the event data.</param>
        private void OnCheckClicked(object sender, EventArgs e)
        {
            // The menu is empty only if UpdateBindings has not run, in which case nothing is
            // shown.
            if (btnCheck.ContextMenuStrip.Items.Count > 0)
            {
                btnCheck.ContextMenuStrip.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Returns true only when both speed items exist and the dialog was shown; the warning text
        /// passed to the dialog is empty unless the maximum is below the requirement.
        /// </summary>
        private bool ShowDialogSpeed()
        {
            bool result = false;

            if (_maxMotorSpeed != null && _requiredMotorSpeed != null)
            {
                string warningMsg = _maxMotorSpeed.Value < _requiredMotorSpeed.Value ? MotionResources.Strings.GetString(71102)
                    : string.Empty;

                var axisCategory = AxisUtilities.GetAxisCategory(_setupContext.DataSource);

                AxisMechanismMotorCheckSpeed.ShowDialog(this, _setupContext.DataSource, axisCategory, warningMsg);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Unlike the speed and travel-range dialogs, no warning text is passed here.
        /// </summary>
        private bool ShowDialogTorque()
        {
            bool result = false;

            if (_maxMotorTorque != null && _requiredMotorTorque != null)
            {
                var axisCategory = AxisUtilities.GetAxisCategory(this._setupContext.DataSource);

                ControlSettingsUpdate.ShowDialogTorque(this, _setupContext.DataSource, axisCategory);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Uses the same warning text as the tooltip entry for the travel-range check.
        /// </summary>
        private bool ShowDialogTravelRange()
        {
            bool result = false;

            if (_maxNoOfMotorRevolutions != null && _requiredNoOfMotorRevolutions != null)
            {
                string warningMsg = _maxNoOfMotorRevolutions.Value < _requiredNoOfMotorRevolutions.Value ? MotionResources.Strings.GetString(100007)
                    : string.Empty;

                var axisCategory = AxisUtilities.GetAxisCategory(_setupContext.DataSource);

                AxisMechanismMotorCheckTravelRange.ShowDialog(this, _setupContext.DataSource, axisCategory, warningMsg);
                result = true;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// The tooltip and context menu are not in components; they are released by the Disposed
        /// handler registered in the constructor.
        /// </summary>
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
            this.btnCheck = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.lblButtonText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.pnlWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.Control;
            this.btnCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.ForeColor = System.Drawing.Color.Black;
            this.btnCheck.Location = new System.Drawing.Point(0, 0);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(133, 30);
            this.btnCheck.TabIndex = 0;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Location = new System.Drawing.Point(0, 0);
            this.lblCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(21, 22);
            this.lblCount.TabIndex = 1;
            this.lblCount.Text = "0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCount.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // picWarning
            // 
            this.picWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picWarning.Location = new System.Drawing.Point(21, 2);
            this.picWarning.Margin = new System.Windows.Forms.Padding(0);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(21, 17);
            this.picWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picWarning.TabIndex = 2;
            this.picWarning.TabStop = false;
            this.picWarning.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // pnlWarning
            // 
            this.pnlWarning.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlWarning.Controls.Add(this.lblCount);
            this.pnlWarning.Controls.Add(this.picWarning);
            this.pnlWarning.Controls.Add(this.lblButtonText);
            this.pnlWarning.Location = new System.Drawing.Point(4, 4);
            this.pnlWarning.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(125, 22);
            this.pnlWarning.TabIndex = 3;
            this.pnlWarning.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // lblButtonText
            // 
            this.lblButtonText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblButtonText.Location = new System.Drawing.Point(49, 0);
            this.lblButtonText.Margin = new System.Windows.Forms.Padding(0);
            this.lblButtonText.Name = "lblButtonText";
            this.lblButtonText.Size = new System.Drawing.Size(70, 22);
            this.lblButtonText.TabIndex = 3;
            this.lblButtonText.Text = "Check...";
            this.lblButtonText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblButtonText.Click += new System.EventHandler(this.OnCheckClicked);
            // 
            // AxisSettingsCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.btnCheck);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "AxisSettingsCheck";
            this.Size = new System.Drawing.Size(133, 30);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.pnlWarning.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
