/*
 * A DevExpress ToggleSwitch whose checked display is derived rather than toggled directly.
 * IsChecked is true when CheckedState is in the CheckedStateMatchValue list, and that result is
 * negated when InvertCheckedState is set. A user toggle runs UnCheckCommand while checked and
 * CheckCommand while unchecked, without calling the base OnToggle. The state is recomputed when
 * CheckedState changes or when the list held in the constructor changes.
 */
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;

using DevExpress.Xpf.Editors;
using System.Collections.Specialized;


namespace ZenriLix.Setup.View.Xpf
{
    public class CommandToggleSwitch : ToggleSwitch
    {
        /// <summary>
        /// Both command properties share one callback, which hooks CanExecuteChanged on the newly
        /// assigned command.
        /// </summary>
        public static DependencyProperty CheckCommandProperty = DependencyProperty.Register("CheckCommand", typeof(ICommand), typeof(CommandToggleSwitch), new PropertyMetadata(OnCommandChangedCallBack));
        public static DependencyProperty UnCheckCommandProperty = DependencyProperty.Register("UnCheckCommand", typeof(ICommand), typeof(CommandToggleSwitch), new PropertyMetadata(OnCommandChangedCallBack));
        /// <summary>
        /// The callback fires only when the value differs from the previous one, and the default is
        /// 0.
        /// </summary>
        public static DependencyProperty CheckedStateProperty = DependencyProperty.Register("CheckedState", typeof(int), typeof(CommandToggleSwitch), new PropertyMetadata(OnSelectionChangedCallBack));
        /// <summary>
        /// No default value is given here; each instance gets its own collection in the
        /// constructor.
        /// </summary>
        public static DependencyProperty CheckedStateMatchValueProperty = DependencyProperty.Register("CheckedStateMatchValue", typeof(ObservableCollection<int>), typeof(CommandToggleSwitch));


        public CommandToggleSwitch()
        {
            // The handler makes edits to the list recompute IsChecked. A collection assigned later
            // through the setter gets no such handler.
            var obsInt = new ObservableCollection<int>();
            obsInt.CollectionChanged += ListOnCollectionChanged;

            SetCurrentValue(CheckedStateMatchValueProperty, obsInt);
        }

        /// <summary>
        /// This applies the same rule as OnSelectionChangedCallBack, but uses the current
        /// CheckedState. With match values {1, 3} and CheckedState 3 the switch is checked; with
        /// InvertCheckedState set it is unchecked.
        /// </summary>
        private void ListOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(!InvertCheckedState)
            {
                IsChecked = CheckedStateMatchValue.Contains(CheckedState);
            }
            else
            {
                IsChecked = !CheckedStateMatchValue.Contains(CheckedState);
            }
        }

        #region Commands
        public ICommand CheckCommand
        {
            get { return (ICommand)GetValue(CheckCommandProperty); }
            set { SetValue(CheckCommandProperty, value); }
        }

        public ICommand UnCheckCommand
        {
            get { return (ICommand)GetValue(UnCheckCommandProperty); }
            set { SetValue(UnCheckCommandProperty, value); }
        }

        public int CheckedState
        {
            get { return (int)GetValue(CheckedStateProperty); }
            set { SetValue(CheckedStateProperty, value); }
        }

        public ObservableCollection<int> CheckedStateMatchValue
        {
            get { return (ObservableCollection<int>)GetValue(CheckedStateMatchValueProperty); }
            set { SetValue(CheckedStateMatchValueProperty, value); }
        }

        /// <summary>
        /// This is a plain property with no change callback, so changing it has no effect until
        /// CheckedState or the list next changes.
        /// </summary>
        public bool InvertCheckedState
        {
            get;
            set;
        }

        protected override void OnToggle()
        {

            // IsChecked is nullable, so in the indeterminate state neither command runs. Both
            // commands must be set, because a null command throws here.
            if(IsChecked == true)
            {
                if (UnCheckCommand.CanExecute(null))
                    UnCheckCommand.Execute(null);
            }
            else if (IsChecked == false)
            {
                if (CheckCommand.CanExecute(null))
                    CheckCommand.Execute(null);
            }
        }

        private static void OnCommandChangedCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is CommandToggleSwitch ctSwitch)
            {
                if (e.Property == CheckCommandProperty && e.NewValue is ICommand)
                {
                    // Each command assignment adds a handler that is never removed. On each event
                    // the handler recomputes IsEnabled from IsChecked and the current command's
                    // CanExecute, as written.
                    ctSwitch.CheckCommand.CanExecuteChanged += (s, args) =>
                    {
                        ctSwitch.IsEnabled = ctSwitch.IsChecked == true && ctSwitch.CheckCommand.CanExecute(null);
                    };
                }
                else if (e.Property == UnCheckCommandProperty && e.NewValue is ICommand)
                {
                    ctSwitch.UnCheckCommand.CanExecuteChanged += (s, args) =>
                    {
                        ctSwitch.IsEnabled = ctSwitch.IsChecked != true && ctSwitch.UnCheckCommand.CanExecute(null);
                    };
                }
            }
        }

        private static void OnSelectionChangedCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Values that are not int are ignored, and the new value is tested against the list as
            // it is at that moment.
            if (sender is CommandToggleSwitch ctSwitch && e.NewValue is int newFlag)
            {
                if(!ctSwitch.InvertCheckedState)
                {
                    ctSwitch.IsChecked = ctSwitch.CheckedStateMatchValue.Contains(newFlag);
                }
                else
                {
                    ctSwitch.IsChecked = !ctSwitch.CheckedStateMatchValue.Contains(newFlag);
                }
                
            }
        }

        #endregion
    }
}
