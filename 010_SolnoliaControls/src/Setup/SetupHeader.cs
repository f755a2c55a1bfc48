/*
 * Header strip for a setup view, with a title on the left and an online/offline picture on the
 * right. SetSetupMode switches the picture and the background colour together. AddMenuButton
 * shifts every earlier button left before placing the new one, so the newest button always sits
 * next to the picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Controls.Properties;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace Solnolia.Controls.Setup
{
    public partial class SetupHeader : UserControl
    {
        /// <summary>
        /// Buttons added so far, kept so each new add can shift them and so they are disposed along
        /// with the header.
        /// </summary>
        private readonly List<Button> _menuButtons;
        private readonly ToolTip _tooltip;
        /// <summary>
        /// Next tab index for a menu button; it is incremented on each add, so buttons tab in the
        /// order they were added.
        /// </summary>
        private int _tabIndex = 1;

        public SetupHeader()
        {
            InitializeComponent();
            _tooltip = new ToolTip();
            _menuButtons = new List<Button>();

            SetSetupMode(false);
            TabStop = false;

            Disposed += (a, b) =>
                            {
                                _tooltip.RemoveAll();
                                _tooltip.Dispose();
                                foreach (var button in _menuButtons)
                                    button.Dispose();
                            };
        }

        public void SetSetupMode(bool setupMode)
        {
            picOnline.Image = setupMode ? Resources.online : Resources.offline;
            picOnline.BackColor = setupMode ? SetupColors.OnlineBackground : SystemColors.ControlDark;
            BackColor = setupMode ? SetupColors.OnlineBackground : SystemColors.ControlDark;
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value ?? string.Empty; }
        }

        public Button AddMenuButton(Image image, string text, string tooltipText, EventHandler eventHandler)
        {
            TabStop = true;
            SuspendLayout();
            foreach (var b in _menuButtons)
            {
                var p = b.Location;
                // Each existing button moves 26 pixels left, which is its 20-pixel width plus a
                // 6-pixel gap. With the picture at x=380, the first button sits at 356; adding a
                // second moves the first to 330 and puts the new one at 356.
                b.Location = new Point(p.X - 26, p.Y);
            }

            var button = new Button
                             {
                                 Anchor = AnchorStyles.Top | AnchorStyles.Right,
                                 Margin = new Padding(0, 0, 0, 0),
                                 Padding = new Padding(0, 0, 0, 0),
                                 FlatStyle = FlatStyle.Popup,
                                 BackColor = Color.WhiteSmoke,
                                 ImageAlign = System.Drawing.ContentAlignment.MiddleCenter
                             };

            // Without an image the button shows only the first character of text, so text must
            // then be non-empty.
            if (image == null)
                button.Text = text.Substring(0, 1);
            else
                button.Image = image;
            button.AutoSize = false;
            button.Size = new Size(20, 20);
            button.Location = new Point(picOnline.Location.X - (button.Size.Width + 4), 2);
            button.TabIndex = _tabIndex++;
            button.TabStop = true;
            button.Click += eventHandler;

            _tooltip.SetToolTip(button, tooltipText);
            _menuButtons.Add(button);
            Controls.Add(button);
            ResumeLayout();
            button.BringToFront();
            return button;
        }
    }
}
