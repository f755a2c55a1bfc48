/*
 * Rebuilds the options of this combo box from the current value of the sibling editor whose
 * parameter ID is 2. GetOptionList maps that value to pairs of label number and value. Each pair
 * becomes a new EnumItem that takes its name, label and attributes from the matching entry of
 * Parameter.EnumValues but its value from the pair. Label 99 instead becomes a "* (no change)"
 * entry with value "-1". GetEnumValues then returns a copy of this rebuilt list rather than the
 * parameter's full set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;


namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
    [DesignerCategoryAttribute("")]
    public class ZeroPulseTypeComboBox : ParameterComboBox
    {
        public ZeroPulseTypeComboBox(IEnumParameter parameter) : base(parameter)
        {
        }

        /// <summary>
        /// Expects DataSource to hold a List&lt;IEnumItem&gt;, as SetContext assigns it; any other
        /// type makes the cast null and AddRange throws.
        /// </summary>
        public override List<IEnumItem> GetEnumValues()
        {
            List<IEnumItem> itemList = new List<IEnumItem>();
            itemList.AddRange(Editor.DataSource as List<IEnumItem>);
            return itemList;
        }

        public override void SetContext(IMotionObject obj, List<ParameterEditor> editorList)
        {
            IEnumItem currentItem = SelectedItem;
            foreach( ParameterEditor editor in editorList )
            {
                // Only the first editor with parameter ID 2 is used; if there is none, the options
                // stay unchanged.
                if ( editor.Parameter.ID == 2 )
                {
                    var newList = new List<IEnumItem>();
                    // Example: value "3" yields the no-change entry plus labels 0x840 to 0x843
                    // carrying values "1" to "4".
                    int[][] optionList = GetOptionList( editor.GetValue() );
                    for ( int L = 0; L < optionList.Length; L++ )
                    {
                        // Label 99 is not looked up in Parameter.EnumValues; it is built directly.
                        if ( optionList[L][0] == 99 )
                        {
                            EnumItem item1 = new EnumItem( "* (no change)", 99, "-1" );
                            newList.Add(item1);
                        }
                        else
                        {
                            // Every label in GetOptionList must exist in Parameter.EnumValues,
                            // because FirstOrDefault returns null otherwise and reading item.Name
                            // throws.
                            IEnumItem item = GetOptionByLabelNo( optionList[L][0] );
                            string value = Convert.ToString( optionList[L][1] );
                            EnumItem item2 = new EnumItem( item.Name, item.LabelNo, value, item.GetAttributes() );
                            newList.Add( item2 );
                        }
                    }
                    Editor.DataSource = newList;
                    SelectedItem = currentItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Value "0" gives a single option, 0x83e with value 3, and no no-change entry. "1", "2"
        /// and any other value give the same three entries. Matching is by exact string.
        /// </summary>
        private int[][] GetOptionList(string value)
        {
            int[][] oParametersList;

            if (value.Equals("0"))
                oParametersList = new int[][]{
                                                new int[]{0x83e, 3},
                                                };
            else if (value.Equals("3"))
                oParametersList = new int[][]{
                                                new int[]{99,   -1},
                                                new int[]{0x840, 1},
                                                new int[]{0x841, 2},
                                                new int[]{0x842, 3},
                                                new int[]{0x843, 4},
                                                };
            else if (value.Equals("1") ||
                     value.Equals("2") )
                oParametersList = new int[][]{
                                                new int[]{99,  -1},
                                                new int[]{0x83e, 1},
                                                new int[]{0x83f, 2},
                                                };
            else
                oParametersList = new int[][]{
                                                new int[]{99,   -1},
                                                new int[]{0x83e, 1},
                                                new int[]{0x83f, 2},
                                                };
            return oParametersList;
        }

        private IEnumItem GetOptionByLabelNo(int labelNo)
        {
            return Parameter.EnumValues.FirstOrDefault( i => i.LabelNo == labelNo );
        }
    }
}
