/*
 * Shows modal dialogs through one shared instance: plain message boxes with localized captions and
 * icons, and custom forms that host any control above a row of localized buttons. Message boxes go
 * through ShowInNewApplicationContext, which runs them directly on a thread that already pumps
 * messages and otherwise on a new thread with its own message loop. Custom forms are built in
 * ShowDialog, which returns the clicked button's index; the MessageBoxButtons overload turns that
 * index into a DialogResult through the label and result tables filled by the static constructor.
 * The two virtual Show methods are the points a subclass can replace.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using resources = Solnolia.Motion.Properties.Resources;

namespace Solnolia.Motion.Setup.View.WinForms
{
    public class CustomDialog
    {
        public static readonly string CaptionInformation = resources.CaptionInformation;
        public static readonly string CaptionWarning = resources.CaptionWarning;
        public static readonly string CaptionError = resources.CaptionError;

        public static readonly string ButtonAbort = resources.ButtonAbort;
        public static readonly string ButtonRetry = resources.ButtonRetry;
        public static readonly string ButtonIgnore = resources.ButtonIgnore;
        public static readonly string ButtonYes = resources.ButtonYes;
        public static readonly string ButtonNo = resources.ButtonNo;
        public static readonly string ButtonOK = resources.ButtonOK;
        public static readonly string ButtonCancel = resources.ButtonCancel;
        public static readonly string ButtonClose = resources.ButtonClose;

        /// <summary>
        /// Button labels per MessageBoxButtons value, in display order; each array is index-aligned
        /// with the resultMap entry for the same key, so a clicked index maps straight to its
        /// DialogResult. A value without an entry makes the lookup throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<MessageBoxButtons, string[]> buttonMap = new Dictionary<MessageBoxButtons, string[]>();
        private static readonly Dictionary<MessageBoxButtons, DialogResult[]> resultMap = new Dictionary<MessageBoxButtons, DialogResult[]>();
        /// <summary>
        /// Caption per message type; MessageType.None has no entry, so ShowMessage with None throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<MessageType, string> captionMap = new Dictionary<MessageType, string>();

        /// <summary>
        /// Shared instance returned by Instance; the constructor is protected, so other code
        /// reaches dialogs through this instance or through a subclass.
        /// </summary>
        private static readonly CustomDialog instance = new CustomDialog();

        /// <summary>
        /// Counter appended to the names of threads started by ShowInNewApplicationContext, giving
        /// CustomDialog_1, CustomDialog_2 and so on.
        /// </summary>
        private static int i = 1;

        /// <summary>
        /// Fills the three tables once, before first use; for each key the label array and result
        /// array must keep the same length and order.
        /// </summary>
        static CustomDialog()
        {
            buttonMap.Add(MessageBoxButtons.AbortRetryIgnore, new string[] { ButtonAbort, ButtonRetry, ButtonIgnore });
            buttonMap.Add(MessageBoxButtons.OK, new string[] { ButtonOK });
            buttonMap.Add(MessageBoxButtons.OKCancel, new string[] { ButtonOK, ButtonCancel });
            buttonMap.Add(MessageBoxButtons.RetryCancel, new string[] { ButtonRetry, ButtonCancel });
            buttonMap.Add(MessageBoxButtons.YesNo, new string[] { ButtonYes, ButtonNo });
            buttonMap.Add(MessageBoxButtons.YesNoCancel, new string[] { ButtonYes, ButtonNo, ButtonCancel });

            resultMap.Add(MessageBoxButtons.AbortRetryIgnore, new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore });
            resultMap.Add(MessageBoxButtons.OK, new DialogResult[] { DialogResult.OK });
            resultMap.Add(MessageBoxButtons.OKCancel, new DialogResult[] { DialogResult.OK, DialogResult.Cancel });
            resultMap.Add(MessageBoxButtons.RetryCancel, new DialogResult[] { DialogResult.Retry, DialogResult.Cancel });
            resultMap.Add(MessageBoxButtons.YesNo, new DialogResult[] { DialogResult.Yes, DialogResult.No });
            resultMap.Add(MessageBoxButtons.YesNoCancel, new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });

            captionMap.Add(MessageType.Error, CaptionError);
            captionMap.Add(MessageType.Warning, CaptionWarning);
            captionMap.Add(MessageType.Information, CaptionInformation);
        }

        public static CustomDialog Instance
        {
            get { return instance; }
        }

        protected CustomDialog() { }

        public int ShowError(IWin32Window owner, string text)
        {
            return ShowMessage(owner, text, MessageType.Error);
        }

        public int ShowWarning(IWin32Window owner, string text)
        {
            return ShowMessage(owner, text, MessageType.Warning);
        }

        public int ShowInformation(IWin32Window owner, string text)
        {
            return ShowMessage(owner, text, MessageType.Information);
        }

        /// <summary>
        /// Shows a message box with only an OK button and the caption for the type, and returns 0
        /// whatever the user does; the DialogResult from Show is dropped.
        /// </summary>
        public int ShowMessage(IWin32Window owner, string text, MessageType messageType)
        {
            string caption = captionMap[messageType];
            Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, messageType);
            return 0;
        }

        private DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons msgBoxButtons, MessageBoxDefaultButton msgBoxDefaultButton, MessageType msgType = MessageType.None)
        {
            // Maps the message type to a standard icon: Error to Hand, Warning to Exclamation,
            // Information to Asterisk, and None or any other value to no icon.
            MessageBoxIcon messageBoxIcon = MessageBoxIcon.None;
            switch (msgType)
            {
                case MessageType.None:
                    messageBoxIcon = MessageBoxIcon.None;
                    break;
                case MessageType.Error:
                    messageBoxIcon = MessageBoxIcon.Hand;
                    break;
                case MessageType.Warning:
                    messageBoxIcon = MessageBoxIcon.Exclamation;
                    break;
                case MessageType.Information:
                    messageBoxIcon = MessageBoxIcon.Asterisk;
                    break;
            }
            return MessageBox.Show(owner, text, caption,
                    msgBoxButtons, messageBoxIcon, msgBoxDefaultButton);
        }

        /// <summary>
        /// The box is shown with a null owner; the owner argument is not passed on to
        /// ShowMessageBox.
        /// </summary>
        public virtual DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons msgBoxButtons, MessageBoxDefaultButton msgBoxDefaultButton, MessageType msgType = MessageType.None)
        {
            return ShowInNewApplicationContext(() =>
            {
                return ShowMessageBox(null, text, caption,
                    msgBoxButtons, msgBoxDefaultButton, msgType);

            });
        }

        /// <summary>
        /// Shows the control with one button and returns 0 when it is clicked or -1 when the form
        /// closes otherwise; with no default button, Enter triggers nothing.
        /// </summary>
        public int Show(IWin32Window owner, Control control, string caption, string button)
        {
            return Show(owner, control, caption, new string[] { button }, null);
        }

        public DialogResult Show(IWin32Window owner, Control control, string caption, MessageBoxButtons msgBoxButtons, MessageBoxDefaultButton msgBoxDefaultButton)
        {
            string[] buttons = buttonMap[msgBoxButtons];
            string defaultButton = null;
            // Precondition: the default must lie within the chosen set, for example Button3 with
            // YesNo indexes past the two-label array and throws IndexOutOfRangeException; any
            // other default value leaves no default button.
            switch (msgBoxDefaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    defaultButton = buttons[0];
                    break;
                case MessageBoxDefaultButton.Button2:
                    defaultButton = buttons[1];
                    break;
                case MessageBoxDefaultButton.Button3:
                    defaultButton = buttons[2];
                    break;
            }

            // Closing the form without a button gives -1 here, which is reported as Cancel; the
            // form hides its control box so a button click is the only normal way out.
            int idxClickedButton = Show(owner, control, caption, buttons, defaultButton);
            if (idxClickedButton < 0)
            {
                return DialogResult.Cancel;
            }
            // Because labels and results share an index, clicking the second button of YesNoCancel
            // gives index 1 and DialogResult.No.
            return resultMap[msgBoxButtons][idxClickedButton];
        }

        /// <summary>
        /// Builds a fixed-border form without a control box, puts the caller's control on top and a
        /// right-aligned button strip 4 pixels below it, and blocks in ShowDialog until the form
        /// closes. Returns the clicked index, or -1 if no button was clicked. The control is
        /// re-anchored and becomes a child of this form.
        /// </summary>
        private int ShowDialog(IWin32Window owner, Control control, string caption, string[] buttons, string defaultButton)
        {
            int idxClickedButton = -1;

            Form form = new Form();
            control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // Wide enough for every 100-pixel button plus its 4-pixel gap, or for the control if
            // that is wider; three buttons beside a 250-pixel control give max(312, 250) = 312.
            Panel pnlButtons = new Panel()
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Location = new System.Drawing.Point(0, control.Height + 4),
                Size = new System.Drawing.Size(Math.Max(buttons.Length * 104, control.Width), 25),
            };
            pnlButtons.SuspendLayout();
            for (int i = 0; i < buttons.Length; i++)
            {
                // A for loop shares one variable across iterations, so capturing i directly would
                // make every button report buttons.Length; this copy keeps each button's own
                // index.
                int idxButton = i;
                Button btn = new Button()
                {
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                    Text = buttons[i],
                    Size = new System.Drawing.Size(100, 23),
                };
                // Right-aligns buttons in 104-pixel steps: with two buttons in a 300-pixel strip,
                // button 0 sits at 300 - 2*104 = 92 and button 1 at 196, ending at 296.
                btn.Location = new System.Drawing.Point(pnlButtons.Width - (buttons.Length - i) * (btn.Width + 4), 0);
                btn.Click += (object a, EventArgs b) =>
                {
                    idxClickedButton = idxButton;
                    form.Close();
                };
                pnlButtons.Controls.Add(btn);

                // The default is matched by label text, so with duplicate labels the last matching
                // button becomes the AcceptButton that Enter triggers.
                if (defaultButton != null && defaultButton.Equals(buttons[i]))
                {
                    form.AcceptButton = btn;
                }
            }
            pnlButtons.ResumeLayout();


            // Spans the wider of control and strip and ends at the strip's bottom edge.
            Panel pnlMain = new Panel()
            {
                Size = new System.Drawing.Size(Math.Max(control.Width, pnlButtons.Width), pnlButtons.Location.Y + pnlButtons.Height),
            };
            pnlMain.SuspendLayout();
            pnlMain.Controls.Add(control);
            pnlMain.Controls.Add(pnlButtons);
            pnlMain.ResumeLayout();



            form.AutoSize = true;
            form.ControlBox = false;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.Text = caption;
            form.FormBorderStyle = FormBorderStyle.FixedSingle;

            form.SuspendLayout();
            form.Controls.Add(pnlMain);
            form.ResumeLayout();
            // The form takes the main panel's size before it opens centred on screen; AutoSize
            // lets it grow when the content needs more room.
            form.Size = pnlMain.Size;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog(owner);

            return idxClickedButton;
        }

        public virtual int Show(IWin32Window owner, Control control, string caption, string[] buttons, string defaultButton)
        {
            return ShowDialog(owner, control, caption, buttons, defaultButton);
        }

        /// <summary>
        /// Wraps the text in a label docked inside a panel that first takes the label's size and
        /// then auto-sizes to its content.
        /// </summary>
        private static Control CreateMessageControl(string text, MessageType messageType)
        {
            Label label = new Label()
            {
                Location = new System.Drawing.Point(0, 0),
                Dock = DockStyle.Fill,
                Text = text,
                AutoSize = true,
            };

            Panel panel = new Panel();
            panel.SuspendLayout();
            panel.Controls.Add(label);
            panel.ResumeLayout();
            panel.Size = label.Size;
            panel.AutoSize = true;

            return panel;
        }

        /// <summary>
        /// If the calling thread already pumps Windows Forms messages or owns a WPF Dispatcher, the
        /// dialog runs directly on it. Otherwise a new thread builds a DialogApplicationContext,
        /// whose constructor shows the dialog and stores its result before Application.Run is
        /// reached; appContext is assigned only once that constructor returns, so the polling loop
        /// below ends only after the dialog has closed.
        /// </summary>
        private T ShowInNewApplicationContext<T>(Func<T> showDialog)
        {
            if (Application.MessageLoop || Thread.CurrentThread.Equals(System.Windows.Threading.Dispatcher.FromThread(Thread.CurrentThread)?.Thread))
            {
                return showDialog.Invoke();
            }

            DialogApplicationContext<T> appContext = null;
            new Thread(() =>
            {
                appContext = new DialogApplicationContext<T>(showDialog);
                Application.Run(appContext);
            })
            {
                Name = "CustomDialog_" + Convert.ToString(i++)
            }.Start();

            while (appContext == null)
            {
                Thread.Sleep(1);
            }
            T result = appContext.Result;
            Thread.Sleep(500);
            // Ends the worker's message loop; the ExitThread inside the constructor ran before
            // Application.Run attached to the context, so it had no loop to stop.
            appContext.ExitThread();

            return result;
        }

        /// <summary>
        /// Application context whose work happens entirely in its constructor: it runs the function
        /// and keeps the value in Result for the waiting caller.
        /// </summary>
        private class DialogApplicationContext<T> : ApplicationContext
        {
            public DialogApplicationContext(Func<T> fct)
            {
                Result = fct.Invoke();
                base.ExitThread();
            }

            public T Result { get; private set; }
        }

        /// <summary>
        /// None gives no icon and has no caption; the other three values select both.
        /// </summary>
        public enum MessageType
        {
            None,
            Error,
            Warning,
            Information,
        }
    }
}
