// The dialogs the setup commands and AxisUtilities show that stood nowhere in the tree, in their plainest form:
// the speed check of mechanics/motor (its text comes from the caller), the controller-settings update
// questions, the setup settings and the choice of the STX code generation.
using System;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Controls
{
    public static class AxisMechanismMotorCheckSpeed
    {
        public static void ShowDialog(IWin32Window owner, ISetupDataSource setupContext, AxisCategory axisCategory, string text)
        {
            // The caption comes from the resource table. It falls back to an empty caption when
            // the lookup yields null.
            MessageBox.Show(owner, text, MotionResources.Strings.GetString(71602) ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    public static class ControlSettingsUpdate
    {
        public static DialogResult ShowDialogTorque(IWin32Window owner, ISetupDataSource setupContext, AxisCategory axisCategory)
        {
            // The caption is the enum name of axisCategory.
            return MessageBox.Show(owner, "Torque controller settings changed.", axisCategory.ToString(), MessageBoxButtons.OK);
        }

        public static DialogResult ShowDialogSpeed(IWin32Window owner, ISetupDataSource setupContext, AxisCategory axisCategory)
        {
            return MessageBox.Show(owner, "Speed controller settings changed.", axisCategory.ToString(), MessageBoxButtons.OK);
        }
    }

    public static class SetupSettings
    {
        public static DialogResult ShowDialog(IWin32Window owner, ISetupDataSource setupContext)
        {
            // The using disposes the form after the modal ShowDialog returns, because a form shown
            // modally is only hidden when it closes.
            using (var form = new Form { Text = "Setup settings", StartPosition = FormStartPosition.CenterParent, Width = 400, Height = 300 })
            {
                // The grid writes edits into setupContext as they are made, so the returned
                // DialogResult does not undo them.
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = setupContext };
                form.Controls.Add(grid);
                return form.ShowDialog(owner);
            }
        }
    }

    public class GenerateStxCodeDialog : Form
    {
        /// <summary>
        /// Both radio buttons sit on the same form, so checking one clears the other. The generic
        /// option is preselected.
        /// </summary>
        private readonly RadioButton _generic = new RadioButton { Text = "Generic code", Left = 12, Top = 12, Width = 250, Checked = true };
        private readonly RadioButton _axis = new RadioButton { Text = "Code for this axis", Left = 12, Top = 40, Width = 250 };

        public GenerateStxCodeDialog()
        {
            Text = Properties.Resources.Title_GenerateStxCode;
            Width = 300;
            Height = 160;
            // Setting DialogResult on the buttons closes the modal form with that result, so no
            // click handlers are needed.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 100, Top = 75 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 185, Top = 75 };
            Controls.AddRange(new Control[] { _generic, _axis, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Meant to be read after ShowDialog returns, while the dialog object is still alive.
        /// </summary>
        public bool IsGenericCodeOptionSelected => _generic.Checked;
    }
}
