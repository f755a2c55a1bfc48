/*
 * Hold-to-run button that executes one setup command when a mouse button is pressed on it and
 * another when it is released. UpdateBindings resolves both commands from the setup context by
 * StartCmdJetID and StopCmdJetID, but only the start command is watched. Its CanExecute decides
 * whether the button is enabled, and _isExecuting keeps it enabled while a start is active so the
 * release can still send the stop. A failed start at once issues the stop and shows an error; a
 * failed stop shows an error only if a start had succeeded.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls {

    public class JetCommandStartStopButton : JetSetupControl {
        // --------------------------------------------------------------------
        // Fields.
        // --------------------------------------------------------------------
        private ISetupCommand _cmdStart;
        private ISetupCommand _cmdStop;
        private string _startCmdJetId;
        private string _stopCmdJetId;
        /// <summary>
        /// True between a start that returned normally and the next stopMotion call; it keeps the
        /// button enabled and decides whether a stop failure is shown to the user.
        /// </summary>
        private bool _isExecuting;
        private IContainer components;
        private Button btnExecCmd;

        /// <summary>
        /// Signature used to pass OnPropertyChanged and its two arguments through BeginInvoke.
        /// </summary>
        private delegate void OnJetCommandChangedCallback(ISetupCommand jetItem, string propertyName);

        // --------------------------------------------------------------------
        // ctor.
        // --------------------------------------------------------------------
        public JetCommandStartStopButton() {
            InitializeComponent();
            this.btnExecCmd.CreateControl();
            // Access Handle to avoid weird "invalid window handle" exception which occurs afterwards
            // instead of some meaningful exception.
            var dummy = this.btnExecCmd.Handle;
        }

        [Browsable(true)]
        [Category("Data")]
        public virtual string StartCmdJetID {
            get {
                return _startCmdJetId;
            }
            set {
                _startCmdJetId = value;
            }
        }

        [Browsable(true)]
        [Category("Data")]
        public virtual string StopCmdJetID {
            get {
                return _stopCmdJetId;
            }
            set {
                _stopCmdJetId = value;
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        public override string Text {
            get {
                return btnExecCmd?.Text ?? string.Empty; // null while the base constructor runs (Mono reads Text there)
            }
            set {
                btnExecCmd.Text = value;
            }
        }

        /// <summary>
        /// Only MouseDown and MouseUp are wired, so the commands run from the mouse alone; a Click
        /// raised from the keyboard triggers neither.
        /// </summary>
        private void btnExecCmd_Down(object sender, MouseEventArgs e) {
            startMotion();
        }

        private void btnExecCmd_Up(object sender, MouseEventArgs e) {
            stopMotion();
        }

        private void startMotion() {
            if (_cmdStart != null) {
                try {
                    _cmdStart.Execute();
                    // Set only after Execute returns, so a start that throws is never counted as
                    // running.
                    _isExecuting = true;
                }
                catch (Exception e) {
                    // Sends the stop command straight after a failed start; because _isExecuting
                    // is still false here, a failure of that stop adds no second dialog.
                    stopMotion();
                    string errMsg = Properties.Resources.ErrorMsg_CommandExecutionFailed;
                    Trace.TraceError(errMsg + " - " + e.ToString());
                    CustomDialog.Instance.ShowError(this, errMsg);
                }
            }
        }

        private void stopMotion() {
            // With no stop command bound nothing is sent, but the running flag below is still
            // cleared.
            if (_cmdStop != null) {
                try {
                    _cmdStop.Execute();
                }catch(Exception e) {
                    string errMsg = Properties.Resources.ErrorMsg_CommandExecutionFailed;
                    Trace.TraceError(errMsg + " - " + e.ToString());
                    if (_isExecuting) {
                        CustomDialog.Instance.ShowError(this, errMsg);
                    }
                }
            }
            // Cleared whether the stop succeeded or not, so the next CanExecute change can disable
            // the button again.
            _isExecuting = false;
        }

        public override void UpdateBindings(ISetupControlContext setupContext) {
            if (setupContext != null) {
                if (_cmdStart != null) {
                    // remove event handler before changing jetParameter
                    _cmdStart.PropertyChanged -= HandlePropertyChanged;
                }
                // Both lookups are replaced on every call, but only the start command's
                // PropertyChanged is subscribed; a null start command leaves text, enabled state
                // and tooltip as they were.
                _cmdStart = setupContext.GetCommand(StartCmdJetID);
                _cmdStop = setupContext.GetCommand(StopCmdJetID);
                if (_cmdStart != null) {
                    _cmdStart.PropertyChanged += HandlePropertyChanged;
                    btnExecCmd.Text = _cmdStart.Name;
                    // Disabled until InitialUpdate reads CanExecute; if the command type has no
                    // public CanExecute property, the button stays disabled.
                    btnExecCmd.Enabled = false;
                    SetToolTip(btnExecCmd, _cmdStart.ToolTipText);
                    InitialUpdate(_cmdStart);
                }
            }
        }

        private void InitialUpdate(ISetupCommand jetCommand) {
            // update all properties of interest
            foreach (string propertyName in new string[] { "CanExecute" }) {
                var pi = jetCommand.GetType().GetProperty(propertyName);
                if (pi != null) {
                    // simulate one PropertyChanged event for each property.
                    PropertyChangedEventArgs eee = new PropertyChangedEventArgs(propertyName);
                    HandlePropertyChanged(jetCommand, eee);
                }
            }
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e) {
            try {
                // A hard cast: a sender that is not an ISetupCommand throws and ends up in the
                // trace below.
                var command = (ISetupCommand)sender;
                string propName = e.PropertyName;
                // Off-thread events are queued to the UI thread once the handle exists; otherwise
                // the update runs directly on the calling thread.
                if (this.IsHandleCreated && this.InvokeRequired) {
                    var BeginInvokeDelegate = new OnJetCommandChangedCallback(OnPropertyChanged);
                    this.BeginInvoke(BeginInvokeDelegate, new object[] { command, propName });
                }
                else {
                    OnPropertyChanged(command, propName);
                }
            }
            catch (Exception ee) {
                Trace.TraceError("Updating command button '{0}' failed. HC: {1}. IR: {2}. {3} ", _startCmdJetId, this.btnExecCmd.IsHandleCreated, this.btnExecCmd.InvokeRequired, ee.ToString());
            }
        }

        private void OnPropertyChanged(ISetupCommand sender, string propertyName) {
            // Example: if CanExecute turns false while the button is held, _isExecuting is true,
            // so the button stays enabled and the release still reaches stopMotion.
            btnExecCmd.Enabled = _cmdStart.CanExecute || _isExecuting;
            // The control leaves the tab order whenever the button is disabled.
            TabStop = btnExecCmd.Enabled;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnExecCmd = new Button();
            this.SuspendLayout();
            // 
            // btnExecCmd
            // 
            this.btnExecCmd.Dock = DockStyle.Fill;
            this.btnExecCmd.Location = new Point(0, 0);
            this.btnExecCmd.Name = "btnExecCmd";
            this.btnExecCmd.Size = new Size(40, 20);
            this.btnExecCmd.TabIndex = 0;
            this.btnExecCmd.Text = "Cmd";
            this.btnExecCmd.UseVisualStyleBackColor = true;
            this.btnExecCmd.MouseDown += new MouseEventHandler(this.btnExecCmd_Down);
            this.btnExecCmd.MouseUp += new MouseEventHandler(this.btnExecCmd_Up);
            // 
            // JetCommandStartStopButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnExecCmd);
            this.Name = "JetCommandStartStopButton";
            this.Size = new Size(40, 20);
            this.ResumeLayout(false);
        }
    }
}
