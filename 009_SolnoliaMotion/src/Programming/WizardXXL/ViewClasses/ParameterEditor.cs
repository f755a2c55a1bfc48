/*
 * Defines the Windows Forms controls that each edit one parameter's value as a string. The
 * abstract base keeps the parameter, adds its value to a result dictionary and raises
 * ValueChangedEvent with the value read at that moment. Subclasses build a label, an input control
 * and, for text and combo boxes, a unit label, and they call RaiseTextChangedEvent from the input
 * control's change handler. For parameters that are not required, the enum editors insert a "* (no
 * change)" item at index 0. ParameterComboBox shows a unit from the selected item's "unit"
 * attribute only after SetContext has supplied a motion object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	/// <summary>
	/// Event data that pairs the editor that changed with its value, read once when the event is
	/// raised.
	/// </summary>
	public class ValueChangedEventArgs : EventArgs
	{
		private readonly ParameterEditor _editor;
		private readonly string _value;

		public ValueChangedEventArgs(ParameterEditor editor, string value)
		{
			_editor = editor;
			_value = value;
		}

		public ParameterEditor Editor
		{
			get { return _editor; }
		}

		public string Value
		{
			get { return _value; }
		}
	}

	[DesignerCategory("")]
	public abstract class ParameterEditor : UserControl
	{
		private readonly IParameter _parameter;
		/// <summary>
		/// Subclasses return the current input as a string, and the enum editors return null when
		/// nothing is selected.
		/// </summary>
		public abstract string GetValue();
		public event EventHandler<ValueChangedEventArgs> ValueChangedEvent;

		protected ParameterEditor(IParameter parameter)
		{
			_parameter = parameter;
			InitializeComponent();
		}

		#region Component Designer generated code
		public void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Size = new System.Drawing.Size(370, 40);
			this.ResumeLayout(false);
		}
		#endregion

		public string ID
		{
			get { return _parameter.UniqueID; }
		}

		public IParameter Parameter
		{
			get { return _parameter; }
		}

		/// <summary>
		/// Dictionary.Add throws if the parameter is already a key, so each parameter may be filled
		/// in by only one editor per dictionary.
		/// </summary>
		public void FillInData(Dictionary<IParameter, string> data)
		{
			data.Add(_parameter, GetValue());
		}

		/// <summary>
		/// For example, Name "Speed" and UniqueID "P1" give "Speed: P1".
		/// </summary>
		public virtual string GetTooltip()
		{
			return string.Format("{0}: {1}", Parameter.Name, Parameter.UniqueID);
		}


		/// <summary>
		/// Hides the base property, so the cascade to the child controls happens only when it is
		/// set through a ParameterEditor reference.
		/// </summary>
		public new bool Visible
		{
			get { return base.Visible; }
			set {
				base.Visible = value;
				foreach (Control c in Controls) {
					c.Visible = value;
				}
			}
		}

		/// <summary>
		/// This property can only be set: true paints the editor and its direct children Bisque,
		/// and false leaves the colors as they are.
		/// </summary>
		public bool SetHidden
		{
			set {
				if (value) {
					BackColor = Color.Bisque;
					foreach (Control c in Controls) {
						c.BackColor = Color.Bisque;
					}
				}
			}
		}
	
		#region Methoden zum Explizieten Auslösen von Events

		/// <summary>
		/// GetValue is called only when there is at least one subscriber.
		/// </summary>
		protected void RaiseTextChangedEvent()
		{
			if (ValueChangedEvent != null)
			{
				ValueChangedEventArgs textChangedEventArgs = new ValueChangedEventArgs(this, GetValue());
				ValueChangedEvent(this, textChangedEventArgs);
			}
		}
		#endregion
	}

	[DesignerCategory("")]
	public class ParameterTextBox : ParameterEditor
	{
		private readonly Label _label;
		private readonly TextBox _editor;
		private readonly Label _units;

		/// <summary>
		/// The row is laid out left to right: label at 0 (width 200), text box at 220 (width 200),
		/// units at 440 (width 50), so Width becomes 500.
		/// </summary>
		public ParameterTextBox(IParameter parameter) : base(parameter)
		{
			_label = new System.Windows.Forms.Label
			{
				Text = parameter.Name,
				Left = 0, Top = 0, Width = 200, Height = 14
			};
			_editor = new System.Windows.Forms.TextBox
			{
				Left = _label.Left + _label.Width + 20, Top = 0, Width = 200, Height = 14
			};
			_editor.TextChanged += HandleTextChangedEvent;
			// The handler is already attached, but setting "*" here reaches no one, because
			// nothing can subscribe before the constructor returns.
			if (!parameter.IsRequired)
			{
				_editor.Text = "*";
			}

			_units = new System.Windows.Forms.Label
			{
				Text = "[unit]",
				Left = _editor.Left + _editor.Width + 20, Top = 0, Width = 50, Height = 14
			};

			Controls.Add(_label);
			Controls.Add(_editor);
			Controls.Add(_units);

			// Overrides the 40-pixel height set by InitializeComponent.
			Height = 14;
			Width = _units.Left + _units.Width + 10;
		}

		#region overide methods

		public override string GetValue()
		{
			return _editor.Text;
		}
		#endregion

		public void SetValue(string value)
		{
			_editor.Text = value;
		}

		public void SetUnitLabel(string unitLabel)
		{
			_units.Text = unitLabel;
		}

		private void HandleTextChangedEvent(object sender, EventArgs e)
		{
			RaiseTextChangedEvent();
		}

	}

	[DesignerCategory("")]
	public abstract class EnumParameterEditor : ParameterEditor
	{
		protected EnumParameterEditor(IEnumParameter parameter) : base(parameter)
		{
		}

		public new IEnumParameter Parameter
		{
			get { return base.Parameter as IEnumParameter; }
		}

		public abstract int SelectedIndex { get; set; }
		public abstract IEnumItem SelectedItem { get; set; }

		/// <summary>
		/// Returns a copy, so callers can change the list without touching the parameter's values.
		/// </summary>
		public virtual List<IEnumItem> GetEnumValues()
		{
			var result = new List<IEnumItem>();
			result.AddRange(Parameter.EnumValues);
			return result;
		}

		/// <summary>
		/// Does nothing by default, and subclasses override it to adapt units or items to the
		/// motion object.
		/// </summary>
		public virtual void SetContext(IMotionObject obj, List<ParameterEditor> editorList)
		{
		}
	}

	[DesignerCategory("")]
	public class ParameterComboBox : EnumParameterEditor
	{
		private readonly Label _label;
		protected readonly ComboBox Editor;
		private readonly Label _units;

		public ParameterComboBox(IEnumParameter parameter) : base(parameter)
		{
			_label = new System.Windows.Forms.Label
			{ Text = parameter.Name, Left = 0, Top = 0, Width = 200, Height = 14 };

			// Copies the list, so inserting the placeholder leaves the parameter's own EnumValues
			// unchanged.
			var itemList = new List<IEnumItem>(parameter.EnumValues);

			if(!parameter.IsRequired)
			{
				var empty = new EnumItem("* (no change)", 99, "-1");
				itemList.Insert(0, empty);
			}

			Editor = new System.Windows.Forms.ComboBox
			{
				DataSource = itemList, DisplayMember = "Name",
				DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
				Left = _label.Left + _label.Width + 20, Top = 0, Width = 200, Height = 14
			};

			// Attached before the first item is selected, which runs UpdateUnits, but that does
			// nothing while no motion object is set.
			Editor.SelectedValueChanged += HandleSelectedValueChangedEvent;
			if (itemList.Count > 0) Editor.SelectedItem = itemList[0];

			_units = new System.Windows.Forms.Label
			{ Text = "[unit]",
				Left = Editor.Left + Editor.Width + 20, Top = 0, Width = 50, Height = 14 };

			Controls.Add(_label);
			Controls.Add(Editor);
			Controls.Add(_units);
			Height = 14;
			Width = _units.Left + _units.Width + 10;
		}

		#region overide methods

		public override string GetValue()
		{
			// Returns null when nothing is selected or when the selection is not an EnumItem.
			EnumItem value = Editor.SelectedItem as EnumItem;
			if( value != null )	return value.Value;
			return null;
		}

		public override int SelectedIndex
		{
			get { return Editor.SelectedIndex; }
			set { Editor.SelectedIndex = value; }
		}

		public override IEnumItem SelectedItem
		{
			get { return Editor.SelectedItem as IEnumItem; }
			set
			{
				// Compares with Equals against the bound items, and a value that matches none
				// leaves the selection unchanged.
				foreach( var item in Editor.Items ) {
					if (item.Equals(value)) {
						Editor.SelectedItem = item;
						break;
					}
				}
			}
		}



		#endregion

		#region context sensitive methods

		private IMotionObject _motionObject;

		public override void SetContext(IMotionObject obj, List<ParameterEditor> editorList)
		{
			_motionObject = obj;
			UpdateUnits();
		}

		/// <summary>
		/// A missing "unit" attribute falls back to NONE. A non-empty unit text such as "mm" is
		/// shown as "[mm]", and an empty one is shown with no brackets.
		/// </summary>
		private void UpdateUnits()
		{
			if (_motionObject != null) {
				UnitType type = UnitType.NONE;
				if( SelectedItem != null )	{
					string unit = SelectedItem.GetAttribute("unit", UnitType.NONE.Name);
					type = UnitType.GetUnitType(unit);
				}
				string unitLabel = type.GetUnit(UnitConfiguration.GetUnitConfiguration(_motionObject));
				if (unitLabel.Length > 0) {
					unitLabel = string.Format("[{0}]", unitLabel);
				}
				_units.Text = unitLabel;
			}
		}
		#endregion

		/// <summary>
		/// Units are refreshed before subscribers are told of the new value.
		/// </summary>
		private void HandleSelectedValueChangedEvent(object sender, EventArgs e)
		{
			UpdateUnits();
			RaiseTextChangedEvent();
		}

	}

	[DesignerCategory("")]
	public class ParameterRadioButtons : EnumParameterEditor 
	{
		private readonly Label _label;
		private readonly RadioButton[] _buttons;

		private readonly List<IEnumItem> _optionList;

		/// <summary>
		/// Buttons are stacked 22 pixels apart to the right of the label. For example, three
		/// options give a Height of 3*22+8 = 74.
		/// </summary>
		public ParameterRadioButtons(IEnumParameter parameter) : base(parameter)
		{
			_label = new System.Windows.Forms.Label
			{
				Text = parameter.Name,
				Left = 0, Top = 0, Width = 200, Height = 14
			};
			Controls.Add(_label);

			_optionList = new List<IEnumItem>(parameter.EnumValues);
			if(!parameter.IsRequired)
			{
				var empty = new EnumItem("* (no change)", 99, "-1");
				_optionList.Insert(0, empty);
			}

			_buttons = new RadioButton[_optionList.Count];
			int i = 0;
			// The loop variable is typed EnumItem, so every option is cast to that class.
			foreach (EnumItem item in _optionList)
			{
				_buttons[i] = new System.Windows.Forms.RadioButton();
				_buttons[i].Text = item.Name;
				_buttons[i].Left = _label.Left + _label.Width + 20;
				_buttons[i].Top = i * 22;
				_buttons[i].Width = 200;
				_buttons[i].Height = 22;
				// Radio buttons that share a parent uncheck one another, and CheckedChanged fires
				// on both the old and the new button, so one change raises ValueChangedEvent
				// twice.
				_buttons[i].Checked = (i == 0);
				_buttons[i].CheckedChanged += HandleCheckedChangedEvent;
				Controls.Add(_buttons[i]);
				i++;
			}
			Height = i*22 + 8;
			Width = 430;
		}

	#region overide methods

		/// <summary>
		/// _buttons[i] corresponds to _optionList[i], so the index of the checked button picks the
		/// value.
		/// </summary>
		public override string GetValue()
		{
			string result = null;
			for( int i=0; i<_buttons.Length; i++)
			{
				if( _buttons[i].Checked )	{
					result = _optionList[i].Value;
					break;
				}
			}
			return result;
		}

		public override int SelectedIndex
		{
			get
			{
				int index = -1;
				for(int i=0; i<_buttons.Length; i++) {
					if( _buttons[i].Checked )	{
						index = i;
						break;
					}
				}
				return index;
			}
			// Checking a button unchecks its siblings, and an index outside the button array
			// throws.
			set { _buttons[value].Checked = true; }
		}

		public override IEnumItem SelectedItem
		{
			get
			{
				for (int i = 0; i < _buttons.Length; i++) {
					if (_buttons[i].Checked) {
						return _optionList[i];
					}
				}
				return null;
			}
			set
			{
				// An item that is not in the list leaves the current choice unchanged.
				for (int i = 0; i < _optionList.Count; i++) {
					if (value.Equals(_optionList[i])) {
						_buttons[i].Checked = true;
						break;
					}
				}
			}
		}

	#endregion

		private void HandleCheckedChangedEvent(object sender, EventArgs e)
		{
			RaiseTextChangedEvent();
		}
	}
}
