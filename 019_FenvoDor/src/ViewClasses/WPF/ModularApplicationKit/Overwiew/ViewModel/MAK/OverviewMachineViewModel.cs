/*
 * Backs the machine overview. One command fills Machines with named groups (Lib) of MachineModel
 * objects built from the passed ones. A second command selects the machine whose parameters,
 * information and localizations the bound properties expose, and it toggles ButtonVisibility.
 * Localizations are added through a dialog that rejects duplicate names. Editing a ModuleId row
 * clears its old marker, remembers the edited TextBox and runs checkModuleIDCommand.
 * setModuleIDInformation then marks or clears that same TextBox, so isModuleIdExisting must have
 * run before it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel.MAK
{
    /// <summary>
    /// A named group of machine models. ToString returns Name, so any control that shows the item's
    /// text shows the group name.
    /// </summary>
    internal class Lib : ViewModelBase
    {
        private string name;
        private ObservableCollection<MachineModel> machineModels;

        public string Name { get { return name; } set { name = value; OnPropertyChanged("Name"); } }
        public ObservableCollection<MachineModel> MachineModels { get { return machineModels; } set { machineModels = value; OnPropertyChanged("MachineModels"); } }

        public Lib(string name, ObservableCollection<MachineModel> machineModels)
        {
            Name = name;
            MachineModels = machineModels;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    internal class OverviewMachineViewModel : ViewModelBase
    {
        private ObservableCollection<Lib> machines = new ObservableCollection<Lib>();
        private ObservableCollection<System.Collections.Generic.KeyValuePair<string, ObservableCollection<MachineModel>>> machineModels = null;
        /// <summary>
        /// This is the TextBox last checked by isModuleIdExisting; setModuleIDInformation puts its
        /// marker next to this box.
        /// </summary>
        private TextBox saveTextBox = null;
        /// <summary>
        /// The selected machine. It is null when nothing is selected, and then Parameter,
        /// Information and Localizations are null too.
        /// </summary>
        private MachineModel machineModel = null;
        private Visibility buttonVisibility = Visibility.Collapsed;

        public OverviewMachineViewModel()
        {
            generateModuleidInformationLabel();
            setMachineModelsOverviewCommand = new ActionCommand(setMachineModelsOverview);
            setSelectedModelMachineOverviewCommand = new ActionCommand(setSelectedModelOverview);
        }

        /// <summary>
        /// Clears both command references; nothing in this class assigns them again.
        /// </summary>
        public void OnClosing()
        {
            setMachineModelsOverviewCommand = null;
            setSelectedModelMachineOverviewCommand = null;
        }

        public ObservableCollection<System.Collections.Generic.KeyValuePair<string, ObservableCollection<MachineModel>>> MachineModels
        {
            get
            {
                return machineModels;
            }
            set
            {
                machineModels = value;
                OnPropertyChanged("MachineModels");
            }
        }

        public ObservableCollection<Lib> Machines
        {
            get
            {
                return machines;
            }
            set
            {
                machines = value;
                OnPropertyChanged("Machines");
            }
        }

        /// <summary>
        /// Builds a LOCALIZATION PropertyModel from the dialog answers, passed in the order one,
        /// three, two, with Location as ExtraValue; a checked box makes it editable. If the name
        /// already exists, an error is shown and the method calls itself to reopen the dialog. This
        /// repeats until a unique name is entered or the dialog is cancelled, and each nested call
        /// raises Localizations once more as it returns.
        /// </summary>
        public void addLocalization(object sender, RoutedEventArgs e)
        {
            DualInputDialogBox inputDialog = new DualInputDialogBox(Properties.Resources.LocalizationTitle, Properties.Resources.EnterNewLocalization);
            if (inputDialog.ShowDialog() == true)
            {
                PropertyModel localization = new PropertyModel(inputDialog.AnswerOne, inputDialog.AnswerThree, inputDialog.AnswerTwo, PropertyModel.PropertyModelType.LOCALIZATION, true)
                {
                    ExtraValue = inputDialog.Location,
                };

                if (inputDialog.checkBox.IsChecked == true)
                {
                    localization.IsReadOnly = false;
                }

                if (isLocalizationExisting(localization))
                {
                    ErrorDialogBox errorDialog = new ErrorDialogBox(Properties.Resources.ErrorTitle, Properties.Resources.LocalizationExists);
                    errorDialog.ShowDialog();
                    addLocalization(sender, e);
                }
                else
                {
                    // With no machine selected, the null-conditional skips the add.
                    machineModel?.Localizations.Add(localization);
                }
            }

            OnPropertyChanged("Localizations");
        }
        private bool isLocalizationExisting(PropertyModel localization)
        {
            // string.Equals compares ordinally and case-sensitively, so "Room" and "room" count as
            // different names.
            foreach (PropertyModel p in Localizations)
            {
                if (p.Name.Equals(localization.Name))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Each call builds a new TextBlock. A WPF element can have only one parent, so each marked
        /// row needs its own marker.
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
        /// Runs on each text change in a parameter box. The nearest Grid above the box is treated
        /// as its row. The row is a ModuleId row when its first child is a Label reading "ModuleId"
        /// in any letter case. Before the new check, the second child of the first StackPanel found
        /// in the row and the row's background are cleared, so an old warning does not remain after
        /// the edit.
        /// </summary>
        public void onTextChangedParameters(Object obj, TextChangedEventArgs e)
        {
            //überprüft, ob es sich um den Parameter für ModuleIDs handelt
            Grid g = FindParent<Grid>(obj as DependencyObject);
            if (g != null &&
                (((g.Children[0] as Label).Content as string)?.Equals("ModuleId", StringComparison.OrdinalIgnoreCase) ?? false))
            {//wenn ja 
                // removes the text in the grid if this is a ModuleId-Text and added by this script
                StackPanel p = FindVisualChild<StackPanel>(g);
                if (p != null && p.Children.Count > 1) p.Children.RemoveAt(1);
                // color backgroud transparent (overwrite the previous changes)
                g.Background = new SolidColorBrush(Colors.Transparent);

                isModuleIdExisting(obj, e);
            }
        }
        public void isModuleIdExisting(Object obj, TextChangedEventArgs e)
        {
            // Blank text and text that is not an int, such as "12a" or more digits than an int
            // holds, start no lookup. Trim is used only for the blank test; int.TryParse by
            // default also accepts leading and trailing spaces.
            if (obj is TextBox textBox && textBox.Text.Trim().Length > 0 && int.TryParse(textBox.Text, out int ID))
            {
                saveTextBox = textBox;
                checkModuleIDCommand.Execute(ID);
            }
        }

        public void setModuleIDInformation(Object obj)
        {
            // A non-empty List<string> marks the row with a yellow background and an "i" marker
            // whose tooltip lists one user per line. Any other argument, including null or an
            // empty list, clears the background and removes every child after the TextBox. For
            // example, a panel holding the TextBox and two markers (count 3) gets RemoveRange(1,
            // 2).
            List<string> information = obj as List<string>;
            if (information != null && information?.Count > 0)
            {
                TextBlock label = generateModuleidInformationLabel();
                FindParent<Grid>(saveTextBox).Background = new SolidColorBrush(Colors.Yellow);
                label.ToolTip = new ToolTip()
                {
                    Content = "This ModuleID is already used by:\n\n" + String.Join("\n", information),
                    StaysOpen = true

                };
                (saveTextBox.Parent as StackPanel).Children.Add(label);
            }
            else
            {
                FindParent<Grid>(saveTextBox).Background = new SolidColorBrush(Colors.Transparent);
                if ((saveTextBox.Parent as StackPanel).Children.Count > 1) (saveTextBox.Parent as StackPanel).Children.RemoveRange(1,
                    (saveTextBox.Parent as StackPanel).Children.Count - 1);
            }
        }

        public void onParameterListChange()
        {
            //left empty intentionally
        }

        /// <summary>
        /// Depth-first, pre-order search: each child is tested before its own descendants, and the
        /// first match in that order is returned. obj itself is never tested, and the result is
        /// null when nothing matches.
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

        /// <summary>
        /// Builds Machines from a collection of (group name, machines) pairs, keeping their order
        /// and wrapping each machine in a new MachineModel built from it. An argument of any other
        /// type leaves Machines unchanged.
        /// </summary>
        private void setMachineModelsOverview(object obj)
        {
            ObservableCollection<System.Collections.Generic.KeyValuePair<string, ObservableCollection<MachineModel>>> _machineModels = obj as ObservableCollection<System.Collections.Generic.KeyValuePair<string, ObservableCollection<MachineModel>>>;
            if (_machineModels != null)
            {
                ObservableCollection<Lib> temp1 = new ObservableCollection<Lib>();
                foreach (var machines in _machineModels)
                {
                    ObservableCollection<MachineModel> temp2 = new ObservableCollection<MachineModel>();
                    foreach (var machine in machines.Value)
                    {
                        temp2.Add(new MachineModel(machine));
                    }
                    temp1.Add(new Lib(machines.Key, temp2));
                }
                // Assigning the whole collection at once raises a single Machines notification
                // instead of one per group.
                Machines = temp1;
            }
        }

        private void setSelectedModelOverview(object obj)
        {
            MachineModel selectedItem = obj as MachineModel;
            if (selectedItem != null)
            {
                machineModel = selectedItem;
                ButtonVisibility = Visibility.Visible;
            }
            else
            {
                machineModel = null;
                ButtonVisibility = Visibility.Collapsed;
            }

            // These three properties read machineModel, so they are announced after it changes.
            OnPropertyChanged("Information");
            OnPropertyChanged("Localizations");
            OnPropertyChanged("Parameter");
        }


        /// <summary>
        /// Walks up the visual tree starting at child's parent, so child itself is never returned
        /// even if it is a T. Returns the nearest ancestor of type T, or null once the root is
        /// passed.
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
        /// The Category attributes group these properties for controls that read CategoryAttribute.
        /// </summary>
        [Category("Parameter")]
        public List<PropertyModel> Parameter
        {
            get
            {
                // Returns the selected machine's parameters, minus those whose Type appears in
                // RequiredSubModuleTypes. A new List is built on each read, so adding to or
                // removing from it does not change the model's collection.
                return machineModel?.Parameters.Where(param => !machineModel.RequiredSubModuleTypes.Contains(param.Type)).ToList();
            }
        }

        [Category("Informations")]
        public ObservableCollection<PropertiesModel> Information
        {
            get
            {
                return machineModel?.Information;
            }
        }

        [Category("Localizations")]
        public ObservableCollection<PropertyModel> Localizations
        {
            get
            {
                return machineModel?.Localizations;
            }
        }

        /// <summary>
        /// Visible exactly while a machine is selected; setSelectedModelOverview sets it.
        /// </summary>
        public Visibility ButtonVisibility
        {
            get
            {
                return buttonVisibility;
            }
            set
            {
                buttonVisibility = value;
                OnPropertyChanged("ButtonVisibility");
            }
        }
    }
}
