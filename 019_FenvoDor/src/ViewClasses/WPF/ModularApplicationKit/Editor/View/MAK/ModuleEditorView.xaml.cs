/*
 * Hosts a DevExpress diagram that edits a machine model and its tree of module models. On load it
 * draws the machine, every nested module and one connector per slot, then reattaches each
 * connector to the module named in that slot's parameter. Connector and item events write back
 * into the models: they move a module into its new parent's SubModules, store its name in the
 * matching parameter, and keep positions and connector routes. Drag and drop works in two steps:
 * the drag-over handler places a temporary preview item as the last diagram item, and the drop
 * handler either replaces it with a named module or removes it. A grey text placeholder is shown
 * whenever the diagram holds only the machine and its slot connectors, and every handler uses the
 * same slot numbering: a module's connection point 0 is its top input, so its slot i sits at point
 * i + 1, while on the machine slot i is point i.
 */
using DevExpress.Diagram.Core;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel.MAK;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using Solnolia.Common.Validator;
using Solnolia.Common.Workspace.Files;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DiagramControl = DevExpress.Xpf.Diagram.DiagramControl;
using DiagramItem = DevExpress.Xpf.Diagram.DiagramItem;
using DiagramContentItem = DevExpress.Xpf.Diagram.DiagramContentItem;
using DiagramShape = DevExpress.Xpf.Diagram.DiagramShape;
using DevExpress.Xpf.Diagram;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK
{
    /// <summary>
    /// Interaction logic for ModuleEditorView.xaml
    /// </summary>
    public partial class ModuleEditorView : UserControl
    {
        /// <summary>
        /// Root of the edited model tree. Every search, name check and removal starts here, and its
        /// zoom factor is read on load and written back on each zoom change.
        /// </summary>
        private MachineModel _MachineModel;

        /// <summary>
        /// Used to open dropped workspace files and to remove a deleted module's generated code
        /// file from the workspace.
        /// </summary>
        private HardwareManagerMDIClient _mdiClient;

        /// <summary>
        /// Built once in the constructor and reused. showInformation adds it and the drag-over
        /// handler takes it out again, so the Contains check on the diagram's items finds this same
        /// instance.
        /// </summary>
        private DiagramShape informationDiagramShape;

        /// <summary>
        /// Callback from the owner, invoked with the new module after a drop completes. Connection
        /// changes and deletions call the machine model's SetModified instead.
        /// </summary>
        private Action<object, EventArgs> _SetModified;

        /// <summary>
        /// Stores the collaborators and wires the diagram's selection to the SelectionChanged
        /// callback. The diagram content itself is built later in onLoaded, not here.
        /// </summary>
        internal ModuleEditorView(MachineModel machineModel, HardwareManagerMDIClient mdiClient, Action<BaseModel> SelectionChanged, Action<object, EventArgs> setModified)
        {
            this._MachineModel = machineModel;
            this._mdiClient = mdiClient;

            this._SetModified = setModified;

            informationDiagramShape = createInformationDiagramShape();

            // _DiagramControl is created by InitializeComponent, so the selection handler below
            // can only be attached after this call.
            InitializeComponent();

            this._DiagramControl.SelectionChanged += (sender, args) =>
            {
                // The callback receives a model only when exactly one item is selected and its
                // DataContext is a ModelViewModel. With zero or several selected items, or a
                // single item without such a DataContext (a connector or the placeholder), it
                // receives null.
                SelectionChanged(this._DiagramControl.SelectedItems?.Count == 1 ? (((DiagramItem)_DiagramControl.SelectedItems[0]).DataContext as ModelViewModel)?.Model : null);
            };
        }

        /// <summary>
        /// Builds the placeholder text shape with transparent fill and border, grey text, and
        /// moving, resizing, selecting and rotating all turned off, so the user can't pick it up or
        /// change it. Its real position is set later by centerInformationDiagramShape.
        /// </summary>
        private DiagramShape createInformationDiagramShape()
        {
            DiagramShape diagramShape = new DiagramShape()
            {
                Content = "Please drag and drop a module from the list!",
                FontSize = 30,
                Background = new SolidColorBrush(Colors.Transparent),
                Foreground = new SolidColorBrush(Colors.Gray),
                BorderBrush = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                Position = new Point(0, 0),
                CanResize = false,
                CanMove = false,
                CanSelect = false,
                CanRotate = false,
            };

            return diagramShape;
        }

        /// <summary>
        /// Fills the diagram from the model tree when it loads; senders that are not a
        /// DiagramControl are ignored. The order matters. Machine and module items, with their slot
        /// connectors, must exist before loadModuleConnections can attach connector ends to the
        /// modules named in slot parameters. UpdateLayout runs before showInformation so that the
        /// page bounds used to centre the placeholder are current.
        /// </summary>
        private void onLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is DiagramControl diagramControl)
            {
                // Restores the zoom saved by OnZoomFactorChanged.
                diagramControl.ZoomFactor = _MachineModel.DiagramZoomFactor;

                // The menu is looked up as a resource. If it isn't found, the control keeps
                // whatever ContextMenu it already has.
                ContextMenu diagramContextMenu = diagramControl.FindResource("MAKContextMenu") as ContextMenu;
                if (diagramContextMenu != null)
                {
                    diagramControl.ContextMenu = diagramContextMenu;
                }

                addMachine(diagramControl);
                addModules(diagramControl, _MachineModel.SubModules);
                loadModuleConnections(diagramControl);

                diagramControl.ConnectionChanged += connectionChangedEvent;
                // Every built-in delete request is cancelled, so items are removed only by the
                // code in OnDeletingItems, which also updates the models and files.
                diagramControl.ItemsDeleting += (obj, args) =>
                {
                    args.Cancel = true;
                };

                diagramControl.UpdateLayout();

                showInformation(diagramControl);


                diagramControl.ItemBoundsChanged += (obj, diagramItemBoundsChangedEventArgs) =>
                {
                    ModelViewModel diagramItemViewModel = diagramItemBoundsChangedEventArgs.Item.DataContext as ModelViewModel;
                    if (diagramItemViewModel != null)
                    {
                        ModuleModel diagramItemModuleModel = diagramItemViewModel.Model as ModuleModel;
                        if (diagramItemModuleModel != null)
                        {
                            BaseModel parentModel = findParentModuleModel(_MachineModel, diagramItemModuleModel);
                            if (parentModel != null)
                            {
                                diagramItemModuleModel.Position = diagramItemBoundsChangedEventArgs.NewPosition;
                                // Outgoing connectors with no end item are open slots. They are
                                // pulled along so their free end stays 20 units straight below the
                                // begin point after the move.
                                foreach (IDiagramConnector diagramConnector in diagramItemBoundsChangedEventArgs.Item.OutgoingConnectors)
                                {
                                    if (diagramConnector.EndItem == null)
                                    {
                                        diagramConnector.EndPoint = new Point(diagramConnector.ActualBeginPoint.X, diagramConnector.ActualBeginPoint.Y + 20);
                                    }
                                }

                                // When exactly one connector comes in, its route is saved on the
                                // module so loadModuleConnections can restore the same route on
                                // the next load. With no incoming connector, or several, the
                                // stored route is left as it is.
                                if (diagramItemBoundsChangedEventArgs.Item.IncomingConnectors!= null && diagramItemBoundsChangedEventArgs.Item.IncomingConnectors.Count() == 1)
                                {
                                    diagramItemModuleModel.ConnectorPoints = diagramItemBoundsChangedEventArgs.Item.IncomingConnectors.First().Points.ToList();
                                }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Places the 102-unit-square machine item horizontally centred on the page and near the
        /// top; 51 is half its size. For a page 0 to 1000 wide and 0 to 800 high, the position is
        /// (449, 29). The position is recomputed on every load, so any stored machine position is
        /// overwritten.
        /// </summary>
        private void addMachine(DiagramControl diagramControl)
        {
            Rect mainPage = diagramControl.Controller.ActualPageBounds;
            _MachineModel.Position = new Point((mainPage.Left + mainPage.Right) / 2 - 51, (mainPage.Top + mainPage.Bottom) / 10 - 51);
            createDiagramContentItem(diagramControl, _MachineModel);
        }

        /// <summary>
        /// Adds items depth first, each module before its own sub-modules, so every module in the
        /// SubModules tree gets one item. Connector ends are attached afterwards by
        /// loadModuleConnections.
        /// </summary>
        private void addModules(DiagramControl diagramControl, ObservableCollection<ModuleModel> subModules)
        {
            foreach (ModuleModel module in subModules)
            {
                createDiagramContentItem(diagramControl, module);

                addModules(diagramControl, module.SubModules);
            }
        }

        /// <summary>
        /// Creates the 102-by-102 item for a model and one open connector for each slot whose
        /// parameter can be matched. Connection points are relative to the item. A module gets
        /// (0.5, 0) at its top centre as point 0, and then both kinds get one bottom point per
        /// required sub-module type, evenly spaced. With three required types, distance is 1/4,
        /// which gives bottom points at x 0.25, 0.5 and 0.75; with none, no bottom points are
        /// added.
        /// </summary>
        private void createDiagramContentItem(DiagramControl diagramControl, BaseModel baseModel)
        {

            // A new ResourceDictionary is loaded for each item to fetch the template. The item's
            // DataContext is the ModelViewModel that every handler in this class reads the model
            // from.
            DiagramContentItem diagramContentItem = new DiagramContentItem
            {
                DataContext = new ModelViewModel
                {
                    Model = (baseModel),
                },
                ContentTemplate = new ResourceDictionary
                {
                    Source = new Uri("pack://application:,,,/FenvoDor;component/ViewClasses/WPF/ModularApplicationKit/Editor/View/MAK/Resources/ModelTemplates.xaml", UriKind.RelativeOrAbsolute)
                }["ModelTemplate"] as DataTemplate,

                Background = new SolidColorBrush(Colors.Transparent),
                BorderBrush = new SolidColorBrush(Colors.Transparent),
                CanResize = false,
                Width = 102,
                Height = 102,
                Position = baseModel.Position,
                CanRotate = false
            };
            diagramControl.Items.Add(diagramContentItem);

            List<Point> subModuleConnectionPoints = new List<Point>();
            float distance = (float)1 / (baseModel.RequiredSubModuleTypes.Count + 1);

            if (baseModel is ModuleModel)
            {
                subModuleConnectionPoints.Add(new Point(0.5, 0));
            }

            for (int i = 1; i <= baseModel.RequiredSubModuleTypes.Count; i++)
            {
                subModuleConnectionPoints.Add(new Point(distance * i, 1));
            }

            diagramContentItem.ConnectionPoints = new DiagramPointCollection(subModuleConnectionPoints);

            // parameterIndex points at the next connection point to fill. For a module it starts
            // at 1 to skip the top input point.
            int parameterIndex = 0;
            if (baseModel is ModuleModel)
            {
                parameterIndex++;
            }

            // Parameters are walked in order and matched to slots in order. A parameter is used
            // only when its Type equals the required type of the current slot, and only then does
            // parameterIndex move on. A parameter of another type is skipped and the slot stays
            // open for a later one. Once every bottom point is used, the remaining parameters are
            // ignored. For a module, slot i of RequiredSubModuleTypes is point i + 1, hence the -
            // 1 below.
            foreach (var parameter in baseModel.Parameters)
            {
                if (diagramContentItem.ConnectionPoints.Count() > parameterIndex)
                {
                    if (diagramContentItem.ConnectionPoints[parameterIndex].Y == 1)
                    {
                        if ((baseModel is ModuleModel && parameter.Type.Equals(baseModel.RequiredSubModuleTypes[parameterIndex - 1])) ||
                            ((baseModel is MachineModel) && parameter.Type.Equals(baseModel.RequiredSubModuleTypes[parameterIndex])))
                        {
                            // Red marks a slot whose parameter has no default value, and grey
                            // marks one that has. The connector turns green once a module is
                            // attached, and getOldColor recomputes this colour when an attachment
                            // is undone.
                            SolidColorBrush color = new SolidColorBrush();
                            if (parameter.DefaultValue == null)
                            {
                                color = new SolidColorBrush(Colors.Red);
                            }
                            else
                            {
                                color = new SolidColorBrush(Colors.Gray);
                            }

                            // The begin end is fixed to the slot. The free end sits under the
                            // slot, 20 units below the item's bottom edge (102 + 20 = 122). For an
                            // item at (100, 50) and a slot at x 0.25, the free end is at (125.5,
                            // 172). The tooltip shows the required type.
                            DiagramConnector diagramConnector = new DiagramConnector
                            {

                                Type = ConnectorType.RightAngle,
                                BeginItem = diagramContentItem,
                                BeginItemPointIndex = diagramContentItem.ConnectionPoints.IndexOf(diagramContentItem.ConnectionPoints[parameterIndex]),
                                CanDragBeginPoint = false,

                                EndPoint = new Point(diagramContentItem.Position.X + 102 * diagramContentItem.ConnectionPoints[parameterIndex].X,
                                   122 + diagramContentItem.Position.Y),

                                Stroke = color,
                                ToolTip = parameter.Type,

                            };

                            // Whenever the connector's size changes while it ends on a module
                            // item, the current route is saved on that module. This keeps routes
                            // that change when either item is moved.
                            diagramConnector.SizeChanged += (sender, args) =>
                            {
                                if (sender is DiagramConnector sizeChangedConnector)
                                {
                                    if (sizeChangedConnector?.EndItem is DiagramContentItem contentItem)
                                    {
                                        if (contentItem?.DataContext is ModelViewModel viewModel)
                                        {
                                            if (viewModel?.Model is ModuleModel moduleModel)
                                            {
                                                moduleModel.ConnectorPoints = sizeChangedConnector.Points.ToList();
                                            }
                                        }
                                    }
                                }
                            };

                            // Connectors go into the same Items collection as the content items.
                            // The counts in showInformation and the delete handler include them.
                            diagramControl.Items.Add(diagramConnector);

                            parameterIndex++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reattaches each slot connector to the module whose Name is stored in the slot's
        /// parameter. The slot number comes from BeginItemPointIndex, minus one on a module for its
        /// top point, and indexes the begin model's parameters whose Type is any of the required
        /// types. Example: on a machine, point index 1 reads the second such parameter; if its
        /// Value is "Gear", the connector ends on the module item named "Gear". The BeginItem and
        /// DataContext casts expect every connector to start on a content item carrying a
        /// ModelViewModel.
        /// </summary>
        private void loadModuleConnections(DiagramControl diagramControl)
        {
            foreach (DiagramItem diagramItem in diagramControl.Items)
            {
                if (diagramItem is DiagramConnector diagramConnector)
                {
                    if ((diagramConnector.BeginItem as DiagramContentItem).DataContext is ModelViewModel viewModel)
                    {
                        BaseModel beginModel = viewModel.Model;
                        int index = diagramConnector.BeginItemPointIndex;

                        if (beginModel is ModuleModel)
                        {
                            index--;
                        }

                        IEnumerable<PropertyModel> modelTypeParameters = beginModel.Parameters.Where(p => beginModel.RequiredSubModuleTypes.Contains(p.Type));

                        foreach (DiagramItem moduleItem in diagramControl.Items)
                        {
                            if (moduleItem is DiagramContentItem contentItem)
                            {
                                if ((contentItem.DataContext as ModelViewModel).Model is ModuleModel model)
                                {
                                    if (model.Name.Equals(modelTypeParameters.ElementAt(index).Value))
                                    {
                                        diagramConnector.EndItem = contentItem;
                                        // End point 0 is a module's top input point. The connector
                                        // turns green and takes the route saved in the module's
                                        // ConnectorPoints.
                                        diagramConnector.EndItemPointIndex = 0;
                                        diagramConnector.Stroke = new SolidColorBrush(Colors.Green);
                                        diagramConnector.Points = new DiagramPointCollection(model.ConnectorPoints);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void connectionChangedEvent(object obj, DiagramConnectionChangedEventArgs e)
        {
            // Changes to a connector's begin end are only marked handled, and no model is touched.
            if (e.ConnectorPointType == ConnectorPointType.Begin)
            {
                e.Handled = true;
                return;
            }

            // Both the old and the new item are null when the free end is dropped on empty space.
            // The end is then put back 20 units below its begin point.
            if (e.OldItem == null && e.NewItem == null)
            {
                e.Connector.EndPoint = new Point(e.Connector.ActualBeginPoint.X, e.Connector.ActualBeginPoint.Y + 20);
            }
            else
            {
                if (e.NewItem != null)
                {
                    if (e.NewItem is DiagramContentItem diagramContentItem)
                    {
                        if (diagramContentItem.DataContext is ModelViewModel viewModel)
                        {
                            if (viewModel.Model is ModuleModel noMoveModuleModel)
                            {
                                // On an accepted connection, the module is first removed from the
                                // machine's top-level list and from the begin model's list, so the
                                // Add below does not leave a second entry under the new parent.
                                if (isConnectionAllowed(e.Connector))
                                {
                                    _MachineModel.SubModules.Remove(noMoveModuleModel);
                                    (((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model.SubModules.Remove(noMoveModuleModel);

                                    e.Connector.Stroke = new SolidColorBrush(Colors.Green);
                                    // The route is saved for loadModuleConnections to restore.
                                    noMoveModuleModel.ConnectorPoints = e.Connector.Points.ToList();
                                    (((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model.SubModules.Add(noMoveModuleModel);

                                    // The module's Name is written into the slot's parameter,
                                    // which is what loadModuleConnections reads on the next load.
                                    // The machine uses BeginItemPointIndex directly, and a module
                                    // subtracts one for its top point. Example: a module's point 2
                                    // is its second slot and sets the second parameter whose Type
                                    // is a required type.
                                    BaseModel beginModel = (((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model;
                                    var modelTypeParameters = beginModel.Parameters.Where(p => beginModel.RequiredSubModuleTypes.Contains(p.Type));
                                    if (beginModel is MachineModel)
                                    {
                                        modelTypeParameters.ElementAt(e.Connector.BeginItemPointIndex).Value = noMoveModuleModel.Name;
                                    }
                                    else
                                    {
                                        modelTypeParameters.ElementAt(e.Connector.BeginItemPointIndex - 1).Value = noMoveModuleModel.Name;
                                    }

                                    // The machine is marked modified only if isConnectedToMachine
                                    // reports that the module now hangs under the machine.
                                    if (_MachineModel.isConnectedToMachine(_MachineModel, noMoveModuleModel))
                                    {
                                        _MachineModel.SetModified();
                                    }
                                }
                                else
                                {
                                    // The dialog lists every slot on the begin item whose required
                                    // type matches the dropped module's InstanceDataType. Machine
                                    // labels are numbered from 1. Module labels add one for the
                                    // top-point offset, so in both
                                    // cases the label number maps back to BeginItemPointIndex by
                                    // the parse further down.
                                    int indexList = 0;
                                    List<string> connectorList = new List<string>();
                                    foreach (string typeString in (((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model.RequiredSubModuleTypes)
                                    {
                                        // A slot is offered when its required type equals the
                                        // InstanceDataType of the module the end was dropped on.
                                        // indexList counts every slot, so skipped slots keep their
                                        // numbers. Example: required types A, B, A and a dropped
                                        // module of type A give the labels "Connector 1" and
                                        // "Connector 3".
                                        if (typeString.Equals((((DiagramContentItem)e.Connector.EndItem).DataContext as ModelViewModel).Model.InstanceDataType))
                                        {
                                            if ((((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model is MachineModel)
                                            {
                                                connectorList.Add("Connector " + (indexList + 1));
                                            }
                                            else
                                            {
                                                connectorList.Add("Connector " + (indexList + 1));
                                            }
                                        }
                                        indexList++;
                                    }


                                    // The target item is kept here because the connector's EndItem
                                    // is reset just below, before the dialog is shown.
                                    DiagramContentItem endModel = e.Connector.EndItem as DiagramContentItem;

                                    // An end that was moved off a previous module goes back to
                                    // that module. A new end goes back to its free position under
                                    // the slot, 20 units below the item, and takes the slot's
                                    // unattached colour again.
                                    if ((e.OldItem != null))
                                    {
                                        e.Connector.EndItem = e.OldItem;
                                        e.Connector.EndItemPointIndex = 0;
                                    }
                                    else
                                    {
                                        e.Connector.EndPoint = new Point(e.Connector.BeginItem.ConnectionPoints[e.Connector.BeginItemPointIndex].X * 102 + e.Connector.BeginItem.Position.X,
                                           122 + e.Connector.BeginItem.Position.Y);
                                        e.Connector.EndItem = null;
                                        e.Connector.Stroke = getOldColor(e.Connector);
                                    }


                                    SelectionDialogBox selectionDialogBox = new SelectionDialogBox("Error", "The connection is not valid!\n\nIf the connection should be set to a valid ConnectionPoint, please select one!", connectorList);
                                    // If the user confirms and picks a label, the number after the
                                    // space is parsed and matched against the begin item's
                                    // outgoing connectors. The first connector on that slot is
                                    // attached to the kept target item and turned green. For a
                                    // machine, the label number minus one is the point index; for
                                    // a module, the number itself is the point index, because
                                    // point 0 is the top input. Cancelling leaves the reverted
                                    // connector as it is.
                                    if (selectionDialogBox.ShowDialog() == true)
                                    {
                                        if (selectionDialogBox.CheckedRadioButton != null)
                                        {
                                            foreach (DiagramConnector diagramConnectorForChange in (e.Connector.BeginItem as DiagramContentItem).OutgoingConnectors)
                                            {

                                                if ((((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model is MachineModel && diagramConnectorForChange.BeginItemPointIndex.Equals(int.Parse(selectionDialogBox.CheckedRadioButton.Content.ToString().Split(' ')[1]) - 1) ||
                                                    (((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model is ModuleModel && diagramConnectorForChange.BeginItemPointIndex.Equals(int.Parse(selectionDialogBox.CheckedRadioButton.Content.ToString().Split(' ')[1])))
                                                {
                                                    diagramConnectorForChange.EndItem = endModel;
                                                    diagramConnectorForChange.EndItemPointIndex = 0;
                                                    diagramConnectorForChange.Stroke = new SolidColorBrush(Colors.Green);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Handles an end pulled off a module into empty space. The module loses its saved
                // route and is removed from the begin model's SubModules, and the first begin
                // parameter whose Value is the module's Name is cleared; First throws if no
                // parameter holds that name. The connector then turns red, whatever the slot's
                // default value, and its end returns 20 units below its begin point.
                if (e.OldItem != null && e.NewItem == null)
                {
                    if (e.OldItem is DiagramContentItem diagramContentItem)
                    {
                        if (diagramContentItem.DataContext is ModelViewModel viewModel)
                        {
                            BaseModel oldModel = viewModel.Model;

                            if (oldModel is ModuleModel oldModuleModel)
                            {
                                oldModuleModel.ConnectorPoints = new List<Point>();

                                if (e.Connector.BeginItem is DiagramContentItem beginDiagramContentItem)
                                {
                                    if (beginDiagramContentItem.DataContext is ModelViewModel beginViewModel)
                                    {
                                        beginViewModel.Model.SubModules.Remove(oldModuleModel);

                                        (((DiagramContentItem)e.Connector.BeginItem).DataContext as ModelViewModel).Model.Parameters.First(param => oldModuleModel.Name.Equals(param.Value)).Value = string.Empty;
                                        _MachineModel.SetModified();
                                    }
                                }
                            }

                            e.Connector.Stroke = new SolidColorBrush(Colors.Red);
                            e.Connector.EndPoint = new Point(e.Connector.ActualBeginPoint.X, e.Connector.ActualBeginPoint.Y + 20);
                        }
                    }
                }
            }
            // The event is marked handled on every path that reaches here.
            e.Handled = true;
        }

        /// <summary>
        /// Decides whether the connector may end where it is. It is refused if another connector
        /// into the same end item already uses the same end point index. Otherwise it is allowed
        /// only when the end model is a module and the begin slot's required type equals that
        /// module's InstanceDataType. The slot index is the point index on a machine and the point
        /// index minus one on a module. Any other end, such as the machine or an item without a
        /// ModelViewModel, is refused.
        /// </summary>
        private bool isConnectionAllowed(DiagramConnector connector)
        {
            if (connector.EndItem is DiagramContentItem endItem)
            {
                foreach (DiagramConnector incomingConnector in endItem.IncomingConnectors)
                {
                    if (incomingConnector != connector)
                    {
                        if (connector.EndItemPointIndex.Equals(incomingConnector.EndItemPointIndex))
                        {
                            return false;
                        }
                    }
                }
            }

            if (connector.BeginItem is DiagramContentItem beginContentItem)
            {
                if (beginContentItem.DataContext is ModelViewModel beginViewModel)
                {
                    if (connector.EndItem is DiagramContentItem endContentItem)
                    {
                        if (endContentItem.DataContext is ModelViewModel endViewModel)
                        {
                            if (endViewModel.Model is ModuleModel endModuleModel)
                            {
                                if (beginViewModel.Model is MachineModel beginMachineModel && beginMachineModel.RequiredSubModuleTypes[connector.BeginItemPointIndex].Equals(endModuleModel.InstanceDataType) ||
                                    beginViewModel.Model is ModuleModel beginModuleModel && beginModuleModel.RequiredSubModuleTypes[connector.BeginItemPointIndex - 1].Equals(endModuleModel.InstanceDataType))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the slot colour to restore after an attachment is undone, repeating the
        /// parameter-to-slot matching of createDiagramContentItem. i counts matched slots and
        /// advances only over parameters whose Type equals RequiredSubModuleTypes[i]; the first
        /// parameter met once i equals the slot number decides the colour. Example: machine slot 1,
        /// parameters of types A then B, required types A, B: the A parameter moves i to 1, so the
        /// B parameter decides. If the list ends first, red is returned.
        /// </summary>
        private SolidColorBrush getOldColor(DiagramConnector diagramConnector)
        {
            int i = 0;
            foreach (PropertyModel param in (((DiagramContentItem)diagramConnector.BeginItem).DataContext as ModelViewModel).Model.Parameters)
            {
                if ((((DiagramContentItem)diagramConnector.BeginItem).DataContext as ModelViewModel).Model is MachineModel && i.Equals(diagramConnector.BeginItemPointIndex) ||
                    (((DiagramContentItem)diagramConnector.BeginItem).DataContext as ModelViewModel).Model is ModuleModel && i.Equals(diagramConnector.BeginItemPointIndex - 1))
                {
                    if (param.DefaultValue == null)
                    {
                        return new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        return new SolidColorBrush(Colors.Gray);
                    }
                }
                else if (param.Type.Equals((((DiagramContentItem)diagramConnector.BeginItem).DataContext as ModelViewModel).Model.RequiredSubModuleTypes[i]))
                {
                    i++;
                }
            }
            return new SolidColorBrush(Colors.Red);
        }

        /// <summary>
        /// Shows the placeholder when the diagram holds no module items. The expected count is the
        /// machine item plus one connector per required slot, so any added module item makes the
        /// count larger. Centring waits for the shape's Loaded event, because its ActualWidth and
        /// ActualHeight are known only after layout.
        /// </summary>
        private void showInformation(DiagramControl diagramControl)
        {
            /*if number of all modules is equal to number of machinemodel parameters + 1 (machinemodel) */
            if (diagramControl.Items.Count() == _MachineModel.RequiredSubModuleTypes.Count() + 1)
            {
                /* information shape will be added to the control and centered in the diagram */
                informationDiagramShape.Loaded += centerInformationDiagramShape;
                diagramControl.Items.Add(informationDiagramShape);
                diagramControl.FitToPage();
                diagramControl.HorizontalContentAlignment = HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// Centres the placeholder on the page using its measured size. It positions the diagram's
        /// last item, which is the placeholder because showInformation adds it last. Example: a
        /// page 0 to 1000 by 0 to 800 and a 600 by 40 shape give (200, 380).
        /// </summary>
        private void centerInformationDiagramShape(object sender, RoutedEventArgs e)
        {
            Rect mainPage = this._DiagramControl.Controller.ActualPageBounds;

            _DiagramControl.Items.Last().Position = new Point((mainPage.Left + mainPage.Right) / 2 - (informationDiagramShape.ActualWidth / 2), (mainPage.Top + mainPage.Bottom) / 2 - informationDiagramShape.ActualHeight / 2);
        }


        private BaseModel findParentModuleModel(BaseModel baseModel, ModuleModel searchModuleModel)
        {
            if (baseModel.Equals(searchModuleModel))
            {
                return baseModel;
            }
            else
            {
                if (baseModel is MachineModel machineModel)
                {
                    foreach (ModuleModel subModule in machineModel.AutoGeneratedModules)
                    {
                        if (subModule.Equals(searchModuleModel))
                        {
                            return baseModel;
                        }
                        else
                        {
                            var ret = findParentModuleModel(subModule, searchModuleModel) as ModuleModel;
                            if (ret != null)
                            {
                                return ret;
                            }
                        }
                    }
                }

                foreach (ModuleModel subModule in baseModel.SubModules)
                {
                    if (subModule.Equals(searchModuleModel))
                    {
                        return baseModel;
                    }
                    else
                    {
                        var ret = findParentModuleModel(subModule, searchModuleModel) as ModuleModel;
                        if (ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Marks every right-button press as handled in the tunnelling phase, so handlers further
        /// along the route don't treat it as unhandled.
        /// </summary>
        private void _DiagramControl_OnPreviewMouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Deletes the selected items in place of the built-in deletion, and can also be called
        /// with a null e. It gathers selected module items and connectors and asks for
        /// confirmation. On yes, for each module it frees the incoming connectors, removes the
        /// outgoing ones, takes the module out of the model tree and the diagram, and deletes its
        /// generated code file. A selected machine puts only its name in the list and stops the
        /// scan, so the machine item itself is never queued for deletion.
        /// </summary>
        public void OnDeletingItems(object sender, DiagramDeletingItemsEventArgs e)
        {
            ObservableCollection<DiagramItem> deleteItems = new ObservableCollection<DiagramItem>();
            ObservableCollection<DiagramConnector> connectorItems = new ObservableCollection<DiagramConnector>();
            string listText = "";

            if (sender is DiagramControl diagramControl)
            {
                if (diagramControl.SelectedItems.Count > 0)
                {
                    foreach (IDiagramItem diagramItem in diagramControl.SelectedItems)
                    {
                        if (diagramItem is DiagramContentItem contentItem)
                        {
                            if (contentItem.DataContext is ModelViewModel viewModel)
                            {
                                if (viewModel.Model is MachineModel machineModel)
                                {
                                    listText = machineModel.Name;
                                    break;
                                }
                                else if (viewModel.Model is ModuleModel moduleModel)
                                {
                                    listText += moduleModel.Name + "\n";
                                    deleteItems.Add(contentItem);
                                }
                            }
                        }
                        else if (diagramItem is DiagramConnector diagramConnector)
                        {
                            connectorItems.Add(diagramConnector);
                        }
                    }

                    // The dialog is built before the empty check, but it is shown only when there
                    // is text to list.
                    ConfirmationDialogBox confirmationDialogBox = new ConfirmationDialogBox(
                        "Delete",
                        listText.Length > 1
                            ? "Do you want to remove the following Models?\n\n" + listText
                            : "Do you want to remove the following Model?\n\n" + listText, null);

                    if (listText != "")
                    {
                        if (confirmationDialogBox.ShowDialog() == true)
                        {
                            foreach (DiagramItem deleteItem in deleteItems)
                            {
                                if (deleteItem is DiagramContentItem deleteContentItem)
                                {
                                    if (deleteContentItem.DataContext is ModelViewModel viewModel)
                                    {
                                        if (viewModel.Model is ModuleModel deleteModuleModel)
                                        {
                                            List<DiagramConnector> connectionsForDelete = new List<DiagramConnector>();
                                            // Connectors are copied into a list first, so the
                                            // loops below don't enumerate a connector collection
                                            // that they themselves change.
                                            foreach (IDiagramConnector diagramConnector in deleteContentItem.IncomingConnectors)
                                            {
                                                DiagramConnector deleteDiagramConnector = (DiagramConnector)diagramConnector;
                                                connectionsForDelete.Add(deleteDiagramConnector);
                                            }
                                            foreach (DiagramConnector diagramConnector in connectionsForDelete)
                                            {
                                                // Incoming connectors stay on their parents' slots,
                                                // now open and 20 units below their begin point, and
                                                // UpdateRoute redraws them.
                                                diagramConnector.EndPoint = new Point(diagramConnector.ActualBeginPoint.X, diagramConnector.ActualBeginPoint.Y + 20);
                                                diagramConnector.EndItem = null;
                                                diagramConnector.UpdateRoute();
                                            }
                                            connectionsForDelete.Clear();



                                            List<DiagramConnector> connectionsForDeleteOut = new List<DiagramConnector>();
                                            foreach (IDiagramConnector diagramConnector in deleteContentItem.OutgoingConnectors)
                                            {
                                                DiagramConnector deleteDiagramConnector = (DiagramConnector)diagramConnector;
                                                connectionsForDeleteOut.Add(deleteDiagramConnector);
                                            }
                                            // Outgoing connectors belong to the deleted module's
                                            // own slots, so they are removed from the diagram
                                            // together with it. The items of its sub-modules stay.
                                            foreach (DiagramConnector diagramConnector in connectionsForDeleteOut)
                                            {
                                                diagramControl.Items.Remove(diagramConnector);
                                            }
                                            connectionsForDeleteOut.Clear();

                                            removeSubModuleFromMachine(_MachineModel, deleteModuleModel);
                                            diagramControl.Items.Remove(deleteItem);

                                            // A module with generated code has its file removed
                                            // from the workspace and deleted from disk.
                                            // File.Delete does not throw when the file is already
                                            // gone.
                                            if (deleteModuleModel.CodePath != null)
                                            {
                                                _mdiClient.RemoveSTXPFromWorkspace(deleteModuleModel.CodePath);
                                                File.Delete(deleteModuleModel.CodePath);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Selected connectors are detached, not deleted, and this runs whether or not
                    // the dialog was confirmed.
                    foreach (DiagramConnector connector in connectorItems)
                    {
                        connector.EndItem = null;
                    }
                }
            }

            if (_DiagramControl.Items.Count() == _MachineModel.RequiredSubModuleTypes.Count() + 1)
            {
                /* no modules are set, just the machine and connection points left, so the information diagram shape is added and centered again */
                showInformation(_DiagramControl);
            }

            if (e != null)
            {
                e.Handled = true;
            }

            // The machine is marked modified on every call, even when nothing was deleted.
            _MachineModel.SetModified();
        }

        /// <summary>
        /// Removes the target from whichever SubModules list holds it, searching depth first. The
        /// break after Remove ends the loop at once, because enumerating the collection further
        /// after changing it would throw. When the match is found deeper, this level's loop keeps
        /// walking the remaining siblings.
        /// </summary>
        private void removeSubModuleFromMachine(BaseModel baseModel, ModuleModel targetModuleModel)
        {
            foreach (ModuleModel subModule in baseModel.SubModules)
            {
                if (subModule.Equals(targetModuleModel))
                {
                    baseModel.SubModules.Remove(targetModuleModel);
                    break;
                }
                else
                {
                    removeSubModuleFromMachine(subModule, targetModuleModel);
                }
            }
        }

        private void onSelectionChanged(object sender, DiagramSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Saves the zoom on the machine model so that onLoaded restores it next time.
        /// </summary>
        private void OnZoomFactorChanged(object sender, DiagramZoomFactorChangedEventArgs e)
        {
            _MachineModel.DiagramZoomFactor = _DiagramControl.ZoomFactor;
        }

        /// <summary>
        /// Handles drops. Dropped files that Files.IsJetSymFile accepts are opened through the MDI
        /// client, and that ends the drop; if none qualify, the drop is treated as a module drop.
        /// For a module drop, the last diagram item must be the preview made by dragoverModule for
        /// a model with the same Name, and the user is then asked for a module name.
        /// </summary>
        private void dropModule(object sender, System.Windows.DragEventArgs e)
        {
            var droppedFilenames = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            if (droppedFilenames != null)
                if (droppedFilenames is object[] filenameList)
                {
                    Boolean filesOpened = false;

                    foreach (string filename in filenameList)
                    {
                        if (filename != null)
                            if (Files.IsJetSymFile(filename))
                            {
                                /* The file gets opened in the Workspacecommunication Manager */
                                _mdiClient.TryOpenFile(filename);
                                filesOpened = true;
                            }
                    }

                    if (filesOpened)
                    {
                        e.Handled = true;
                        return;
                    }
                }

            if (sender is DiagramControl diagramControl)
            {
                if (e.Data.GetData(DataFormats.Serializable) is ModuleModel newModuleModel)
                {
                    if (newModuleModel != null)
                    {
                        // The suggested name is the template's Name with "My" in front. The
                        // dialog's check box decides GenerateSTXP further down.
                        InputDialogBox inputDialogBox = new InputDialogBox("New Module", "Please enter a Module-Name", "My" + newModuleModel.Name, true);

                        DiagramContentItem contentItem = diagramControl.Items.Last() as DiagramContentItem;
                        if (contentItem != null)
                        {
                            ModelViewModel viewModel = contentItem.DataContext as ModelViewModel;
                            if (viewModel != null && viewModel.Model.Name.Equals(newModuleModel.Name))
                            {

                                if (inputDialogBox.ShowDialog() == true)
                                {
                                    // Each failed check shows an error and calls dropModule again
                                    // with the same event. The preview is still the last item, so
                                    // the user is prompted again until a valid name is entered or
                                    // the dialog is cancelled.
                                    if (ModuleNameAlreadyExist(inputDialogBox.Answer, newModuleModel))
                                    {
                                        ErrorDialogBox errorDialogBox = new ErrorDialogBox(FenvoDor.Properties.Resources.ErrorTitle, FenvoDor.Properties.Resources.NameUsed);
                                        errorDialogBox.ShowDialog();

                                        dropModule(diagramControl, e);
                                        return;
                                    }

                                    // Names must pass IdentifierValidator with a length limit of
                                    // 255.
                                    if (!IdentifierValidator.IsValid(inputDialogBox.Answer, 255))
                                    {
                                        ErrorDialogBox errorDialogBox = new ErrorDialogBox(FenvoDor.Properties.Resources.ErrorTitle, FenvoDor.Properties.Resources.NameInvalidSymbols);
                                        errorDialogBox.ShowDialog();

                                        dropModule(diagramControl, e);
                                        return;
                                    }

                                    // The trimmed name may not equal the template's ModuleVariant.
                                    if (inputDialogBox.Answer.Trim() == newModuleModel.ModuleVariant)
                                    {
                                        ErrorDialogBox errorDialogBox = new ErrorDialogBox(FenvoDor.Properties.Resources.ErrorTitle, FenvoDor.Properties.Resources.NameEqualsClassName);
                                        errorDialogBox.ShowDialog();

                                        dropModule(diagramControl, e);
                                        return;
                                    }

                                    // The accepted module is a new ModuleModel built from the
                                    // dropped template. The preview is replaced by a full item at
                                    // the same position, with slot connectors made by
                                    // createDiagramContentItem.
                                    ModuleModel moduleModel = new ModuleModel(newModuleModel);
                                    moduleModel.Name = inputDialogBox.Answer;

                                    diagramControl.Items.Remove(diagramControl.Items.Last());
                                    moduleModel.Position = contentItem.Position;
                                    createDiagramContentItem(diagramControl, moduleModel);
                                    moduleModel.GenerateSTXP = inputDialogBox.checkBox.IsChecked == true;

                                    // With GenerateSTXP on, "Ex" is appended to the class name.
                                    if (moduleModel.GenerateSTXP)
                                    {
                                        moduleModel.ClassName += "Ex";
                                    }

                                    // A module that is not connected goes into the machine's
                                    // top-level SubModules. connectionChangedEvent moves it under
                                    // its parent once it is connected.
                                    if (moduleModel.IsConnected == false)
                                    {
                                        _MachineModel.SubModules.Add(moduleModel);
                                    }

                                    _SetModified(moduleModel, null);
                                    return;
                                }
                            }

                            /* Remove module reference if module is not created */

                            BaseModel parentModel = findParentModuleModel(_MachineModel, newModuleModel) as ModuleModel;
                            // This is reached when the dialog is cancelled, or when the last item
                            // is not the matching preview. The template is taken out of the
                            // SubModules of any module that holds it and the last item is removed.
                            // The placeholder returns if no module items are left.
                            if (parentModel != null)
                            {
                                parentModel.SubModules.Remove(newModuleModel);
                            }

                            diagramControl.Items.Remove(contentItem);
                            if (diagramControl.Items.Count() == _MachineModel.RequiredSubModuleTypes.Count() + 1)
                            {
                                /* temporary added module is removed, so the information diagram shape is added and centered again */
                                showInformation(diagramControl);
                            }
                        }
                    }
                }
            }
        }

        private bool ModuleNameAlreadyExist(string name, ModuleModel searchModuleModel, BaseModel baseModel = null)
        {
            if (baseModel == null)
            {
                baseModel = _MachineModel;

                foreach (ModuleModel model in _MachineModel.AutoGeneratedModules)
                {
                    if (model.Name.Equals(name) && model != searchModuleModel)
                    {
                        return true;
                    }
                }
            }

            foreach (ModuleModel model in baseModel.SubModules)
            {
                if (model.Name.Equals(name) && model != searchModuleModel)
                {
                    return true;
                }

                if (ModuleNameAlreadyExist(name, searchModuleModel, model) == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Drives the drag preview. A file accepted by Files.IsJetSymFile shows a Move effect. A
        /// ModuleModel shows Copy, removes the placeholder, and then either moves the existing
        /// preview under the cursor or creates the preview on the first pass. The existing preview
        /// is the last item when it shows a model with the same Name.
        /// </summary>
        private void dragoverModule(object sender, System.Windows.DragEventArgs e)
        {
            var droppedFilenames = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            if (droppedFilenames != null)
                if (droppedFilenames is object[] filenameList)
                {
                    foreach (string filename in filenameList)
                    {
                        if (filename != null)
                            if (Files.IsJetSymFile(filename))
                            {
                                e.Effects = System.Windows.DragDropEffects.Move;
                                e.Handled = true;

                                return;
                            }
                    }
                }

            if (sender is DiagramControl diagramControl)
            {
                if (e.Data.GetData(DataFormats.Serializable) is ModuleModel newModuleModel)
                {
                    if (newModuleModel != null)
                    {
                        e.Effects = System.Windows.DragDropEffects.Copy;
                        if (diagramControl.Items.Contains(informationDiagramShape))
                        {
                            /* Adding a module will result in removing the information diagram shape */
                            diagramControl.Items.Remove(informationDiagramShape);
                        }

                        DiagramContentItem contentItem = diagramControl.Items.Last() as DiagramContentItem;
                        if (contentItem != null)
                        {
                            ModelViewModel viewModel = contentItem.DataContext as ModelViewModel;
                            if (viewModel != null && viewModel.Model.Name.Equals(newModuleModel.Name))
                            {
                                // The cursor point is offset by 2 units and converted to document
                                // coordinates, so the preview sits just below and to the right of
                                // the pointer.
                                contentItem.Position = diagramControl.PointToDocument(new Point(e.GetPosition(diagramControl).X + 2, e.GetPosition(diagramControl).Y + 2));
                                e.Handled = true;
                                return;
                            }
                        }

                        // IsNew is cleared on the first drag-over, so the ID is assigned once per
                        // template even though this handler fires repeatedly. The machine supplies
                        // a free ModuleID only if isModuleIDNeeded says the parameters need one.
                        // Any parameter named ModuleId, in any letter case, then gets the ID as
                        // text.
                        if (newModuleModel.IsNew == true)
                        {
                            newModuleModel.IsNew = false;
                            if (_MachineModel.isModuleIDNeeded(newModuleModel.Parameters))
                            {
                                newModuleModel.ModuleID = _MachineModel.findNextFreeID();
                            }

                            foreach (PropertyModel parameter in newModuleModel.Parameters)
                            {
                                if (parameter.Name.Equals("ModuleId", StringComparison.OrdinalIgnoreCase))
                                {
                                    parameter.Value = newModuleModel.ModuleID.ToString();
                                }
                            }
                        }


                        // The preview item gets no connection points and no connectors, and it
                        // uses the raw mouse position in control coordinates. It is added as the
                        // last item, which is how both drag handlers find it again.
                        DiagramContentItem diagramContentItem = new DiagramContentItem
                        {
                            ContentTemplate = new ResourceDictionary
                            {
                                Source = new Uri("pack://application:,,,/FenvoDor;component/ViewClasses/WPF/ModularApplicationKit/Editor/View/MAK/Resources/ModelTemplates.xaml", UriKind.RelativeOrAbsolute)
                            }["ModelTemplate"] as DataTemplate,

                            Background = new SolidColorBrush(Colors.Transparent),
                            BorderBrush = new SolidColorBrush(Colors.Transparent),
                            CanResize = false,

                            DataContext = new ModelViewModel
                            {
                                Model = (newModuleModel),
                            },
                            Position = e.GetPosition(diagramControl),
                            Width = 102,
                            Height = 102,
                            CanRotate = false
                        };
                        diagramControl.Items.Add(diagramContentItem);

                        e.Handled = true;
                    }
                }
            }
        }
    }
}
