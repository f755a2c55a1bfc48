/*
 * Code-behind for an integer value editor whose _Value text box is bound in XAML. It adds a
 * numeric validation rule to that binding and pushes the typed text to the source when the box
 * loses focus or Return is released. A DataContext that is an IJetNumericDataItem<int> is stored,
 * given to the rule, passed to updateUID and supplies JetID.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.Wpf.Resources;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    public partial class ValueEditorInt
    {
        #region Fields

        /// <summary>
        /// One rule instance serves the control's whole lifetime; its NumericDataItem is replaced
        /// each time a matching DataContext arrives.
        /// </summary>
        private readonly NumericItemValidationRule<int> _validationRule = new NumericItemValidationRule<int>();
        private readonly BindingExpression _textBinding;

        private IJetNumericDataItem<int> _dataItem;

        #endregion

        #region Constructor

        public ValueEditorInt()
        {
            InitializeComponent();

            // Requires a Text binding on _Value in XAML; without one this is null and the next
            // line throws.
            _textBinding = _Value.GetBindingExpression(TextBox.TextProperty);
            _textBinding.ParentBinding.ValidationRules.Add(_validationRule);

            _Value.LostFocus += TextBox_LostFocus;
            _Value.KeyUp += TextBox_KeyEnterUpdate;

            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// A DataContext of any other type, including null, leaves the previous item and rule
        /// target in place.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is IJetNumericDataItem<int>)
            {
                _dataItem = (IJetNumericDataItem<int>)DataContext;
                _validationRule.NumericDataItem = _dataItem;
                updateUID(_dataItem);
            }
        }
        /// <summary>
        /// Null until a matching DataContext has arrived.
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
