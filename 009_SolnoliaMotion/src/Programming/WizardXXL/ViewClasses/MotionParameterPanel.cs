using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
    /// <summary>
    /// Holds the parameter editors of the selected command (built by UIBuilder) and passes on the
    /// value changes of every editor.
    /// </summary>
    public class MotionParameterPanel : Panel
    {
        private ICommand _command;

        public event EventHandler<ValueChangedEventArgs> ValueChangedEvent;

        /// <summary>
        /// Null until a command was set.
        /// </summary>
        public ICommand GetCommand()
        {
            return _command;
        }

        /// <summary>
        /// Replaces the editors by those of the command; null leaves the panel empty.
        /// </summary>
        public void SetMotionCommand(ICommand command)
        {
            foreach (var editor in UIBuilder.GetParameterEditors(this))
            {
                editor.ValueChangedEvent -= EditorValueChanged;
            }
            Controls.Clear();
            _command = command;
            if (command != null)
            {
                Controls.Add(UIBuilder.CreateControl(command));
                foreach (var editor in UIBuilder.GetParameterEditors(this))
                {
                    editor.ValueChangedEvent += EditorValueChanged;
                }
            }
        }

        public Dictionary<IParameter, string> GetParameters()
        {
            return UIBuilder.GetParameters(this);
        }

        private void EditorValueChanged(object sender, ValueChangedEventArgs e)
        {
            ValueChangedEvent?.Invoke(sender, e);
        }
    }
}
