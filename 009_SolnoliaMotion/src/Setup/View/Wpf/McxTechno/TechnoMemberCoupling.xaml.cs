/*
 * Code-behind for a member coupling view whose checkboxes carry member view models in their Tag. A
 * checkbox click and the select-all and deselect-all actions each rebuild SelectedItems from the
 * checkboxes found in the visual tree. After each of these, the property holds a fresh list of the
 * currently checked members.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
    /// <summary>
    /// Interaction logic for TechnoMemberCoupling.xaml
    /// </summary>
    public partial class TechnoMemberCoupling
    {
        #region Public Dependency Properties

        /// <summary>
        /// The default is one empty list shared by all instances; the control only assigns new
        /// lists, so that default is never modified.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            nameof(SelectedItems),
            typeof(IEnumerable<McxTechnoMemberViewModel>),
            typeof(TechnoMemberCoupling),
            new PropertyMetadata(new List<McxTechnoMemberViewModel>()));

        public IEnumerable<McxTechnoMemberViewModel> SelectedItems
        {
            get => (IEnumerable<McxTechnoMemberViewModel>)GetValue(SelectedItemsProperty);
            private set => SetValue(SelectedItemsProperty, value);
        }

        #endregion

        #region Constructor

        public TechnoMemberCoupling()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handling

        private void OnCheckBoxClicked(object sender, RoutedEventArgs e)
        {
            UpdateSelectedItems();
        }

        private void UpdateSelectedItems()
        {
            // A new list each time, so the assignment below changes the property value and
            // notifies bindings.
            List<McxTechnoMemberViewModel> selectedItems = new List<McxTechnoMemberViewModel>();

            // An indeterminate (null) IsChecked counts as unchecked; checked boxes whose Tag is
            // not a member view model are skipped.
            foreach (CheckBox followerItem in ViewUtilities.FindVisualChildren<CheckBox>(this)
                .Where(cb => cb.IsChecked.GetValueOrDefault())
                .ToList())
            {
                if (followerItem.Tag is McxTechnoMemberViewModel followerViewModel)
                {
                    selectedItems.Add(followerViewModel);
                }
            }

            SelectedItems = selectedItems;
        }

        private void OnSelectAllClicked(object sender, RoutedEventArgs e)
        {
            SetFollowerSelection(true);
        }

        private void OnDeselectAllClicked(object sender, RoutedEventArgs e)
        {
            SetFollowerSelection(false);
        }

        /// <summary>
        /// Master members are never toggled. Setting IsChecked in code raises no Click, so
        /// SelectedItems is refreshed explicitly at the end of this method.
        /// </summary>
        private void SetFollowerSelection(bool b)
        {
            // The checkboxes are collected before any is changed. Masters keep their current
            // state, so a checked master stays in SelectedItems after deselect-all.
            foreach (CheckBox followerItem in ViewUtilities.FindVisualChildren<CheckBox>(this).ToList())
            {
                if (followerItem.Tag is McxTechnoMemberViewModel followerViewModel && !followerViewModel.IsMaster)
                {
                    followerItem.IsChecked = b;
                }
            }

            UpdateSelectedItems();
        }
        #endregion
    }
}
