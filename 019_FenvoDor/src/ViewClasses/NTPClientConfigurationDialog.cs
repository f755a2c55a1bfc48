/*
 * Edits the NTP fields of a ControllerData instance in a modal dialog. The constructor loads the
 * current values into the controls, and the OK handler validates the server name and timeout
 * before writing anything back, so a rejected entry leaves the data untouched and the dialog open.
 */
using FenvoDor.ViewClasses;
using Solnolia.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Tab;

namespace FenvoDor.ViewClasses
{
    public partial class NTPClientConfigurationDialog : Form
    {
        private readonly ControllerData _cData;

        private static readonly Color warnColor = Solnolia.Controls.Colors.JetColors.DisconnectedBackground;

        public NTPClientConfigurationDialog(ControllerData cData)
        {
            InitializeComponent();

            _cData = cData;

            FillData();
        }

        private void FillData()
        {
            textBoxNTPServerName.Text = _cData.NTPServerName;
            textBoxTimeout.Text = System.Convert.ToString(_cData.NTPTimeout);

            // Positive offsets get an explicit plus sign so the text can match a list entry
            // exactly: 2 becomes "+2", while -3 stays "-3" and 0 stays "0". If no entry matches,
            // the selection is left as it is.
            string strForIndex = _cData.NTPTimeOffsetHours > 0 ? $"+{_cData.NTPTimeOffsetHours}" : System.Convert.ToString(_cData.NTPTimeOffsetHours);
            int nIndexHours = comboBoxTimeOffsetHours.FindStringExact(strForIndex);
            if (nIndexHours >= 0)
            {
                comboBoxTimeOffsetHours.SelectedIndex = nIndexHours;
            }

            strForIndex = _cData.NTPTimeOffsetMinutes > 0 ? $"+{_cData.NTPTimeOffsetMinutes}" : System.Convert.ToString(_cData.NTPTimeOffsetMinutes);
            int nIndexMinutes = comboBoxTimeOffsetMinutes.FindStringExact(strForIndex);
            if (nIndexMinutes >= 0)
            {
                comboBoxTimeOffsetMinutes.SelectedIndex = nIndexMinutes;
            }

            checkBoxAutomaticSync.Checked = _cData.NTPAutoSyncAtControllerStart;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (!CheckServerName(textBoxNTPServerName.Text))
            {
                textBoxNTPServerName.BackColor = warnColor;
                return;
            }

            // Only a timeout that parses is range-checked, so "0" or "61" is flagged. Text that
            // does not parse passes this check and is skipped below, which keeps the stored
            // timeout.
            if (int.TryParse(textBoxTimeout.Text, out int nTimeout))
            {
                if (nTimeout < 1 || nTimeout > 60)
                {
                    textBoxTimeout.BackColor = warnColor;
                    return;
                }
            }

            _cData.NTPServerName = textBoxNTPServerName.Text;
            if (int.TryParse(textBoxTimeout.Text, out int nT))
            {
                _cData.NTPTimeout = nT;
            }

            // int.TryParse accepts a leading sign, so "+2" reads back as 2. With no item selected,
            // the null text fails to parse and the stored offset is kept.
            if (int.TryParse(comboBoxTimeOffsetHours.SelectedItem?.ToString(), out int nTH))
            {
                _cData.NTPTimeOffsetHours = nTH;
            }

            if (int.TryParse(comboBoxTimeOffsetMinutes.SelectedItem?.ToString(), out int nTM))
            {
                _cData.NTPTimeOffsetMinutes = nTM;
            }

            _cData.NTPAutoSyncAtControllerStart = checkBoxAutomaticSync.Checked;

            // Setting DialogResult on a modal form closes it; the earlier returns skip this step
            // and keep the dialog open.
            DialogResult = DialogResult.OK;
        }

        private bool CheckServerName(string strName)
        {
            // Check for Allowed Characters in URL.
            string strSpecialAllowChar = "-._~:/?#[]@!$&'()*+,;=";
            // Every character must pass, so the first disallowed one returns false and an empty
            // name returns true.
            foreach (Char chr in strName)
            {
                if ((chr >= 'A' && chr <= 'z') || (chr >= 'a' && chr <= 'z') || (chr >= '0' && chr <= '9') || strSpecialAllowChar.IndexOf(chr) >= 0)
                {
                    // ok
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
    }
}
