/*
 * Filters the enum options of a combo box by whether the context object is an axis of type
 * "JM105", then puts the filtered list into the editor and restores the previous selection. Two
 * private predicates decide for each option, from its LabelNo and, for one label, its "register"
 * attribute.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
    [DesignerCategoryAttribute("")]
    public class ReadValueComboBox : ParameterComboBox
    {
        public ReadValueComboBox(IEnumParameter parameter) : base(parameter)
        {
        }

        public override void SetContext(IMotionObject obj, List<ParameterEditor> editorList)
        {
            // Objects that are not axes are filtered as non-JM105.
            bool isJM105 = false;
            if (obj is IAxis)
            {
                IAxis axis = obj as IAxis;
                isJM105 = axis.AxisType.Equals("JM105");
            }
            IEnumItem currentItem = SelectedItem;
            // The body runs at most once and does not use the loop variable; with an empty
            // editorList the options are not rebuilt at all.
            foreach (ParameterEditor editor in editorList)
            {
                List<EnumItem> itemList = new List<EnumItem>();
                foreach (EnumItem item in Parameter.EnumValues)
                {
                    if (isJM105 && IsOptionForJm105(item))
                    {
                        itemList.Add(item);
                    }
                    else if( !isJM105 && IsOptionForNonJm105(item))
                    {
                        itemList.Add(item);
                    }
                }
                Editor.DataSource = itemList;
                // The selection is captured before DataSource is replaced, because replacing it
                // can reset the selection.
                SelectedItem = currentItem;
                break;
            }
        }

        /// <summary>
        /// For JM105, labels 0x1bbf and 0x1bc9 are always dropped, and 0x1bc1 is kept only when its
        /// register attribute is "997"; a missing attribute reads as "0" and is dropped.
        /// </summary>
        private static bool IsOptionForJm105(EnumItem option)
        {
            int reg = option.LabelNo;

            if (reg == 0x1bbf ||
                reg == 0x1bc9)
            {
                return false;
            }

            if (reg == 0x1bc1)
            {
                return option.GetAttribute("register", "0").Equals("997");
            }

            return true;
        }

        /// <summary>
        /// For other axes only label 0x1bc1 is filtered, kept only when its register attribute is
        /// "199".
        /// </summary>
        private static bool IsOptionForNonJm105(EnumItem option)
        {
            int reg = option.LabelNo;
            if (reg == 0x1bc1)
            {
                return option.GetAttribute("register", "0").Equals("199");
            }

            return true;
        }
    }
}
