/*
 * Shows a PWM frequency warning next to an editor for the same item, and provides a static entry
 * point that warns when 16 kHz is recommended but not set. UpdateBindings binds the frequency
 * item, then walks all child controls recursively so nested setup controls bind to the same
 * context. Value changes show or clear the red message. ShowDialog reads the drive type, motor and
 * frequency from the data source. Depending on a beta switch it shows either this control inside a
 * custom dialog or a plain warning text.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
    public partial class PwmFrequencyCheck : JetSetupControl
    {

        #region Constants

        // Used to allow accessing the JetIDs connected JetDataItems without creating a JetDataItem per ID.
        private enum ItemAlias
        {
            PwmFrequency = 508 // DR508
        }

        // Maps each alias to the JetID of its item.
        private static readonly Dictionary<ItemAlias, string> MAP_ALIAS_ID;

        #endregion

        #region Fields

        private IJetDataItem<int> _pwmFrequency = null;

        #endregion

        #region Constructor

        static PwmFrequencyCheck()
        {
            MAP_ALIAS_ID = new Dictionary<ItemAlias, string>();
            // The single alias maps to the same ID as the designer's child editor.
            MAP_ALIAS_ID.Add(ItemAlias.PwmFrequency, "DR508");
        }

        public PwmFrequencyCheck()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            CreateDataItem(setupContext, MAP_ALIAS_ID[ItemAlias.PwmFrequency], out _pwmFrequency);

            // Also binds the designer-created frequency editor and any nested setup controls.
            foreach(Control childControl in this.Controls)
                UpdateBindings(setupContext, childControl);
        }

        /// <summary>
        /// The try covers one subtree: if a control throws, an error box is shown and its
        /// descendants are skipped, while sibling controls are still bound.
        /// </summary>
        private void UpdateBindings(ISetupControlContext setupContext, Control control)
        {
            try
            {
                if(control is JetSetupControl)
                    ((JetSetupControl)control).UpdateBindings(setupContext);

                foreach(Control childControl in control.Controls)
                    UpdateBindings(setupContext, childControl);
            }
            catch(Exception exc)
            {
                MessageBox.Show(string.Format("{0} - Internal Error: {1}", GetType().FullName, exc.Message));
            }
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            if(jetItem == _pwmFrequency)
            {
                // A value of 16 clears the text and hides the label; any other value shows
                // resource string 8562.
                SetMessage(_pwmFrequency.Value == 16 ? string.Empty : MotionResources.Strings.GetString(8562));
            }
        }

        private void SetMessage(string text)
        {
            lblMessage.Text = text;
            // An empty text hides the label so no empty red box remains.
            lblMessage.Visible = !string.IsNullOrEmpty(text);
        }

        #endregion

        #region Public API

        /// <summary>
        /// Show a dialog to encourage the user to set the PWM frequency to 16kHz.
        /// </summary>
        /// <param name="owner">The owning form</param>
        /// <param name="setupContext">The current setup data.</param>
        public static void ShowDialog(IWin32Window owner, ISetupDataSource setupContext)
        {
            DriveType driveType = DriveType.Get(setupContext.GetValue<string>("VIRT.Config.Axis.DriveType"));
            // The motor is looked up from the motor type in DR610.
            Motor motor = Motor.Get(setupContext.GetValue<int>("DR610"));

            // Nothing is shown unless 16 kHz is recommended for this drive and motor pair, and the
            // frequency differs from 16.
            if(DriveTypeX.Is16kHzRecommended(driveType, motor))
            {
                int pwmFrequency = setupContext.GetValue<int>("DR508");

                if(pwmFrequency != 16)
                {
                    if(Common.SpecialOptions.BetaSwitches.IsEnabled("MotionSetupWIP"))
                    {
                        // Wraps the data source in a control context so a fresh instance can be
                        // bound before it is shown.
                        ISetupControlContext context = new SetupControlContext(setupContext);
                        PwmFrequencyCheck pwmCheck = new PwmFrequencyCheck();
                        pwmCheck.UpdateBindings(context);

                        CustomDialog.Instance.Show(owner, pwmCheck, CustomDialog.CaptionWarning, CustomDialog.ButtonOK);
                    }
                    else
                    {
                        // Without the switch, only the same warning text is shown, with no editor.
                        CustomDialog.Instance.ShowWarning(owner, MotionResources.Strings.GetString(8562));
                    }
                }
            }
        }

        #endregion
    }
}
