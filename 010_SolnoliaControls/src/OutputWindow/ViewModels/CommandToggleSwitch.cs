/*
 * A DevExpress toggle switch whose checked state is derived rather than clicked. IsChecked is
 * recomputed whenever the integer CheckedState changes or the match-value list created in the
 * constructor changes. It is true when CheckedState is in that list, or the reverse when
 * InvertCheckedState is set. Two optional commands gate IsEnabled. Once a command is assigned,
 * each of its CanExecuteChanged events enables the switch only if the switch is checked (for
 * CheckCommand) or not checked (for UnCheckCommand), and that command can execute with a null
 * parameter.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace Solnolia.Controls.OutputWindow.ViewModels
{
    public class CommandToggleSwitch : ToggleSwitch
    {
        public CommandToggleSwitch()
        {
            // The list starts empty, so until values are added any CheckedState change gives
            // unchecked, or checked when inverted.
            var list = new ObservableCollection<int>();
            list.CollectionChanged += ListOnCollectionChanged;
            // SetCurrentValue changes the effective value without replacing a binding or local
            // value on the property. The change handler is attached only to this list, so adding
            // values here recomputes IsChecked. For example, values {2,3} with CheckedState 3 give
            // checked.
            SetCurrentValue(CheckedStateMatchValueProperty, list);
        }

        void ListOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Same rule as OnSelectionChangedCallBack but reads the current CheckedState, so edits
            // to the match list alone update the switch.
            this.IsChecked = InvertCheckedState ? (!(CheckedStateMatchValue.Contains(CheckedState))) : (CheckedStateMatchValue.Contains(CheckedState));
        }

        /// <summary>
        /// Runs each time either command property gets a new value; a null or non-command value
        /// attaches nothing.
        /// </summary>
        private static void OnCommandChangedCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is CommandToggleSwitch ctSwitch)
            {
                // e.Property is the DependencyProperty that changed, so this compares it with the
                // command properties.
                if (e.Property.Equals(CheckCommandProperty) && e.NewValue is ICommand)
                {
                    // Each assignment adds one more handler. The handler reads
                    // ctSwitch.CheckCommand when the event fires, so it queries whichever command
                    // is current. Example: checked and CanExecute true gives enabled; unchecked
                    // gives disabled whatever CanExecute says.
                    ctSwitch.CheckCommand.CanExecuteChanged +=((s, args)=> ctSwitch.IsEnabled = ctSwitch.IsChecked == true && ctSwitch.CheckCommand.CanExecute(null));
                }
                else
                {
                    if (e.Property.Equals(UnCheckCommandProperty) && e.NewValue is ICommand)
                    {
                        // Mirror image of the check case: enabled only while IsChecked is false or
                        // null and UnCheckCommand can execute.
                        ctSwitch.UnCheckCommand.CanExecuteChanged += ((s, args) => ctSwitch.IsEnabled = ctSwitch.IsChecked != true && ctSwitch.UnCheckCommand.CanExecute(null));
                    }
                }
            }
        }

        public ICommand CheckCommand
        {
            get
            {
                return (ICommand)GetValue(CheckCommandProperty);
            }
            set
            {
                SetValue(CheckCommandProperty, value);
            }
        }
        public ICommand UnCheckCommand
        {
            get
            {
                return (ICommand)GetValue(UnCheckCommandProperty);
            }
            set
            {
                SetValue(UnCheckCommandProperty, value);
            }
        }

        public int CheckedState
        {
            get
            {
                return (int)GetValue(CheckedStateProperty);
            }
            set
            {
                SetValue(CheckedStateProperty, value);
            }

        }

        public ObservableCollection<int> CheckedStateMatchValue
        {
            get
            {
                return (ObservableCollection<int>)GetValue(CheckedStateMatchValueProperty);
            }
            set
            {
                SetValue(CheckedStateMatchValueProperty, value);
            }
        }

        /// <summary>
        /// Plain CLR property without change notification, so flipping it takes effect only on the
        /// next CheckedState or match-list change.
        /// </summary>
        public bool InvertCheckedState { get; set; }

        private static void OnSelectionChangedCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is CommandToggleSwitch ctSwitch)
            {
                if (e.NewValue is int valueInDependecyProperty)
                {
                    // Example: match values {1,4} and new value 4 give checked, or unchecked with
                    // InvertCheckedState; new value 2 gives the reverse.
                    ctSwitch.IsChecked = ctSwitch.InvertCheckedState ? (!(ctSwitch.CheckedStateMatchValue.Contains(valueInDependecyProperty))) : (ctSwitch.CheckedStateMatchValue.Contains(valueInDependecyProperty));
                }
            }

        }

        public static DependencyProperty CheckCommandProperty = DependencyProperty.Register("CheckCommand", typeof(ICommand), typeof(CommandToggleSwitch), new PropertyMetadata(new PropertyChangedCallback(OnCommandChangedCallBack)));
        public static DependencyProperty UnCheckCommandProperty = DependencyProperty.Register("UnCheckCommand", typeof(ICommand), typeof(CommandToggleSwitch), new PropertyMetadata(new PropertyChangedCallback(OnCommandChangedCallBack)));
        public static DependencyProperty CheckedStateProperty = DependencyProperty.Register("CheckedState", typeof(int), typeof(CommandToggleSwitch), new PropertyMetadata(new PropertyChangedCallback(OnSelectionChangedCallBack)));
        /// <summary>
        /// Registered without metadata, so assigning a different collection runs no callback and
        /// does not recompute IsChecked.
        /// </summary>
        public static DependencyProperty CheckedStateMatchValueProperty = DependencyProperty.Register("CheckedStateMatchValue", typeof(ObservableCollection<int>), typeof(CommandToggleSwitch), null);
    }
}
