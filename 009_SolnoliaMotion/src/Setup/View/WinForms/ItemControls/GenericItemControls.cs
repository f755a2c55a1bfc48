// The item controls of the setup pages that stood nowhere in the tree, written from the page designers and from
// ZenriLixGenericControl: the generic control (name, value and unit of one data item in a layout), the integer box,
// the LED of a bool item, the label of an item name and the fixed text label of the pages.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /// <summary>
    /// Shows the data item under JetID as name, value and unit; the value control follows the item's type
    /// (double box, integer box, LED for bits, text otherwise).
    /// </summary>
    public class JetGenericControl : JetDataItemControl
    {
        public enum ControlLayout
        {
            OneLine,
            TwoLines,
            DoubleWidthContentMode,
            Generic,
            NameRight,
            Horizontal,
            WithUnit,
            NameUnit
        }

        private JetDataItemControl _name;
        private JetDataItemControl _value;
        private JetUnitLabel _unit;
        private ISetupControlContext _context;

        public JetGenericControl()
        {
            Size = new Size(350, 20);
        }

        [Browsable(true), Category("Layout")]
        public ControlLayout JetLayout { get; set; }

        [Browsable(true), Category("Layout")]
        public int NameWidth { get; set; } = 180;

        [Browsable(true), Category("Layout")]
        public int ValueWidth { get; set; } = 100;

        [Browsable(true), Category("Layout")]
        public int UnitWidth { get; set; } = 50;

        /// <summary>Text shown in the designer in place of the bound controls.</summary>
        protected virtual string GetDesignModeInfo()
        {
            return JetID;
        }

        protected virtual JetDataItemControl CreateNameControl(IJetDataItemInfo parameter)
        {
            return new JetNameLabel { JetID = parameter.ID };
        }

        protected virtual JetDataItemControl CreateValueControl(IJetDataItemInfo p)
        {
            JetDataItemControl result;
            if (p.Type == "bool")
                result = new JetBoolLed();
            else if (Solnolia.Common.Setup.JetDataItemUtilities.IsDoubleType(p))
                result = new JetDoubleBox();
            else if (Solnolia.Common.Setup.JetDataItemUtilities.IsIntType(p))
                result = new JetIntegerBox();
            else
                result = new ValueLabel();
            result.JetID = p.ID;
            return result;
        }

        /// <summary>Shows the value of a text item.</summary>
        private class ValueLabel : JetDataItemControl
        {
            private readonly Label _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

            public ValueLabel()
            {
                Controls.Add(_label);
            }

            protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
            {
                _label.Text = Convert.ToString(jetItem.Value);
            }
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            _context = setupContext;
            var info = setupContext?.DataSource?.GetDataItem(JetID)?.ItemInfo;
            if (info == null)
                return;
            if (_value == null)
            {
                SuspendLayout();
                _name = CreateNameControl(info);
                _value = CreateValueControl(info);
                _unit = new JetUnitLabel { JetID = info.ID, TextAlign = ContentAlignment.MiddleLeft };
                Controls.AddRange(new Control[] { _name, _value, _unit });
                LayoutItems();
                ResumeLayout();
            }
            _name.UpdateBindings(setupContext);
            _value.UpdateBindings(setupContext);
            _unit.UpdateBindings(setupContext);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }

        private void LayoutItems()
        {
            if (_value == null)
                return;
            int h = Height;
            switch (JetLayout)
            {
                case ControlLayout.TwoLines:
                    _name.SetBounds(0, 0, Width, h / 2);
                    _value.SetBounds(0, h / 2, Math.Max(0, Width - UnitWidth), h / 2);
                    _unit.SetBounds(Math.Max(0, Width - UnitWidth), h / 2, UnitWidth, h / 2);
                    break;
                case ControlLayout.NameRight:
                    _value.SetBounds(0, 0, ValueWidth, h);
                    _name.SetBounds(ValueWidth, 0, Math.Max(0, Width - ValueWidth), h);
                    _unit.SetBounds(0, 0, 0, 0);
                    break;
                default:
                    int valueWidth = Math.Max(0, Width - NameWidth - UnitWidth);
                    _name.SetBounds(0, 0, NameWidth, h);
                    _value.SetBounds(NameWidth, 0, valueWidth, h);
                    _unit.SetBounds(NameWidth + valueWidth, 0, UnitWidth, h);
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DesignMode)
                TextRenderer.DrawText(e.Graphics, GetDesignModeInfo() ?? string.Empty, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>Entry box of an integer data item.</summary>
    public class JetIntegerBox : JetNumericBox
    {
        protected override string GetValueAsString()
        {
            return ReadValue<int>().ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void ApplyValue()
        {
            WriteValue(int.Parse(GetText(), System.Globalization.CultureInfo.InvariantCulture));
        }

        protected override bool IsValidNumberFormat()
        {
            return int.TryParse(GetText(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out _);
        }

        protected override bool ValidateInput()
        {
            return base.ValidateInput()
                && int.TryParse(GetText(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int value)
                && ValidateUserInput(value);
        }
    }

    /// <summary>LED of a bool (bit) data item: ImageTrue while set, ImageFalse otherwise.</summary>
    public class JetBoolLed : JetDataItemControl
    {
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Left, Width = 20, SizeMode = PictureBoxSizeMode.CenterImage };

        public JetBoolLed()
        {
            Controls.Add(_picture);
            ImageTrue = Properties.Resources.LED_Green;
            ImageFalse = Properties.Resources.LED_Gray;
            _picture.Image = ImageFalse;
        }

        public Image ImageTrue { get; set; }

        public Image ImageFalse { get; set; }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            _picture.Image = ReadValue<bool>() ? ImageTrue : ImageFalse;
        }
    }

    /// <summary>Name label of a motion data item (the name the item's catalogue gives).</summary>
    public class ZenriLixNameLabel : JetNameLabel
    {
    }

    /// <summary>
    /// Fixed text of a setup page: the motion string LabelNo when it is set and found, else DefaultText.
    /// </summary>
    public class ZenriLixLabel : Label
    {
        private string _defaultText;
        private int _labelNo = -1;

        public string DefaultText
        {
            get => _defaultText;
            set { _defaultText = value; UpdateText(); }
        }

        public int LabelNo
        {
            get => _labelNo;
            set { _labelNo = value; UpdateText(); }
        }

        private void UpdateText()
        {
            string labelText = null;
            if (_labelNo >= 0)
            {
                try
                {
                    labelText = MotionResources.Strings.GetString(_labelNo);
                }
                catch (Exception)
                {
                    labelText = null;
                }
            }
            Text = string.IsNullOrEmpty(labelText) || labelText.StartsWith("***") ? _defaultText : labelText;
        }
    }
}

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /// <summary>LED of an integer data item: lit while the value equals ValueOn.</summary>
    public class JetIntegerLed : JetDataItemControl
    {
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage, Image = Properties.Resources.LED_Gray };

        public JetIntegerLed()
        {
            Controls.Add(_picture);
        }

        public long ValueOn { get; set; }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            _picture.Image = ReadValue<int>() == ValueOn ? Properties.Resources.LED_Green : Properties.Resources.LED_Gray;
        }
    }

    /// <summary>LED of one bit of an integer data item (Inverted lights it while the bit is clear).</summary>
    public class JetBitLed : JetDataItemControl
    {
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage, Image = Properties.Resources.LED_Gray };

        public JetBitLed()
        {
            Controls.Add(_picture);
        }

        public int Bit { get; set; }

        public bool Inverted { get; set; }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            bool set = (ReadValue<int>() & (1 << Bit)) != 0;
            _picture.Image = set != Inverted ? Properties.Resources.LED_Green : Properties.Resources.LED_Gray;
        }
    }

    /// <summary>A plain coloured area of a setup page (a drawing of the axis or drive).</summary>
    public class ColorPanel : Panel
    {
    }

    /// <summary>The rounded rectangle of the setup pages (JetControls' RoundRectangle).</summary>
    public class RoundRectangle : Solnolia.Controls.Setup.RoundRectangle
    {
    }
}
