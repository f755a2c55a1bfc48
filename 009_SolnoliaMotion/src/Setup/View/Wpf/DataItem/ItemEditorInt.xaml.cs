/*
 * User control for an integer data item; the code-behind does nothing beyond loading its
 * XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel;


namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ItemEditorInt : UserControl
    {
        #region Ctor
        public ItemEditorInt()
        {
            InitializeComponent();
        }
        #endregion //Ctor

    }
}
