/*
 * Builds a small WinForms control with two combo boxes, one for an OS version and one for an MC
 * axis type, and forwards each selection to the given axis. Each change calls setter methods on
 * the axis by name through reflection. The change handlers are attached in InitializeComponent and
 * the axis is stored before the lists are filled, so setting SelectedIndex in the constructor
 * already pushes the first entries to the axis.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Controls.MC
{
	/// <summary>
	/// Lets the user choose the OS version and the axis type of an MC axis
	/// and passes the choice on to the axis.
	/// </summary>
	public class AxisConfigurator : UserControl
	{
		private readonly IAxis _axis;
		private IContainer components;
		private Label lblOSVersion;
		private ComboBox cbOsVersion;
		private Label lblAxisType;
		private ComboBox cbAxisType;

		public AxisConfigurator(IAxis axis)
		{
			InitializeComponent();
			// Must be assigned before the SelectedIndex assignments below, because they fire the
			// change handlers, which use _axis.
			_axis = axis;

			// Inserting each version at index 0 reverses the order, so the list runs from 2.14
			// down to 2.0 and SelectedIndex 0 selects 2.14.
			for (var i = 0; i <= 14; i++)
			{
				var item = new Version(2, i);
				cbOsVersion.Items.Insert(0, item);
			}
			cbOsVersion.SelectedIndex = 0;

			var axisTypes = ZenriLixEnums.Get().GetEnumItem("MCAxisTypes");
			cbAxisType.Items.AddRange(axisTypes.Options.OfType<object>().ToArray());
			cbAxisType.ValueMember = "Value";
			cbAxisType.DisplayMember = "Name";
			cbAxisType.SelectedIndex = 0;
		}

		private void OnCheckboxOsVersionSelectedIndexChanged(object sender, EventArgs e)
		{
			var version = (Version) cbOsVersion.SelectedItem;
			// ToString(2) keeps only major and minor, so the axis receives "2.14" rather than a
			// four-part version.
			CallMethod(_axis, "SetVersion", version.ToString(2));
		}

		private void OnCheckboxAxisTypeSelectedIndexChanged(object sender, EventArgs e)
		{
			var axisType = (IJetEnumOption) cbAxisType.SelectedItem;
			// All four setters are called on every change, so flags from the previous type are
			// cleared. For example, value 12 gives linear and modulo true, value 1 gives linear
			// and normal true, and a value outside every list sets all four to false.
			CallMethod(_axis, "SetLinear", IsLinear(axisType));
			CallMethod(_axis, "SetRotatory", IsRotatory(axisType));
			CallMethod(_axis, "SetNormal", IsNormal(axisType));
			CallMethod(_axis, "SetModulo", IsModulo(axisType));
		}

		private static bool IsLinear(IJetEnumOption option)
		{
			switch (option.Value)
			{
				case 1:
				case 11:
				case 12:
				case 13:
					return true;
			}
			return false;
		}

		private static bool IsRotatory(IJetEnumOption option)
		{
			switch (option.Value)
			{
				case 2:
				case 21:
				case 22:
				case 23:
					return true;
			}
			return false;
		}

		private static bool IsNormal(IJetEnumOption option)
		{
			switch (option.Value)
			{
				case 1:
				case 2:
					return true;
			}
			return false;
		}

		private static bool IsModulo(IJetEnumOption option)
		{
			switch (option.Value)
			{
				case 11:
				case 12:
				case 13:
				case 21:
				case 22:
				case 23:
					return true;
			}
			return false;
		}

		private static object CallMethod(object obj, string methodName, params object[] methodParam)
		{
			// The lookup uses the runtime type and includes non-public instance methods; a missing
			// name raises ArgumentException, and exceptions thrown by the called method arrive
			// wrapped by Invoke.
			var mi = obj.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (mi == null)
				throw new ArgumentException("Invalid method: " + methodName);
			return mi.Invoke(obj, methodParam);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblOSVersion = new Label();
			cbOsVersion = new ComboBox();
			lblAxisType = new Label();
			cbAxisType = new ComboBox();
			SuspendLayout();
			lblOSVersion.AutoSize = true;
			lblOSVersion.Location = new Point(16, 21);
			lblOSVersion.Name = "lblOSVersion";
			lblOSVersion.Size = new Size(60, 13);
			lblOSVersion.TabIndex = 0;
			lblOSVersion.Text = "OS Version";
			cbOsVersion.FormattingEnabled = true;
			cbOsVersion.Location = new Point(101, 21);
			cbOsVersion.Name = "cbOsVersion";
			cbOsVersion.Size = new Size(121, 21);
			cbOsVersion.TabIndex = 1;
			cbOsVersion.SelectedIndexChanged += OnCheckboxOsVersionSelectedIndexChanged;
			lblAxisType.AutoSize = true;
			lblAxisType.Location = new Point(19, 61);
			lblAxisType.Name = "lblAxisType";
			lblAxisType.Size = new Size(53, 13);
			lblAxisType.TabIndex = 2;
			lblAxisType.Text = "Axis Type";
			cbAxisType.FormattingEnabled = true;
			cbAxisType.Location = new Point(101, 52);
			cbAxisType.Name = "cbAxisType";
			cbAxisType.Size = new Size(121, 21);
			cbAxisType.TabIndex = 3;
			cbAxisType.SelectedIndexChanged += OnCheckboxAxisTypeSelectedIndexChanged;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(cbAxisType);
			Controls.Add(lblAxisType);
			Controls.Add(cbOsVersion);
			Controls.Add(lblOSVersion);
			Name = "AxisConfigurator";
			Size = new Size(254, 135);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
