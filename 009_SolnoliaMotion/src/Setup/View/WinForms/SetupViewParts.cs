// The parts of the motion setup container that stood nowhere in this part's namespace: the overview and error
// pages (they hand on to the pages of JetControls' setup), the header base of the axis/MC/BNEC headers, the view
// that hosts a container's form, and the command button the container runs by its accelerator key.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.View.WinForms
{
    /// <summary>Default page of a setup topic without class: the overview of its sub-pages (JetControls' overview page).</summary>
    public class SetupOverviewPage : SetupPage
    {
        public SetupOverviewPage(string navigationPath, XmlNode xmlSetupPage)
        {
            Controls.Add(new Solnolia.Controls.Setup.SetupOverviewPage(navigationPath, xmlSetupPage) { Dock = DockStyle.Fill });
        }
    }

    /// <summary>Page shown in place of the setup pages when the module cannot be set up; Text is the reason.</summary>
    public class SetupErrorPage : SetupPage
    {
        private readonly Solnolia.Controls.Setup.SetupErrorPage _page = new Solnolia.Controls.Setup.SetupErrorPage { Dock = DockStyle.Fill };

        public SetupErrorPage()
        {
            Controls.Add(_page);
        }

        public override string Text
        {
            get => _page.Text;
            set => _page.Text = value;
        }
    }

    /// <summary>
    /// Header of a setup: title, connection state and one button per header command (the command ids of the map).
    /// </summary>
    public class SetupHeaderBase : SetupPage
    {
        public enum Command
        {
            CmdUpdateConfig,
            CmdLoad,
            CmdSave,
            CmdDownload,
            CmdUpload,
            CmdShowHelp,
            CmdEditSettings
        }

        private readonly Solnolia.Controls.Setup.SetupHeader _header = new Solnolia.Controls.Setup.SetupHeader { Dock = DockStyle.Fill };
        private readonly IDictionary<Command, string> _commandMap;
        private readonly List<KeyValuePair<Button, ISetupCommand>> _buttons = new List<KeyValuePair<Button, ISetupCommand>>();

        public SetupHeaderBase() : this(new Dictionary<Command, string>())
        {
        }

        protected SetupHeaderBase(IDictionary<Command, string> commandMap)
        {
            _commandMap = commandMap;
            Height = _header.Height;
            Controls.Add(_header);
        }

        public string Title
        {
            get => _header.Title;
            set => _header.Title = value;
        }

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);
            if (_buttons.Count > 0 || setupDataSource == null)
                return;
            foreach (var entry in _commandMap)
            {
                var command = setupDataSource.GetCommand(entry.Value);
                if (command == null)
                    continue;
                var button = _header.AddMenuButton(null, command.Name ?? entry.Value, command.ToolTipText, (s, e) => { if (command.CanExecute) command.Execute(); });
                _buttons.Add(new KeyValuePair<Button, ISetupCommand>(button, command));
            }
        }

        protected void SetConnectionState(JetConnectionState state)
        {
            _header.SetSetupMode(state == JetConnectionState.Connected);
        }

        protected void SetGlobalContextMenu(ContextMenuStrip contextMenuStrip)
        {
            ContextMenuStrip = contextMenuStrip;
            _header.ContextMenuStrip = contextMenuStrip;
        }
    }

    /// <summary>Hosts the form of a setup container (a standalone window or a tab holds this view).</summary>
    public class SetupView : UserControl
    {
        public SetupView(ISetupContainer setupContainer)
        {
            SetupContainer = setupContainer;
            var form = setupContainer.SetupForm;
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
            form.Show();
        }

        public ISetupContainer SetupContainer { get; }
    }
}

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /// <summary>
    /// Button of a setup page that runs the setup command found under JetID; the container runs it by its AcceleratorKey.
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

        public string JetID { get; set; }

        public Keys AcceleratorKey { get; set; }

        public Image Image
        {
            get => _button.Image;
            set => _button.Image = value;
        }

        public FlatStyle FlatStyle
        {
            get => _button.FlatStyle;
            set => _button.FlatStyle = value;
        }

        public bool IgnoreCommandName { get; set; }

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
                OnCommandChanged(_command, new System.ComponentModel.PropertyChangedEventArgs(null));
            }
        }

        public void Execute()
        {
            if (_command != null && _command.CanExecute)
                _command.Execute();
        }

        private void OnCommandChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new System.ComponentModel.PropertyChangedEventHandler(OnCommandChanged), sender, e);
                return;
            }
            if (!IgnoreCommandName)
                _button.Text = _command.Name;
            _button.Enabled = _command.CanExecute;
            Visible = _command.IsAvailable;
            SetToolTip(_button, _command.ToolTipText);
        }
    }
}

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /// <summary>Shows the unit of the data item under JetID.</summary>
    public class JetUnitLabel : JetDataItemControl
    {
        private readonly Label _label = new Label { Dock = DockStyle.Fill, AutoSize = false };

        public JetUnitLabel()
        {
            Controls.Add(_label);
        }

        public ContentAlignment TextAlign
        {
            get => _label.TextAlign;
            set => _label.TextAlign = value;
        }

        protected override void OnUnitChanged(IJetDataItemBase jetItem)
        {
            _label.Text = jetItem?.Unit ?? string.Empty;
        }
    }
}

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /// <summary>Context with no commands over a data source (the dialogs of the setup commands bind their controls to it).</summary>
    public class SetupControlContext : ISetupControlContext
    {
        public SetupControlContext(ISetupDataSource dataSource)
        {
            DataSource = dataSource;
        }

        public void Dispose()
        {
        }

        public ISetupDataSource DataSource { get; private set; }

        public virtual ISetupCommand GetCommand(string cmdId)
        {
            throw new ApplicationException("Commands not supported in this context: " + cmdId);
        }

        public virtual bool ValidateUserInput<T>(Control sender, string jetId, T value)
        {
            return true;
        }

        public virtual void NotifyValueChangedByUser(Control sender, string jetId)
        {
        }
    }
}
