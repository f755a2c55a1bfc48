/*
 * Shows one motor's ratings side by side for two DC link voltages, 320 and 560, in a borderless
 * form. The constructor picks each column's numbers from the motor data and its Alt values. It
 * takes row captions and units from data item infos, or from older register infos when asked. It
 * then greys out the column that does not apply.
 */
using System;
using System.Windows.Forms;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.View.WinForms;
using IJetDataItemInfo = Solnolia.Common.DataTypes.IJetDataItemInfo;

namespace Solnolia.Motion.Setup.Controls
{
    public partial class JetMotorInfoDialog : Form
    {
        public JetMotorInfoDialog(IMotorData motorData, bool useAltSettings, bool oldLabels)
        {
            InitializeComponent();
            lblMotorName.Text = motorData.Name;

            // Only exactly 560 counts as a 560 motor; any other voltage, such as 400, fills the
            // 320 column from the primary values.
            bool istDC560Motor = motorData.DCLinkVoltage == 560;

            bool istDC320Motor = !istDC560Motor;

            // The primary values go to the motor's own voltage column and the Alt values to the
            // other. For example, with DCLinkVoltage 560, RatedCurrent 5 and RatedCurrentAlt 8,
            // the 560 column shows 5 and the 320 column shows 8.
            double ratedCurrent320 = istDC320Motor ? motorData.RatedCurrent : motorData.RatedCurrentAlt;
            double ratedCurrent560 = istDC560Motor ? motorData.RatedCurrent : motorData.RatedCurrentAlt;

            double maxCurrent320 = istDC320Motor ? motorData.MaxCurrent : motorData.MaxCurrentAlt;
            double maxCurrent560 = istDC560Motor ? motorData.MaxCurrent : motorData.MaxCurrentAlt;

            double ratedSpeed320 = istDC320Motor ? motorData.RatedSpeed : motorData.RatedSpeedAlt;
            double ratedSpeed560 = istDC560Motor ? motorData.RatedSpeed : motorData.RatedSpeedAlt;

            double ratedTorque320 = istDC320Motor ? motorData.RatedTorque : motorData.RatedTorqueAlt;
            double ratedTorque560 = istDC560Motor ? motorData.RatedTorque : motorData.RatedTorqueAlt;

            IJetDataItemInfo ratedCurentInfo = DevicePropertyInfo.GetItem("DM041107");
            IJetDataItemInfo maxCurrentInfo = DevicePropertyInfo.GetItem("DM041106");
            IJetDataItemInfo ratedSpeedInfo = DevicePropertyInfo.GetItem("DM041108");
            IJetDataItemInfo ratedTorqueInfo = DevicePropertyInfo.GetItem("DM041109");

            // The old labels cover only three rows, so the torque row is hidden. Its values are
            // still computed and written to the hidden labels below.
            if (oldLabels)
            {
                ratedCurentInfo = JM2xxRegisterInfo.GetItem("DR613");
                maxCurrentInfo = JM2xxRegisterInfo.GetItem("DR614");
                ratedSpeedInfo = JM2xxRegisterInfo.GetItem("DR615");
                lblRatedTorque.Visible=false;
                lblRatedTorqueUnit.Visible=false;
                lblRatedTorque320.Visible=false;
                lblRatedTorque560.Visible=false;
            }
            lblRatedCurent.Text = ratedCurentInfo.Name;
            lblRatedCurrentUnit.Text = Units.GetUnit(ratedCurentInfo.Unit);
            // Interpolation formats each double with default ToString in the current culture, with
            // no rounding or fixed decimals.
            lblRatedCurrent320.Text = $"{ratedCurrent320}";
            lblRatedCurrent560.Text = $"{ratedCurrent560}";

            lblMaxCurrent.Text = maxCurrentInfo.Name;
            lblMaxCurrentUnit.Text = Units.GetUnit(maxCurrentInfo.Unit);
            lblMaxCurrent320.Text = $"{maxCurrent320}";
            lblMaxCurrent560.Text = $"{maxCurrent560}";

            lblRatedSpeed.Text = ratedSpeedInfo.Name;
            lblRatedSpeedUnit.Text = Units.GetUnit(ratedSpeedInfo.Unit);
            lblRatedSpeed320.Text = $"{ratedSpeed320}";
            lblRatedSpeed560.Text = $"{ratedSpeed560}";

            lblRatedTorque.Text = ratedTorqueInfo.Name;
            lblRatedTorqueUnit.Text = Units.GetUnit(ratedTorqueInfo.Unit);
            lblRatedTorque320.Text = $"{ratedTorque320}";
            lblRatedTorque560.Text = $"{ratedTorque560}";

            // The voltage row caption comes from the shared resource string table, and its unit is
            // looked up for "V".
            lblDCLinkVolt.Text = MotionResources.Strings.GetString(7228);
            lblDCLinkVoltUnit.Text = Units.GetUnit("V");

            // The 320 column is active when the motor is 560 and Alt settings are used, or when it
            // is not 560 and they are not. Thus a 560 motor without Alt keeps 560 active.
            SetEnabled320((motorData.DCLinkVoltage == 560 && useAltSettings) ||
                                (motorData.DCLinkVoltage != 560 && !useAltSettings));
        }

        /// <summary>
        /// Exactly one column stays enabled: true enables 320 and disables 560, and false does the
        /// reverse.
        /// </summary>
        private void SetEnabled320(bool b)
        {
            lblHeader320.Enabled = b;
            lblHeader560.Enabled = !b;
            lblRatedSpeed320.Enabled = b;
            lblRatedSpeed560.Enabled = !b;
            lblRatedTorque320.Enabled = b;
            lblRatedTorque560.Enabled = !b;
            lblRatedCurrent320.Enabled = b;
            lblRatedCurrent560.Enabled = !b;
            lblMaxCurrent320.Enabled = b;
            lblMaxCurrent560.Enabled = !b;
        }

        /// <summary>
        /// The designer also sets this button as AcceptButton, so Enter closes the form too.
        /// Dispose after Close frees the instance, so it cannot be shown again.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }
        
    }
}
