using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Solnolia.Common;

namespace Solnolia.Controls
{
    /// <summary>
    /// Base of the WPF dialogs: the derived control is shown modally in a WinForms form (through an
    /// ElementHost) owned by a native or WinForms window. CloseForm ends the dialog; NotifyClient runs
    /// once the form has closed.
    /// </summary>
    public class WpfUserControl : System.Windows.Controls.UserControl
    {
        /// <summary>Last form size of each dialog type, reused when RememberLastSize is set.</summary>
        private static readonly Dictionary<Type, System.Drawing.Size> _lastSizes = new Dictionary<Type, System.Drawing.Size>();

        private Form _form;
        private System.Drawing.Size _minimumSize;

        /// <summary>Caption of the dialog window.</summary>
        protected virtual string WindowTitle => GlobalAccess.AppName;

        /// <summary>False keeps the dialog open when the user tries to close it.</summary>
        public virtual bool CanCloseForm => true;

        public bool Resizeable { get; set; }

        public bool RememberLastSize { get; set; }

        /// <summary>Whether a double click on the caption (the maximize box) may maximize the dialog.</summary>
        public bool DoubleClickMaximizeEnabled { get; set; } = true;

        /// <summary>Help topic of the dialog (F1).</summary>
        public int HelpID { get; set; }

        /// <summary>Where the dialog opens (screen coordinates); unset, it opens centred on its owner or on the screen.</summary>
        public System.Drawing.Point? StartLocation { get; set; }

        /// <summary>Result of the last ShowDialog.</summary>
        public DialogResult DialogResult { get; private set; } = DialogResult.None;

        /// <summary>The designed size; the dialog opens at least this large and cannot be made smaller.</summary>
        protected void SetInitialSize(System.Windows.Size size)
        {
            _minimumSize = new System.Drawing.Size((int)size.Width, (int)size.Height);
        }

        /// <summary>Shows the control modally in a form of the given client size; returns how it was closed.</summary>
        public DialogResult ShowDialog(IWin32Window owner, System.Drawing.Size size)
        {
            if (RememberLastSize && _lastSizes.TryGetValue(GetType(), out var lastSize))
                size = lastSize;
            size = new System.Drawing.Size(Math.Max(size.Width, _minimumSize.Width), Math.Max(size.Height, _minimumSize.Height));

            using (_form = new Form())
            {
                _form.Text = WindowTitle;
                _form.ClientSize = size;
                _form.MinimumSize = _minimumSize;
                _form.FormBorderStyle = Resizeable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                _form.MaximizeBox = Resizeable && DoubleClickMaximizeEnabled;
                _form.MinimizeBox = false;
                _form.ShowInTaskbar = false;
                _form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                if (StartLocation.HasValue)
                {
                    _form.StartPosition = FormStartPosition.Manual;
                    _form.Location = StartLocation.Value;
                }
                _form.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = this });
                _form.FormClosing += (sender, e) => e.Cancel = !CanCloseForm;

                DialogResult = _form.ShowDialog(owner);

                if (RememberLastSize)
                    _lastSizes[GetType()] = _form.ClientSize;
                ((ElementHost)_form.Controls[0]).Child = null;
            }
            _form = null;

            NotifyClient();
            return DialogResult;
        }

        /// <summary>Closes the dialog; ShowDialog returns Cancel.</summary>
        protected void CloseForm()
        {
            _form?.Close();
        }

        /// <summary>Closes the dialog; ShowDialog returns the given result.</summary>
        protected void CloseForm(DialogResult result)
        {
            if (_form != null)
                _form.DialogResult = result;
        }

        /// <summary>Called after the form has closed, to report the result to the client.</summary>
        protected virtual void NotifyClient()
        {
        }
    }
}
