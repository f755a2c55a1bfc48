/*
 * Provides a position-mode combo box that limits its items to those allowed for the current axis.
 * The constructor copies every enum item into _patchedOptions and rebinds to those copies.
 * SetContext turns the axis's linear and normal flags into a state from 1 to 4. It keeps the items
 * whose "axisstate" attribute is missing or lists that state, and it re-adds the "no change"
 * placeholder for parameters that are not required.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	[DesignerCategory("")]
	public class PositionModeComboBox : ParameterComboBox
	{
		private readonly List<IEnumItem> _patchedOptions;

		public PositionModeComboBox(IEnumParameter parameter) : base(parameter)
		{
			_patchedOptions = new List<IEnumItem>();
			foreach( IEnumItem item in Parameter.EnumValues)	{
				var name = item.Name;
				var value = item.Value;
				var labelNo = item.LabelNo;
				var attr = item.GetAttributes();
				var copy = new EnumItem(name, labelNo, value, attr);
				_patchedOptions.Add(copy);
			}
			// Replaces the list bound by the base constructor, so the placeholder is absent until
			// SetContext rebuilds the list.
			Editor.DataSource = new List<IEnumItem>(_patchedOptions);
		}

		/// <summary>
		/// Returns a copy of whatever list is currently bound, which reflects the last filtering.
		/// </summary>
		public override List<IEnumItem> GetEnumValues()
		{
			var result = new List<IEnumItem>();
			result.AddRange(Editor.DataSource as List<IEnumItem>);
			return result;
		}

		public override void SetContext(IMotionObject obj, List<ParameterEditor> editorList)
		{
			base.SetContext(obj, editorList);
			if( obj is IAxis ) {
				IAxis axis = obj as IAxis;

				int state = -1;
				if( axis.IsLinear ) {
					// Linear gives 1 when normal and 2 when not, and rotary gives 3 or 4. For
					// example, a rotary axis that is not normal gets 4.
					state = axis.IsNormal ? 1 : 2;
				} else	{
					state = axis.IsNormal ? 3 : 4;
				}
				var list = new List<IEnumItem>();
				if(!Parameter.IsRequired)
				{
					var empty = new EnumItem("* (no change)", 99, "-1");
					list.Add(empty);
				}
				foreach (IEnumItem item in _patchedOptions) {
					string axisState = item.GetAttribute("axisstate");
					// For example, "1,3" keeps the item for states 1 and 3. Entries are not
					// trimmed, so in "1, 3" the entry " 3" would not match.
					if (axisState == null || ParseCSL(axisState).Contains(System.Convert.ToString(state))) {
						list.Add(item);
					}
				}

				Editor.DataSource = list;
			}
		}

		private List<string> ParseCSL(string csl)
		{
			string[] parsed = csl.Split(',');
			return new List<string>(parsed);
		}
	}
}
