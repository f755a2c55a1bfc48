// Small working replacement of the WinForms IP address box "IPAddressControlLib.IPAddressControl" that 019_FenvoDor
// uses (ConfigurationPage, ScanHardwareDialog, EthernetIPAdapterConfigPage, AxisParametersPage, ...).
// Written from its callers: four number fields separated by dots, Text/GetAddressBytes, FieldChangedEvent.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class FieldChangedEventArgs : EventArgs
    {
        public int FieldIndex { get; set; }
        public string Text { get; set; }
    }

    public class IPAddressControl : UserControl
    {
        public const int FieldCount = 4;
        private readonly TextBox[] _fields = new TextBox[FieldCount];
        private readonly Label[] _dots = new Label[FieldCount - 1];
        private bool _readOnly;
        private bool _autoHeight = true;
        private bool _updating;

        public event EventHandler<FieldChangedEventArgs> FieldChangedEvent;

        public IPAddressControl()
        {
            BackColor = SystemColors.Window;
            for (int i = 0; i < FieldCount; i++)
            {
                int index = i;
                var box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center, Width = 28 };
                box.KeyPress += (s, e) => OnFieldKeyPress(index, e);
                box.TextChanged += (s, e) => OnFieldTextChanged(index);
                box.GotFocus += (s, e) => OnGotFocus(e);
                box.LostFocus += (s, e) => { if (!ContainsFocus) OnLostFocus(e); };
                _fields[i] = box;
                Controls.Add(box);
                if (i < FieldCount - 1)
                {
                    _dots[i] = new Label { Text = ".", AutoSize = false, Width = 6, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
                    Controls.Add(_dots[i]);
                }
            }
            Size = new Size(120, 20);
            LayoutFields();
        }

        /// <summary>Whether Tab moves between the four fields (false: Tab leaves the control).</summary>
        public bool AllowInternalTab
        {
            get { return _fields[0].TabStop; }
            set { foreach (var f in _fields) f.TabStop = value; }
        }

        public bool AutoHeight
        {
            get { return _autoHeight; }
            set { _autoHeight = value; LayoutFields(); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; foreach (var f in _fields) f.ReadOnly = value; }
        }

        /// <summary>The fields joined with dots; a trailing empty field leaves the text ending in a dot.</summary>
        public override string Text
        {
            get
            {
                var parts = _fields.Select(f => f.Text.Trim()).ToArray();
                int last = FieldCount - 1;
                while (last > 0 && parts[last].Length == 0 && parts[last - 1].Length == 0) last--;
                if (last == 0 && parts[0].Length == 0) return string.Empty;
                return string.Join(".", parts.Take(last + 1));
            }
            set
            {
                var parts = (value ?? string.Empty).Split('.');
                _updating = true;
                try
                {
                    for (int i = 0; i < FieldCount; i++)
                        _fields[i].Text = i < parts.Length ? parts[i].Trim() : string.Empty;
                }
                finally { _updating = false; }
                OnTextChanged(EventArgs.Empty);
            }
        }

        /// <summary>The four fields as bytes; an empty or invalid field gives 0.</summary>
        public byte[] GetAddressBytes()
        {
            var bytes = new byte[FieldCount];
            for (int i = 0; i < FieldCount; i++)
            {
                int v;
                if (int.TryParse(_fields[i].Text, out v)) bytes[i] = (byte)Math.Max(0, Math.Min(255, v));
            }
            return bytes;
        }

        public bool Blank => _fields.All(f => f.Text.Length == 0);

        private void OnFieldKeyPress(int index, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                e.Handled = true;
                if (index < FieldCount - 1 && _fields[index].Text.Length > 0) _fields[index + 1].Focus();
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void OnFieldTextChanged(int index)
        {
            int v;
            if (int.TryParse(_fields[index].Text, out v) && v > 255) _fields[index].Text = "255";
            if (_updating) return;
            FieldChangedEvent?.Invoke(this, new FieldChangedEventArgs { FieldIndex = index, Text = _fields[index].Text });
            OnTextChanged(EventArgs.Empty);
            if (_fields[index].Text.Length == 3 && index < FieldCount - 1 && _fields[index].Focused) _fields[index + 1].Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            BackColor = Enabled ? SystemColors.Window : SystemColors.Control;
            foreach (var f in _fields) f.BackColor = BackColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutFields();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutFields();
        }

        private void LayoutFields()
        {
            if (_fields[0] == null) return;
            if (_autoHeight)
            {
                int h = Font.Height + 6;
                if (Height != h) Height = h;
            }
            int dotWidth = 6;
            int fieldWidth = Math.Max(10, (ClientSize.Width - dotWidth * (FieldCount - 1)) / FieldCount);
            int x = 0;
            int y = Math.Max(0, (ClientSize.Height - _fields[0].Height) / 2);
            for (int i = 0; i < FieldCount; i++)
            {
                _fields[i].SetBounds(x, y, fieldWidth, _fields[i].Height);
                x += fieldWidth;
                if (i < FieldCount - 1)
                {
                    _dots[i].SetBounds(x, y, dotWidth, _fields[i].Height);
                    x += dotWidth;
                }
            }
        }
    }
}
