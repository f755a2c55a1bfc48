/*
 * Shows a setup command's description as text in a docked label. UpdateBindings looks the command
 * up in the setup context by JetID and subscribes to its PropertyChanged event. It then replays
 * one change so the text is filled at once. Each later change event is passed to the UI thread
 * when needed and rewrites the label text from the command's Description. The subscription is
 * removed again before rebinding and when the control is disposed, so a command that outlives the
 * control stops calling into it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls {

    public class JetCommandLabel : JetDataItemControl {
        // --------------------------------------------------------------------
        // Fields.
        // --------------------------------------------------------------------
        // jet data items
        private ISetupCommand _command;
        private IContainer components;
        private JetLabel label;

        public JetCommandLabel() {
            InitializeComponent();
            // User painting with double buffering cuts flicker, and SupportsTransparentBackColor
            // lets the control accept a transparent BackColor so the parent shows through.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Creates the inner label's window handle now rather than on first display, before any
            // text or binding reaches it.
            label.CreateControl();
            label.TextAlign = ContentAlignment.MiddleLeft;
            // Unsubscribing in the Disposed handler keeps the bound command from holding on to
            // this control after disposal.
            Disposed += OnDisposed;
        }

        private void OnDisposed(object sender, EventArgs e) {
            if (_command != null) {
                _command.PropertyChanged -= HandlePropertyChanged;
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (DesignMode) {
                // Draw a visble border while in designer.
                ControlPaint.DrawBorder(
                    e.Graphics,
                    ClientRectangle,
                    Color.Black,
                    ButtonBorderStyle.Dashed
                );
            }
        }

        [Browsable(false)]
        public override string Text {
            get {
                return label?.Text ?? string.Empty; // label is null while the base constructor runs (Mono reads Text there)
            }
            set {
                // Null is stored as an empty string, and Refresh repaints the label at once rather
                // than waiting for the next paint cycle.
                label.Text = (string.IsNullOrEmpty(value)) ? "" : value;
                label.Refresh();
            }
        }

        [Browsable(true)]
        public ContentAlignment TextAlign {
            get {
                return label.TextAlign;
            }
            set {
                label.TextAlign = value;
            }
        }

        public override void UpdateBindings(ISetupControlContext setupContext) {
            if (setupContext != null) {
                if (_command != null) {
                    // remove event handler before changing jetCommand
                    _command.PropertyChanged -= HandlePropertyChanged;
                }
                // If the context has no command for JetID, _command becomes null and no handler is
                // attached, so the label keeps whatever text it showed before.
                _command = setupContext.GetCommand(JetID);
                if (_command != null) {
                    _command.PropertyChanged += HandlePropertyChanged;
                    InitialUpdate(_command);
                }
            }
        }

        /// <summary>
        /// Only Name and Description are replayed, and only if the command's runtime type exposes
        /// them as public properties; both lead to the same text update from Description.
        /// </summary>
        private void InitialUpdate(ISetupCommand jetCommand) {
            // update all properties of interest
            foreach (string propertyName in new string[] { "Name", "Description" }) {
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
                var command = sender as ISetupCommand;
                string propName = e.PropertyName;
                // Events raised off the UI thread are queued to it with BeginInvoke; before the
                // handle exists no marshalling is possible, so the update runs on the calling
                // thread.
                if (this.IsHandleCreated && this.InvokeRequired) {
                    this.BeginInvoke(new Action(() => {
                        OnPropertyChanged(command, propName);
                    }));
                }
                else {
                    OnPropertyChanged(command, propName);
                }
            }
            catch (Exception ee) {
                // Only exceptions thrown on the calling thread land here; one raised later inside
                // the queued delegate is not caught by this block.
                Trace.TraceError("JetCommandLabel.OnPropertyChanged() failed: " + ee);
            }
        }

        private void OnPropertyChanged(ISetupCommand jetCommand, string propertyName) {
            // Whichever property changed, the text is taken from the Description of the currently
            // bound command.
            Text = _command.Description;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label = new JetLabel();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.DefaultText = null;
            this.label.Dock = DockStyle.Fill;
            this.label.Location = new Point(0, 0);
            this.label.Margin = new Padding(0);
            this.label.Name = "label";
            this.label.Size = new Size(150, 20);
            this.label.TabIndex = 0;
            this.label.TabStop = false;
            this.label.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // JetCommandLabel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Name = "JetCommandLabel";
            this.Size = new Size(150, 20);
            this.ResumeLayout(false);
        }
    }
}
