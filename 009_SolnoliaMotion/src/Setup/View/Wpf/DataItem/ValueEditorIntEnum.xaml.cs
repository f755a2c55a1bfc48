/*
 * Code-behind for an integer-enum editor whose _Value selector has its SelectedItem bound in XAML.
 * A DataContext that is an IJetIntEnumDataItem is stored, passed to updateUID and exposed through
 * JetID, and the LostFocus and Return-key handlers push the selection to the binding source.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ValueEditorIntEnum
    {
        #region Fields

        private readonly BindingExpression _textBinding;

        private IJetIntEnumDataItem _dataItem;

        #endregion

        #region Constructor

        public ValueEditorIntEnum()
        {
            InitializeComponent();

            // Null if _Value has no SelectedItem binding.
            _textBinding = _Value.GetBindingExpression(Selector.SelectedItemProperty);
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// Other DataContext types, including null, keep the previously stored item.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is IJetIntEnumDataItem)
            {
                _dataItem = (IJetIntEnumDataItem)DataContext;
                updateUID(_dataItem);
            }
        }

        /// <summary>
        /// Get the JetID of the DataItem.
        /// </summary>
        public string JetID => _dataItem?.ItemInfo.ID;
        #endregion

        #region Event handling

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            UpdateSource();
        }

        /// <summary>
        /// Catch Key ENTER up and update the source
        /// </summary>
        private void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            // Only Return triggers the push; every other key is ignored here.
            if (e.Key == Key.Return)
            {
                UpdateSource();
            }
        }

        private void UpdateSource()
        {
            UpdateBindingSource(_textBinding, true);
        }

        #endregion
    }
}
