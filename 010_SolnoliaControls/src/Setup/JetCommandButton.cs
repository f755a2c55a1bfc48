using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Common.Setup;

namespace Solnolia.Controls.Setup
{
    /// <summary>
    /// Button of a setup page that runs the setup command found under JetID. It shows the
    /// command's name, is enabled while the command can execute, and can be triggered by its
    /// AcceleratorKey (handled by the setup container).
    /// </summary>
    public class JetCommandButton : JetSetupControl
    {
        private readonly Button _button = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
        private ISetupCommand _command;

        public JetCommandButton()
        {
            Controls.Add(_button);
            _button.Click += (sender, e) => Execute();
        }

        [Browsable(true)]
        [Category("Data")]
        public string JetID { get; set; }

        /// <summary>Key combination that runs the command from anywhere on the page.</summary>
        [Browsable(true)]
        [DefaultValue(Keys.None)]
        public Keys AcceleratorKey { get; set; }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            if (setupContext == null)
                return;
            if (_command != null)
                _command.PropertyChanged -= OnCommandChanged;
            _command = setupContext.GetCommand(JetID);
            if (_command != null)
            {
                _command.PropertyChanged += OnCommandChanged;
                OnCommandChanged(_command, new PropertyChangedEventArgs(null));
            }
        }

        /// <summary>Runs the command if it can execute.</summary>
        public void Execute()
        {
            if (_command != null && _command.CanExecute)
                _command.Execute();
        }

        private void OnCommandChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler(OnCommandChanged), sender, e);
                return;
            }
            _button.Text = _command.Name;
            _button.Enabled = _command.CanExecute;
            Visible = _command.IsAvailable;
            SetToolTip(_button, _command.ToolTipText);
        }
    }
}
