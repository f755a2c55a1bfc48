/*
 * Shows or hides an enum parameter combo box depending on the axis type of the motion object
 * passed to SetContext. Include and Exclude each take a list of axis type names separated by
 * commas, semicolons or spaces. Each setter empties both lists, so only the property assigned last
 * has any effect. SetContext tests the include list first, then the exclude list, and makes the
 * box visible when both are empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
    /// <summary>
    /// This is not a real control. It just controls the visibility
    /// of controls, depending on the type of the motion object.
    /// </summary>
    [DesignerCategoryAttribute("")]
    public class AxisTypeSpecificComboBox : ParameterComboBox
    {
        /// <summary>
        /// Axis types for which the box is shown; when non-empty it overrides the exclude list, and
        /// every other axis type hides the box.
        /// </summary>
        private readonly List<string> _includeList = new List<string>();
        private readonly List<string> _excludeList = new List<string>();

        public string Include
        {
            set
            {
                _excludeList.Clear();
                _includeList.Clear();
                if (value != null)
                {
                    // Example: "A, B;C" yields ["A","B","C"]; empty entries are dropped, so "" or
                    // ", ;" leaves both lists empty and the box becomes visible for every axis.
                    string[] list = value.Split(new[] { ',', ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (list.Length > 0)
                    {
                        _includeList.AddRange(list);
                    }
                }
            }
        }
        public string Exclude
        {
            set
            {
                _excludeList.Clear();
                _includeList.Clear();
                if (value != null)
                {
                    string[] list = value.Split(new[] { ',', ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (list.Length > 0)
                    {
                        _excludeList.AddRange(list);
                    }
                }
            }
        }

        public AxisTypeSpecificComboBox(IEnumParameter parameter) : base(parameter)
        {
        }

        public override void SetContext(IMotionObject obj, List<ParameterEditor> editorList)
        {
            // Objects that are not axes leave Visible as it was, neither shown nor hidden.
            if (obj is IAxis)
            {
                IAxis axis = obj as IAxis;

                string axisType = axis.AxisType;
                if (_includeList.Count > 0)
                {
                    // Exact, case-sensitive match against the axis type string.
                    Visible = _includeList.Contains(axisType);
                }
                else if (_excludeList.Count > 0)
                {
                    Visible = !_excludeList.Contains(axisType);
                }
                else
                {
                    Visible = true;
                }
            }
        }
    }
}
