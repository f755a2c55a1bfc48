/*
 * A console-style multiline text box that sends what the user types through SendData and shows
 * incoming text. WndProc intercepts keys and clicks, so the caret stays at the end and every typed
 * character goes through SendChar, with optional local echo. Text from any thread is queued by
 * Append under AppendLock and drained by a 50 ms UI timer into AddText. AddText cleans control
 * characters and handles form feed and backspace, and AppendText then wraps at MaxLineLength.
 * FormatAsHex switches both echo and display to two-digit hex bytes.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Themes;

namespace Terminal
{
    internal class TraceTextBox : TextBox
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_CHAR = 0x0102;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>
        /// The monospaced font keeps columns aligned, so MaxLineLength matches the visible width.
        /// </summary>
        private Font Consolas = new Font("Consolas", 10);
        private ToolStripMenuItem PasteMenuItem;
        private ToolStripMenuItem ClearMenuItem;
        private ToolStripMenuItem CopyMenuItem;
        /// <summary>
        /// AppendBuffer collects text from Append until the timer tick flushes it; AppendLock
        /// guards it, because producers may run on other threads.
        /// </summary>
        private StringBuilder AppendBuffer;
        private object AppendLock;
        private Timer AppendTimer;
        
        public SendEventHandler SendData;
        public bool FormatAsHex;

        /// <summary>
        /// Line width in characters; wrapping and hex chunking use it.
        /// </summary>
        public int MaxLineLength = 120;

        public bool LocalEcho = true;
        /// <summary>
        /// When set, a typed or pasted CR is sent as CR LF.
        /// </summary>
        public bool CRLFOut = true;
        /// <summary>
        /// When set, incoming CR and CR LF both show as a single line break.
        /// </summary>
        public bool CRLFIn = true;

        public TraceTextBox(Control owner)
        {
            Parent = owner;
            Font = Consolas;
            // Zero lifts the default text length limit, so long sessions are not cut off.
            MaxLength = 0;
            Dock = DockStyle.Fill;
            Cursor = Cursors.Default;
            ForeColor = Color.Navy;
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            ScrollBars = ScrollBars.Vertical;

            PasteMenuItem = new ToolStripMenuItem("&Paste", SecureCode.Properties.Resources.Paste);
            PasteMenuItem.Click += OnPasteContentClick;
            PasteMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            PasteMenuItem.ImageTransparentColor = Color.White;
            PasteMenuItem.Padding = new Padding(0, 1, 0, 1);
            PasteMenuItem.Margin = new Padding(0, 1, 0, 1);

            CopyMenuItem = new ToolStripMenuItem("Copy &All        ", SecureCode.Properties.Resources.Copy);
            CopyMenuItem.Click += OnCopyContentClick;
            CopyMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            CopyMenuItem.ImageTransparentColor = Color.White;
            CopyMenuItem.Padding = new Padding(0, 1, 0, 1);
            CopyMenuItem.Margin = new Padding(0, 1, 0, 1);

            ClearMenuItem = new ToolStripMenuItem("&Clear Console", SecureCode.Properties.Resources.Delete);
            ClearMenuItem.Click += OnClearContentClick;
            ClearMenuItem.ImageTransparentColor = Color.White;
            ClearMenuItem.Padding = new Padding(0, 1, 0, 1);
            ClearMenuItem.Margin = new Padding(0, 1, 0, 1);

            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add(CopyMenuItem);
            ContextMenuStrip.Items.Add("-");
            ContextMenuStrip.Items.Add(ClearMenuItem);
            ContextMenuStrip.Opening += OnContextMenuOpening;
            ContextMenuStrip.Renderer = new ToolStripProfessionalRenderer(new ThemeColorTable());
            ContextMenuStrip.ImageScalingSize = new Size(16, 16);

            AppendLock = new Object();
            AppendBuffer = new StringBuilder();
            AppendTimer = new Timer();
            AppendTimer.Tick += OnAppendBuffer;
            AppendTimer.Interval = 50;

            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            Multiline = true;
            Visible = true;
        }

        /// <summary>
        /// Filters window messages so the box behaves like a terminal: the caret cannot be moved
        /// into old text, and typed characters are sent before any echo.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Mouse moves are swallowed, and a left click only moves the caret to the end and
                // focuses the box, so text cannot be selected or edited mid-buffer.
                case WM_MOUSEMOVE:
                    break;
                case WM_LBUTTONDOWN:
                    SelectionStart = TextLength;
                    Focus();
                    break;
                case WM_KEYDOWN:
                    switch ((int)m.WParam)
                    {
                        // Arrow keys are dropped so the caret stays at the end.
                        case (int)Keys.Left:
                        case (int)Keys.Up:
                        case (int)Keys.Right:
                        case (int)Keys.Down:
                            break;
                        case (int)Keys.Insert:
                            if (ModifierKeys.HasFlag(Keys.Shift))
                            {
                                if (Clipboard.ContainsText())
                                {
                                    string text = Clipboard.GetText();
                                    if (LocalEcho) AddText(text);
                                    SendText(text);
                                }
                            }
                            else if (ModifierKeys.HasFlag(Keys.Control))
                            {
                                // Ctrl+Insert copies only the last line. For Text "ab\ncd",
                                // openPos is 3 and count is 2, giving "cd". With no '\n', openPos
                                // is 0 and the whole text is copied.
                                int openPos = Text.LastIndexOf('\n') + 1;
                                int count = Math.Min(Text.Length, Text.Length - openPos);
                                string text = Text.Substring(openPos, count);
                                if (text != String.Empty) Clipboard.SetText(text);
                                else Clipboard.Clear();
                            }
                            break;
                        default:
                            base.WndProc(ref m);
                            break;
                    }
                    break;
                case WM_CHAR:
                    // Each character is sent first; with LocalEcho off it is neither shown nor
                    // passed to the base control.
                    char ch = (char)(int)m.WParam;
                    SendChar(ch);
                    if (LocalEcho)
                    {
                        if (FormatAsHex)
                        {
                            byte b = (byte)ch;
                            AppendText(b.ToString("x2") + " ");
                            // A CR goes out as CR LF when CRLFOut is set, so the echo shows "0a"
                            // after "0d" as well.
                            if (b == '\r' && CRLFOut) AppendText("0a ");
                        }
                        else
                        {
                            int len = TextLength;
                            // This breaks the line before the new char once the current line is
                            // full. With the last '\n' at index 9 and len 129, 120 ≥ 120, so a
                            // newline is added first.
                            if (len - Text.LastIndexOf('\n') >= MaxLineLength && ch != '\r')
                                Text = Text + Environment.NewLine;
                            // A backspace right after a line break is ignored, so the echo cannot
                            // join the current line to the one above.
                            if (len > 0 && ch == '\b' && Text[len - 1] == '\n')
                                break;
                            // The caret goes to the end so the base control inserts the char
                            // there.
                            SelectionStart = TextLength;
                            base.WndProc(ref m);
                        }
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void SendChar(char ch)
        {
            if (SendData != null)
            {
                if (ch == '\r')
                {
                    if (CRLFOut) SendData(this, new SendEventArgs("\r\n"));
                    else SendData(this, new SendEventArgs("\r"));
                }
                else
                {
                    SendData(this, new SendEventArgs(ch));
                }
            }
        }

        private void SendText(string text)
        {
            // CR LF first collapses to CR, then every CR becomes CR LF, so existing pairs are not
            // doubled. For example, "a\r\nb\rc" becomes "a\r\nb\r\nc". A lone '\n' is left as is.
            if (CRLFOut) text = text.Replace("\r\n", "\r").Replace("\r", "\r\n");
            if (SendData != null)
                SendData(this, new SendEventArgs(text));
        }

        /// <summary>
        /// This hides TextBoxBase.AppendText, so calls inside the class get the wrapping version,
        /// and base.AppendText does the insert.
        /// </summary>
        private void AppendText(string text)
        {
            string s = string.Empty;
            int lastNewLine = Text.LastIndexOf(Environment.NewLine);
            // Column of the caret on the last line, counting Environment.NewLine as two chars. For
            // "abc\r\nde", lastNewLine is 3, so col = 7 - 5 = 2.
            int col = Text.Length - (lastNewLine >= 0 ? lastNewLine + 2 : 0);

            if (FormatAsHex)
            {
                int width = MaxLineLength;
                // The first hex chunk only fills the room left on the current line. With col 90,
                // width is 30, and later chunks use the full MaxLineLength. If col reaches the
                // limit, width is 0, so the loop just emits a newline first.
                if (col > 0) width = Math.Max(MaxLineLength - col, 0);
                while (text.Length > 0)
                {
                    // An empty separator array trims leading white space, so a wrapped line does
                    // not start with the space that followed a byte.
                    text = text.TrimStart(new char[] { });
                    if (text.Length > width)
                    {
                        s = s + text.Substring(0, width);
                        s = s + Environment.NewLine;
                        text = text.Remove(0, width);
                        width = MaxLineLength;
                    }
                    else 
                    { 
                        s = s + text; 
                        break; 
                    }
                }
            }
            else
            {
                // Plain text is not split. It moves whole to a new line when it would run past
                // MaxLineLength.
                if (col + text.Length > (this.MaxLineLength)) s = s + Environment.NewLine;
                s = s + text;
            }
            base.AppendText(s);
            SelectionStart = TextLength;
            ScrollToCaret();
        }

        /// <summary>
        /// Turns incoming text into display text and hands it to AppendText.
        /// </summary>
        private void AddText(string text)
        {
            char[] AllowedChars = new char[] { 'Ä', 'Ö', 'Ü', 'ä', 'ö', 'ü', 'ß' };
            string s = "";

            for (int i = 0; i < text.Length;)
            {
                if (FormatAsHex)
                {
                    // Hex mode keeps only the low byte of each char and skips all control
                    // handling.
                    byte b = (byte)text[i++];
                    s = s + b.ToString("x2") + " ";
                }
                else
                {
                    char c = text[i++];
                    switch (c)
                    {
                        case '\r':
                            if (CRLFIn)
                            {
                                s = s + c.ToString();
                                c = '\n';
                                // With CRLFIn, CR becomes CR LF, and a following LF is skipped, so
                                // "\r" and "\r\n" both give one line break.
                                if (i < text.Length && text[i] == '\n') i++;
                            }
                            break;
                        case '\f':
                            // Form feed clears the box and drops any text gathered so far.
                            Text = "";
                            s = "";
                            continue;
                        case '\b':
                            // Pending text is flushed first, so the backspace removes the last
                            // shown char and not one still unbuffered.
                            AppendText(s);
                            if (TextLength > 0) Text = Text.Substring(0, TextLength - 1);
                            s = "";
                            continue;
                        case '\t':
                        case '\n':
                            break;
                        default:
                            // && binds tighter than ||, so control chars always become '.', and
                            // chars above '~' do so unless listed. For example, 'ä' stays and 'é'
                            // becomes '.'.
                            if (c < ' ' || c > '~' && !AllowedChars.Contains(c))
                                c = '.';
                            break;
                    }
                    s = s + c.ToString();
                }
            }
            AppendText(s); 
        }

        /// <summary>
        /// Safe to call from any thread. The timer is enabled on the UI thread through BeginInvoke
        /// when needed, and the buffer is filled under the lock.
        /// </summary>
        public void Append(string text)
        {
            lock (AppendLock)
            {
                if (InvokeRequired) BeginInvoke((MethodInvoker)(() => AppendTimer.Enabled = true));
                else AppendTimer.Enabled = true;
                AppendBuffer.Append(text);
            }
        }

        public void AppendLn(string text)
        {
            Append(text);
            // CR LF is appended, which AddText turns into one line break when CRLFIn is set.
            Append("\r\n");
        }

        /// <summary>
        /// Runs on the UI thread. It takes and clears the buffer under the lock and stops the timer
        /// until the next Append. It renders outside the lock, so producers are not held up by the
        /// UI update.
        /// </summary>
        private void OnAppendBuffer(object sender, EventArgs e)
        {
            if (AppendBuffer.Length > 0)
            {
                string text;
                lock (AppendLock)
                {
                    text = AppendBuffer.ToString();
                    AppendTimer.Enabled = false;
                    AppendBuffer.Clear();
                }
                AddText(text);
            }
        }

        #region ContextMenu

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // Copy and Clear are enabled only when the box has text.
            bool bTextPresent = (this.Text != String.Empty);
            bool bClipboardUsable =
                Clipboard.ContainsText();

            CopyMenuItem.Enabled = bTextPresent;
            PasteMenuItem.Enabled = bClipboardUsable;
            ClearMenuItem.Enabled = bTextPresent;
        }

        private void OnPasteContentClick(object sender, EventArgs e)
        {
            // Same path as Shift+Insert: an optional local echo, then the text is sent with
            // CRLFOut normalization.
            string text = Clipboard.GetText();
            if (LocalEcho) AddText(text);
            SendText(text);
        }

        private void OnCopyContentClick(object sender, EventArgs e)
        {
            if (this.Text != String.Empty) Clipboard.SetText(this.Text);
        }

        private void OnClearContentClick(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion
    }
}
