/*
 * Backs the module overview. Commands deliver a module dictionary (two string keys leading to
 * ModuleModel collections) and a selected model whose filtered parameters Parameter exposes. Each
 * command records the managed thread it ran on. The ModuleModels getter compares the reading
 * thread with that ID: another thread gets a rebuilt outer dictionary, and the command thread gets
 * the received dictionary itself. The ModuleId handlers remember the edited TextBox, and
 * setModuleIDInformation later marks or clears its row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using System.Windows.Controls;
using System.Windows.Media;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel.MAK
{
    internal class OverviewModuleViewModel : ViewModelBase
    {
        /// <summary>
        /// This is the copy returned to threads other than the command thread; RecreateModuleModels
        /// rebuilds it.
        /// </summary>
        private Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> moduleModels = null;
        private ObservableCollection<PropertyModel> parameter = null;

        /// <summary>
        /// The dictionary last passed in by the module models command. It becomes null when null is
        /// passed.
        /// </summary>
        private Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> receivedModuleModels = null;
        private ObservableCollection<PropertyModel> receivedParameter = null;

        /// <summary>
        /// Managed thread ID of the last command call; 0 until a command has run.
        /// </summary>
        private int commandThreadID;

        private BaseModel baseModel = null;

        private TextBox saveTextBox = null;
        public OverviewModuleViewModel()
        {
            OnPropertyChanged("ModuleModels");
            OnPropertyChanged("Parameter");
            setModuleModelsOverviewCommand = new ActionCommand(setModuleModeslOverview);
            setSelectedModelModuleOverviewCommand = new ActionCommand(setSelectedModelOverview);
        }

        public void OnClosing()
        {
            setModuleModelsOverviewCommand = null;
            setSelectedModelModuleOverviewCommand = new ActionCommand(setSelectedModelOverview);
        }

        public Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> ModuleModels
        {
            get
            {
                // Example: a command runs on thread 1 and a binding reads on thread 1, so the
                // received dictionary is returned as it is. A read from thread 5 replaces
                // moduleModels with a new outer dictionary holding the same entries and returns
                // that. With nothing received, the command thread gets moduleModels as it stands,
                // while other threads get a new empty dictionary.
                if (commandThreadID != Thread.CurrentThread.ManagedThreadId)
                {
                    RecreateModuleModels();
                }
                else if (receivedModuleModels != null)
                {
                    return receivedModuleModels;
                }
                return moduleModels; 
            } 
            set
            {
                // This writes moduleModels only. On the command thread, a non-null received
                // dictionary is still returned first on the next read.
                moduleModels = value;
                OnPropertyChanged("ModuleModels");
            }
        }


        /// <summary>
        /// A dictionary of the expected type replaces the received one, and null clears it. Any
        /// other object leaves it as it was, and the notification is raised in all three cases.
        /// </summary>
        private void setModuleModeslOverview(object obj)
        {
            commandThreadID = Thread.CurrentThread.ManagedThreadId;

            Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> _moduleModels = obj as Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>>;
            if (_moduleModels != null)
            {
                receivedModuleModels = _moduleModels;
            }
            else if (obj == null)
            {
                receivedModuleModels = null;
            }
            OnPropertyChanged("ModuleModels");
        }

        /// <summary>
        /// A BaseModel becomes the model whose parameters Parameter returns. Any other argument,
        /// including null, clears receivedParameter and leaves baseModel as it is.
        /// </summary>
        private void setSelectedModelOverview(object obj)
        {
            commandThreadID = Thread.CurrentThread.ManagedThreadId;

            BaseModel selectedItem = obj as BaseModel;
            if (selectedItem != null)
            {
                baseModel = selectedItem;
            }
            else
            {
                receivedParameter = null;
            }
            OnPropertyChanged("Parameter");
        }

        public void onLostFocus(Object obj, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Each call builds a new TextBlock, because a WPF element can have only one parent.
        /// </summary>
        private TextBlock generateModuleidInformationLabel()
        {
            return new TextBlock()
            {
                Text = "i",
                FontWeight = FontWeights.Bold,
                FontStyle = FontStyles.Italic,
                Foreground = new SolidColorBrush(Colors.Black),
                Background = new SolidColorBrush(Colors.Yellow),
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(3)
            };
        }
        /// <summary>
        /// A ModuleId row is the nearest Grid ancestor whose first child is a Label reading
        /// "ModuleId" in any letter case. The panel to clean is the parent of the first TextBox
        /// inside that row, and only its second child is removed before the new check.
        /// </summary>
        public void onTextChangedParameters(Object obj, TextChangedEventArgs e)
        {
            //überprüft, ob es sich um den Parameter für ModuleIDs handelt
            Grid g = FindParent<Grid>(obj as DependencyObject);
            if (g != null &&
                (((g.Children[0] as Label).Content as string)?.Equals("ModuleId", StringComparison.OrdinalIgnoreCase) ?? false))
            {//wenn ja 
                // removes the text in the grid if this is a ModuleId-Text and added by this script
                StackPanel p =(FindVisualChild<TextBox>(g).Parent as StackPanel);
                if (p != null && p.Children.Count > 1) p.Children.RemoveAt(1);
                // color backgroud transparent (overwrite the previous changes)
                g.Background = new SolidColorBrush(Colors.Transparent);

                isModuleIdExisting(obj, e);
            }
        }
        /// <summary>
        /// The whole text is parsed, not the trimmed text. The view's input filter keeps it to
        /// digits; text that is no int (e.g. too many digits) triggers no lookup.
        /// </summary>
        public void isModuleIdExisting(Object obj, TextChangedEventArgs e)
        {
            if (obj is TextBox textBox && textBox.Text.Trim().Length>0 && int.TryParse(textBox.Text, out int ID))
            {
                saveTextBox = textBox;
                checkModuleIDCommand.Execute(ID);
            }
        }

        /// <summary>
        /// Marks or clears the row of the TextBox stored by isModuleIdExisting, which must have run
        /// first. The row is reached as the parent of the box's StackPanel parent, so the box must
        /// sit directly in a StackPanel placed directly in the Grid. The tooltip is plain text with
        /// one user per line; clearing removes all children after the TextBox.
        /// </summary>
        public void setModuleIDInformation(Object obj)
        {
            List<string> information = obj as List<string>;
            if (information != null && information?.Count > 0)
            {
                TextBlock label = generateModuleidInformationLabel();
                ((saveTextBox.Parent as StackPanel).Parent as Grid).Background = new SolidColorBrush(Colors.Yellow);
                label.ToolTip = "This ModuleID is already used by:\n\n" + String.Join("\n", information);
                (saveTextBox.Parent as StackPanel).Children.Add(label);
            }
            else
            {
                ((saveTextBox.Parent as StackPanel).Parent as Grid).Background = new SolidColorBrush(Colors.Transparent);
                if ((saveTextBox.Parent as StackPanel).Children.Count > 1) (saveTextBox.Parent as StackPanel).Children.RemoveRange(1, 
                    (saveTextBox.Parent as StackPanel).Children.Count - 1);
            }
        }

        public void onParameterListChange()
        {
            //left empty intentionally
        }

        /// <summary>
        /// Returns the nearest ancestor of type T, starting from child's parent, or null when the
        /// root is passed.
        /// </summary>
        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parent = VisualTreeHelper.GetParent(child);

            if (parent == null)
                return null;

            if (parent is T t)
                return t;

            return FindParent<T>(parent);
        }

        /// <summary>
        /// Pre-order, depth-first search below obj; the first match is returned, or null when there
        /// is none.
        /// </summary>
        private T FindVisualChild<T>(DependencyObject obj)
            where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T)
                {
                    return (T)child;
                }

                T childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }
            return null;
        }

        public List<PropertyModel> Parameter 
        { 
            get 
            { 
                // Returns the selected model's parameters without those whose Type is in
                // RequiredSubModuleTypes. It builds a new list on each read and is null before any
                // BaseModel has been selected.
                return baseModel?.Parameters.Where(param => !baseModel.RequiredSubModuleTypes.Contains(param.Type)).ToList(); 
            }
        }

        private void RecreateModuleModels()
        {
            if (receivedModuleModels != null)
            {
                // The outer dictionary is a new instance with the same entries. Adding or removing
                // groups on moduleModels leaves receivedModuleModels alone, but the inner
                // dictionaries and collections are shared.
                moduleModels = new Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>>(receivedModuleModels);
            }
            else
            {
                moduleModels = new Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>>();
            }
        }
        private void RecreateParameter()
        {
            if (receivedParameter != null)
            {
                // Builds a new collection holding the received items, or an empty one when nothing
                // was received.
                parameter = new ObservableCollection<PropertyModel>(receivedParameter);
            }
            else
            {
                parameter = new ObservableCollection<PropertyModel>();
            }
        }

    }
}
