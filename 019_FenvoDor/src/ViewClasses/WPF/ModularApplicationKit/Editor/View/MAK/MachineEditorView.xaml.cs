/*
 * Shows a diagram where each machine of a shared collection is a 102×102 item. Machines are added
 * by dragging them in, deleted after a confirmation, and double-clicked to open a module view.
 * While a machine is dragged, onDragOver keeps a preview item as the last diagram item. onDrop
 * then either turns that preview into a named machine in the shared collection or removes it. An
 * empty collection shows a centred gray information shape instead, and dropped JetSym files are
 * passed to the MDI client rather than drawn.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Diagram;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel.MAK;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using Solnolia.Common.Validator;
using Solnolia.Common.Workspace.Files;
using Application = System.Windows.Application;
using DataFormats = System.Windows.DataFormats;
using DragDropEffects = System.Windows.DragDropEffects;
using DragEventArgs = System.Windows.DragEventArgs;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
using Resources = System.Windows.Resources;
using UserControl = System.Windows.Controls.UserControl;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK
{
    /// <summary>
    /// Interaction logic for MachineEditorView.xaml
    /// </summary>
    public partial class MachineEditorView
    {
        /// <summary>
        /// Collection owned by the caller; drops add to it and deletions remove from it, so the
        /// caller sees the changes made here. Whether it is empty decides when the information
        /// shape is shown.
        /// </summary>
        private readonly ObservableCollection<MachineModel> _Machines;

        private readonly HardwareManagerMDIClient _MDIClient;
        /// <summary>
        /// One shape instance, added to and removed from the diagram whenever it becomes empty or
        /// gets a machine, rather than recreated.
        /// </summary>
        private readonly DiagramShape _InformationDiagramShape;
        /// <summary>
        /// When false the diagram holds one machine: a drop is accepted only while _Machines is
        /// empty.
        /// </summary>
        private readonly Boolean _Unlimited;
        private readonly Action _SetModuleview;
        /// <summary>
        /// Called with (null, null) after a dropped machine has been added to _Machines.
        /// </summary>
        private readonly Action<object, EventArgs> _SetModified;

        internal MachineEditorView(ObservableCollection<MachineModel> machines,
            HardwareManagerMDIClient mdiClient,
            Action setModuleview,
            Action<BaseModel> SelectionChanged,
            Action<object, EventArgs> setModified,
            Boolean unlimited = false)
        {
            _Machines = machines;
            _MDIClient = mdiClient;
            _InformationDiagramShape = createInformationDiagramShape();
            _SetModified = setModified;
            _Unlimited = unlimited;
            _SetModuleview = setModuleview;

            InitializeComponent();

            // Reports the model of the selected item when exactly one item is selected, and null
            // otherwise (nothing selected, several items, or an item whose DataContext is not a
            // ModelViewModel); the ! only silences the nullable warning, so the callback must
            // accept null.
            _DiagramControl.SelectionChanged += (sender, args) =>
            {
                SelectionChanged((_DiagramControl.SelectedItems?.Count == 1
                    ? ((_DiagramControl.SelectedItems[0] as FrameworkElement)?.DataContext as ModelViewModel)?.Model
                    : null)!);
            };
        }

        #region Helper methods
        /// <summary>
        /// Creates a shape for showing information in the diagram
        /// </summary>
        /// <returns></returns>
        private DiagramShape createInformationDiagramShape()
        {
            // The shape cannot be moved, resized, selected or rotated and has no visible border or
            // background, so it reads as plain gray text on the page.
            var informationDiagramShape = new DiagramShape()
            {
                FontSize = 30,
                Background = new SolidColorBrush(Colors.Transparent),
                Foreground = new SolidColorBrush(Colors.Gray),
                BorderBrush = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                CanResize = false,
                CanMove = false,
                CanSelect = false,
                CanRotate = false,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                Position = new Point(0, 0),
            };
            // The content binds by path to InformationText on whatever DataContext the shape
            // inherits once it is in the diagram.
            informationDiagramShape.SetBinding(DiagramShape.ContentProperty, new Binding(nameof(EditorViewModel.InformationText)));

            return informationDiagramShape;
        }
        #endregion

        #region Diagram methods
        /// <summary>
        /// Runs on Loaded; since WPF can raise Loaded more than once, machine items are drawn only
        /// while the diagram is still empty, which keeps them from being duplicated.
        /// </summary>
        private void onLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is DiagramControl diagramControl)
            {
                #region ContextMenu
                // Find the ContextMenu from the Resources
                if (_DiagramControl.FindResource("MAKContextMenu") is ContextMenu contextMenu)
                {
                    _DiagramControl.ContextMenu = contextMenu; // Assign the ContextMenu to the DiagramControl
                }
                #endregion

                #region Save Coordinate Widget
                // Adds the scroll position to what the diagram serializes, so a restored layout
                // also restores where the view was scrolled.
                _DiagramControl.CustomGetSerializableItemProperties += DiagramControlOnCustomGetSerializableItemProperties;
                // The zoom factor follows DiagramZoomFactor on the DataContext.
                _DiagramControl.SetBinding(DiagramControl.ZoomFactorProperty, new Binding(nameof(EditorViewModel.DiagramZoomFactor)));
                #endregion

                if (_Machines == null || !_Machines.Any())
                {
                    showInformation();
                }
                else
                {
                    #region Draw all available Machines in the diagram
                    if (diagramControl.Items.Count == 0)
                    {
                        foreach (var machine in _Machines)
                        {
                            // Each item wraps the machine in a ModelViewModel and renders it with
                            // the ModelTemplate resource; onDragOver builds preview items with the
                            // same settings, so both look alike.
                            DiagramContentItem diagramContentItem = new DiagramContentItem
                            {
                                DataContext = new ModelViewModel { Model = machine },
                                ContentTemplate = new ResourceDictionary
                                {
                                    Source = new Uri("pack://application:,,,/FenvoDor;component/ViewClasses/WPF/ModularApplicationKit/Editor/View/MAK/Resources/ModelTemplates.xaml", UriKind.RelativeOrAbsolute)
                                }["ModelTemplate"] as DataTemplate,
                                Background = new SolidColorBrush(Colors.Transparent),
                                BorderBrush = new SolidColorBrush(Colors.Transparent),
                                CanResize = false,
                                Position = machine.Position,
                                Width = 102,
                                Height = 102,
                                CanRotate = false
                            };
                            diagramContentItem.MouseDoubleClick += onDoubleClick;
                            diagramControl.Items.Add(diagramContentItem);
                        }
                    }
                    #endregion
                }
            }
        }
        
        /// <summary>
        /// Adds the information shape only to an empty diagram, so it is not placed beside existing
        /// items. On Loaded it is centred and starts being recentred on size changes.
        /// </summary>
        private void showInformation()
        {
            if (_DiagramControl.Items.Count() == 0)
            {
                _InformationDiagramShape.Loaded += InformationShapeLoaded;
                _InformationDiagramShape.Loaded += centerInformationDiagramShape;

                _DiagramControl.Items.Add(_InformationDiagramShape);
            }
        }

        private void DiagramControlOnCustomGetSerializableItemProperties(object sender, DiagramCustomGetSerializableItemPropertiesEventArgs e)
        {
            // Only the diagram root gets the extra property; other item types serialize unchanged.
            if (e.ItemType == typeof(DiagramRoot))
            {
                // Reading the proxy returns the visible area; restoring it scrolls so that area's
                // top-left corner is at the view's top-left, posted at Render priority so it runs
                // after the restored diagram is laid out.
                e.Properties.Add(
                    e.CreateProxyProperty(
                        "ScrollPosition",
                        item => _DiagramControl.Controller.LayersHost.Controller.VisibleArea,
                        (item, value)
                            => _DiagramControl.Dispatcher.BeginInvoke(
                                new Action(() =>
                                    _DiagramControl.ScrollToPoint(value.TopLeft, HorizontalAlignment.Left, VerticalAlignment.Top)),
                                System.Windows.Threading.DispatcherPriority.Render)));
            }
        }
        #endregion

        #region Click events
        /// <summary>
        /// Only items whose model is a MachineModel switch to the module view.
        /// </summary>
        private void onDoubleClick(object sender, RoutedEventArgs e)
        {
            if (sender is DiagramContentItem item)
            {
                if ((item.DataContext as ModelViewModel)?.Model is MachineModel)
                {
                    _SetModuleview();
                }
            }
        }
        #endregion

        #region Load/change shape for missing machine
        /// <summary>
        /// Recentres the shape whenever its measured size changes, for example when the bound text
        /// changes length.
        /// </summary>
        private void InformationShapeLoaded(object sender, RoutedEventArgs e)
        {
            _InformationDiagramShape.SizeChanged += centerInformationDiagramShape;
        }

        /// <summary>
        /// Fits the page, then sets the shape's top-left so its centre lies on the page centre. It
        /// moves Items[0], which is the information shape because showInformation adds it only to
        /// an empty diagram. Example: page bounds 0..800 by 0..600 and a 300×40 shape give (400 −
        /// 150, 300 − 20) = (250, 280).
        /// </summary>
        private void centerInformationDiagramShape(object sender, RoutedEventArgs e)
        {
            _DiagramControl.FitToPage();
            var pageBounds = _DiagramControl.Controller.ActualPageBounds;
            _DiagramControl.Items[0].Position = new Point((pageBounds.Left + pageBounds.Right) / 2 - _InformationDiagramShape.ActualWidth / 2,
                (pageBounds.Top + pageBounds.Bottom) / 2 - _InformationDiagramShape.ActualHeight / 2);
        }
        #endregion

        #region Drag and Drop logic
        /// <summary>
        /// File drops: every JetSym file is opened through the MDI client, and if at least one
        /// opened nothing else happens. Machine drops: the preview item left by onDragOver becomes
        /// a new named machine or is removed.
        /// </summary>
        private void onDrop(object sender, DragEventArgs e)
        {
            var droppedData = e.Data.GetData(DataFormats.FileDrop);

            //opens m um file
            if (droppedData is object[] files and not null)
            {
                bool opened = false;
                foreach (string file in files)
                {
                    if (file is not null && Files.IsJetSymFile(file))
                    {
                        _MDIClient.TryOpenFile(file);
                        opened = true;
                    }
                }
                // If no file qualified, processing falls through to the machine case.
                if (opened)
                {
                    e.Handled = true;
                    return;
                }
            }

            if (sender is DiagramControl diagramControl)
            {
                if (e.Data.GetData(DataFormats.Serializable) is MachineModel machine)
                {
                    // The copy, not the dragged template, becomes the stored machine, placed at
                    // the drop point converted into document coordinates.
                    var newMachine = new MachineModel(machine)
                    {
                        Position = diagramControl.PointToDocument(e.GetPosition(diagramControl))
                    };

                    if (_Machines.Count == 0 || _Unlimited)
                    {
                        InputDialogBox dia = new InputDialogBox("New Machine",
                            "Please enter a Machine-Name",
                            "My" + newMachine.Name,
                            false);

                        // containsModel skips the last item, the preview, so this asks whether the
                        // same model is already placed elsewhere; if so no dialog appears and the
                        // preview is removed below.
                        if (!containsModel(diagramControl, machine))
                        {
                            if (dia.ShowDialog() == true)
                            {
                                // On a duplicate or invalid name the error is shown and onDrop is
                                // re-entered with the same event, which asks for the name again
                                // while the preview is still the last item; the return stops this
                                // call from continuing after the retry.
                                if (ModuleNameAlreadyExist(dia.Answer, newMachine))
                                {
                                    ErrorDialogBox dia2 = new ErrorDialogBox(Properties.Resources.ErrorTitle, Properties.Resources.NameUsed);
                                    dia2.ShowDialog();
                                    onDrop(sender, e);
                                    return;
                                }

                                // Names must pass IdentifierValidator with a length limit of 255.
                                if (!IdentifierValidator.IsValid(dia.Answer, 255))
                                {
                                    ErrorDialogBox dia3 = new ErrorDialogBox(Properties.Resources.ErrorTitle, Properties.Resources.NameInvalidSymbols);
                                    dia3.ShowDialog();
                                    onDrop(sender, e);
                                    return;
                                }

                                newMachine.Name = dia.Answer;
                                // The Library and Name entries of each information group are set
                                // from the new machine, so these values match its library and the
                                // chosen name.
                                foreach (var item in newMachine.Information)
                                {
                                    foreach (var prop in item.PropertyModels)
                                    {
                                        if (prop.Name.Equals("Library"))
                                        {
                                            prop.Value = newMachine.Library;
                                        }
                                        else if (prop.Name.Equals("Name"))
                                        {
                                            prop.Value = dia.Answer;
                                        }
                                    }
                                }

                                (((diagramControl.Items.Last() as DiagramContentItem).DataContext as ModelViewModel).Model) = newMachine;

                                (diagramControl.Items.Last() as DiagramContentItem).UpdateLayout();

                                var selectMachineParameters = new ObservableCollection<PropertyModel>();
                                foreach (var item in newMachine.Parameters)
                                {
                                    if (!newMachine.RequiredSubModuleTypes.Contains(item.Type))
                                    {
                                        selectMachineParameters.Add(item);
                                    }
                                }

                                // By now the preview item's view model points at the copy. Adding
                                // the copy to _Machines makes it part of the caller's collection
                                // before the modified callback runs.
                                _Machines.Add(newMachine);

                                _SetModified(null, null);
                                return;
                            }
                        }

                        // Reached when the dialog is cancelled or the model is already placed: the
                        // preview is removed, and the information shape returns if the diagram is
                        // left empty.
                        diagramControl.Items.Remove(diagramControl.Items.Last());

                        if (_DiagramControl.Items.Count() == 0)
                        {
                            showInformation();
                        }
                    }
                    else if (_Machines.Count == 1 && !_Unlimited)
                    {
                        // With one machine already present and _Unlimited false, the drop is
                        // refused and the preview removed.
                        ErrorDialogBox dia = new ErrorDialogBox(Properties.Resources.ErrorTitle, Properties.Resources.OnlyOneMachineSupported);
                        dia.ShowDialog();
                        diagramControl.Items.Remove(diagramControl.Items.Last());
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any item other than the last has a model equal, by Equals, to
        /// baseModel. The last item is skipped because during a drop it is the preview holding the
        /// dragged model itself.
        /// </summary>
        private bool containsModel(DiagramControl diagramControl, BaseModel baseModel)
        {
            foreach (var item in diagramControl.Items)
            {
                if (diagramControl.Items.IndexOf(item) != diagramControl.Items.Count - 1)
                {
                    if (item is DiagramContentItem diagramContentItem)
                    {
                        if ((diagramContentItem.DataContext as ModelViewModel)?.Model.Equals(baseModel) == true)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Names are compared with case-sensitive String.Equals. The new copy is not yet in
        /// _Machines when onDrop calls this, so any existing machine with that name counts as a
        /// clash.
        /// </summary>
        private Boolean ModuleNameAlreadyExist(String name, BaseModel baseModel)
        {
            foreach (var m in _Machines)
            {
                if (m.Name.Equals(name) && m != baseModel)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs repeatedly while dragging. JetSym files get the Move effect. A MachineModel gets
        /// the Copy effect and a preview item that is created once and then follows the cursor
        /// until onDrop resolves it.
        /// </summary>
        private void onDragOver(object sender, DragEventArgs e)
        {
            var droppedData = e.Data.GetData(DataFormats.FileDrop);
            //opens m um file
            if (droppedData is object[] files and not null)
            {
                foreach (string file in files)
                {
                    if (file is not null && Files.IsJetSymFile(file))
                    {
                        e.Effects = DragDropEffects.Move;
                        e.Handled = true;
                        return;
                    }
                }
            }

            if (sender is DiagramControl diagramControl)
            {
                if (e.Data.GetData(DataFormats.Serializable) is MachineModel machine)
                {
                    e.Effects = DragDropEffects.Copy;

                    // The information shape is taken out as soon as a machine is dragged over, so
                    // the preview can take its place.
                    if (diagramControl.Items.Contains(_InformationDiagramShape))
                    {
                        diagramControl.Items.Remove(_InformationDiagramShape);
                    }

                    if (diagramControl.Items.Count() > 0)
                    {
                        // The last item counts as the preview when its model's name equals the
                        // dragged machine's name; it is then moved to the cursor, offset by 2
                        // pixels and converted to document coordinates, and no new item is added.
                        if (diagramControl.Items.Last() is DiagramContentItem diagramContentItem)
                        {
                            if (((diagramContentItem).DataContext as ModelViewModel)?.Model.Name.Equals(machine.Name) == true)
                            {
                                diagramContentItem.Position =
                                    diagramControl.PointToDocument(new Point(e.GetPosition(diagramControl).X + 2,
                                        e.GetPosition(diagramControl).Y + 2));

                                e.Handled = true;
                                return;
                            }
                        }
                    }

                    // A template marked IsNew has the flag cleared and, when isModuleIDNeeded says
                    // so, gets a ModuleID from findNextFreeID. Its ModuleID is then written as
                    // text into every parameter named ModuleId in any letter case. The cleared
                    // flag keeps this from running again for that template.
                    if (machine.IsNew)
                    {
                        machine.IsNew = false;

                        if (machine.isModuleIDNeeded(machine.Parameters))
                        {
                            machine.ModuleID = machine.findNextFreeID();
                        }

                        foreach (var p in machine.Parameters)
                        {
                            if (p.Name.Equals("ModuleId", StringComparison.OrdinalIgnoreCase))
                            {
                                p.Value = machine.ModuleID.ToString();                                
                            }
                        }
                    }

                    // The preview wraps the dragged template itself, not a copy; onDrop later
                    // swaps in the named copy.
                    var diagramContentItemNew = new DiagramContentItem
                    {
                        ContentTemplate = new ResourceDictionary
                        {
                            Source = new Uri("pack://application:,,,/FenvoDor;component/ViewClasses/WPF/ModularApplicationKit/Editor/View/MAK/Resources/ModelTemplates.xaml", UriKind.RelativeOrAbsolute)
                        }["ModelTemplate"] as DataTemplate,
                        Background = new SolidColorBrush(Colors.Transparent),
                        BorderBrush = new SolidColorBrush(Colors.Transparent),
                        CanResize = false,
                        DataContext = new ModelViewModel { Model = machine },
                        Position = e.GetPosition(diagramControl),
                        Width = 102,
                        Height = 102,
                        CanRotate = false
                    };
                    diagramContentItemNew.MouseDoubleClick += onDoubleClick;

                    // The preview is added last, the position onDrop and containsModel rely on.
                    diagramControl.Items.Add(diagramContentItemNew);
                    e.Handled = true;
                }
            }
        }

        private void onSelectionChanged(object sender, DiagramSelectionChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// Public, and callable with a null e from a delete command. Collects each selected item
        /// whose model is a MachineModel, lists their names in one confirmation, and on
        /// confirmation removes each from both the diagram and _Machines.
        /// </summary>
        public void OnDeletingItems(object sender, DiagramDeletingItemsEventArgs e)
        {
            List<DiagramContentItem> toBeDeleted = new List<DiagramContentItem>();
            String inform = "";

            if (sender is DiagramControl diagramControl)
            {
                if (diagramControl.SelectedItems.Count > 0)
                {
                    foreach (var item in diagramControl.SelectedItems)
                    {
                        if (item is DiagramContentItem diagramContentItem)
                        {
                            if ((diagramContentItem.DataContext as ModelViewModel) is { Model: MachineModel submoduleModel } modelViewModel)
                            {
                                inform += submoduleModel.Name + "\n";
                                toBeDeleted.Add(diagramContentItem);
                            }
                        }
                    }

                    ConfirmationDialogBox dia = new ConfirmationDialogBox("Delete",
                        "Do you want to remove the following machine?\n\n" + inform, null);

                    // e is null when the delete command calls this method directly.
                    if (e != null)
                    {
                        // The diagram's own deletion is cancelled, so items are removed only by
                        // the loop below after the user confirms.
                        e.Cancel = true;
                    }

                    if (dia.ShowDialog() == true)
                    {
                        foreach (var item in toBeDeleted)
                        {
                            if ((item.DataContext as ModelViewModel).Model is MachineModel submoduleModel)
                            {
                                diagramControl.Items.Remove(item);
                                _Machines.Remove(submoduleModel);
                            }
                        }
                    }
                }
            }


            // Runs whether or not anything was deleted; once no machines remain the information
            // shape is shown, though showInformation adds it only if the diagram is also empty.
            if (_Machines == null || !_Machines.Any())
            {
                showInformation();
            }
        }

        /// <summary>
        /// Marking the tunnelling right-button press handled keeps the diagram's own right-button
        /// processing from seeing it.
        /// </summary>
        private void _DiagramControl_OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
    }
}
