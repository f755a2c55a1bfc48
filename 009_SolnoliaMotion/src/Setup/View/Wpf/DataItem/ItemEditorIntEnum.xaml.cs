/*
 * User control for an integer enumeration item; the code-behind only loads its XAML content.
 */
using System.Windows.Controls;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ItemEditorIntEnum : UserControl
    {
        #region Ctor
        public ItemEditorIntEnum()
        {
            InitializeComponent();
        }
        #endregion //Ctor
    }
}
