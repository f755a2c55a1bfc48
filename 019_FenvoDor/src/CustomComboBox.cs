using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// ComboBox whose drop-down shows any control (DropDownControl), e.g. the controller tree of ProductCombo.
    /// HideDropDown closes it and raises DropDownClosed (the caller applies the selection there);
    /// CloseDropDown closes it without that event (cancel).
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        public enum SizeMode
        {
            UseComboSize,
            UseControlSize,
            UseDropDownSize,
        }

        private readonly ToolStripDropDown _popup;
        private ToolStripControlHost _host;
        private Control _dropDownControl;
        private DateTime _lastHideTime = DateTime.MinValue;
        private bool _closing;

        public CustomComboBox()
        {
            _popup = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
            _popup.Closed += (s, e) => { if (!_closing) _lastHideTime = DateTime.Now; };
            DropDownSizeMode = SizeMode.UseDropDownSize;
            DropSize = new Size(121, 106);
            ControlSize = new Size(1, 1);
        }

        public Control DropDownControl
        {
            get { return _dropDownControl; }
            set
            {
                _dropDownControl = value;
                _popup.Items.Clear();
                _host = null;
                if (value != null)
                {
                    _host = new ToolStripControlHost(value) { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
                    _popup.Items.Add(_host);
                }
            }
        }

        public SizeMode DropDownSizeMode { get; set; }
        public bool AllowResizeDropDown { get; set; }
        public Size ControlSize { get; set; }
        public Size DropSize { get; set; }

        public bool IsDroppedDown => _popup.Visible;

        /// <summary>Marks the drop-down as just hidden, so a click arriving at once does not reopen it.</summary>
        public void LastHideTimeIsNow()
        {
            _lastHideTime = DateTime.Now;
        }

        public void ShowDropDown()
        {
            if (_host == null || _popup.Visible || (DateTime.Now - _lastHideTime).TotalMilliseconds < 300)
                return;
            Size size;
            switch (DropDownSizeMode)
            {
                case SizeMode.UseControlSize: size = _dropDownControl.Size; break;
                case SizeMode.UseComboSize: size = new Size(Width, DropSize.Height); break;
                default: size = DropSize; break;
            }
            _host.Size = size;
            _popup.Size = size;
            _popup.Show(this, new Point(0, Height));
            _dropDownControl.Focus();
        }

        /// <summary>Closes the drop-down and raises DropDownClosed.</summary>
        public void HideDropDown()
        {
            if (!_popup.Visible)
                return;
            CloseDropDown();
            OnDropDownClosed(EventArgs.Empty);
        }

        /// <summary>Closes the drop-down without DropDownClosed.</summary>
        public void CloseDropDown()
        {
            if (!_popup.Visible)
                return;
            _closing = true;
            _popup.Close();
            _closing = false;
            _lastHideTime = DateTime.Now;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (_host != null)
            {
                // The own control replaces the list of the combo box.
                BeginInvoke(new Action(() =>
                {
                    DroppedDown = false;
                    ShowDropDown();
                }));
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            // The native list closes at once when the own drop-down replaces it; only the own drop-down reports.
            if (_host != null && _popup.Visible)
                return;
            base.OnDropDownClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _popup.Dispose();
            base.Dispose(disposing);
        }
    }
}
