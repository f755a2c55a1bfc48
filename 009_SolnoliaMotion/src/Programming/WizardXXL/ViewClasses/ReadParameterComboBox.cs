/*
 * For an axis, rebuilds the combo box items from the parameter's enum values, drops some of them
 * by label number depending on the axis type string, and puts the placeholder first when the
 * parameter is not required.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	[DesignerCategory("")]
	public class ReadParameterComboBox : ParameterComboBox
	{
		public ReadParameterComboBox(IEnumParameter parameter) : base(parameter)
		{
		}

		public override void SetContext(IMotionObject obj, List<ParameterEditor> editorList)
		{
			base.SetContext(obj, editorList);
			if (obj is IAxis) {
				IAxis axis = obj as IAxis;

				var type = axis.AxisType;

				var list = new List<IEnumItem>();
				if(!Parameter.IsRequired)
				{
					var empty = new EnumItem("* (no change)", 99, "-1");
					list.Add(empty);
				}
				foreach (IEnumItem item in Parameter.EnumValues) {
					// Label numbers 7218 and 8557 are kept only when the type equals "JMD203", and
					// 7309 is dropped when it equals "JMD203" or "JM105".
					if( item.LabelNo == 7218 && !type.Equals("JMD203") )	continue;
					if( item.LabelNo == 8557 && !type.Equals("JMD203") )	continue;
					if( item.LabelNo == 7309 && (type.Equals("JMD203") || type.Equals("JM105")) )	continue;
					list.Add(item);
				}

				Editor.DataSource = list;
			}
		}
	
	}
}
