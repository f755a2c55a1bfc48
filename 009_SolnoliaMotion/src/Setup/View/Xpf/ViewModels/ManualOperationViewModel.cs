using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Charts;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation;
using Solnolia.Motion.Setup.View.Xpf.Resources;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
using Solnolia.Motion.Setup.ViewModel.McxTechno;
using ZenriLix.Setup.View.Xpf;
using GeoOperatingState = Solnolia.Motion.McxProxy.OperatingState;
using TechnoOperatingState = Solnolia.Motion.McxProxy.OperatingState;
using GeoPositioningModeEnum = Solnolia.Motion.McxProxy.GeoPositioningMode;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    /// <summary>
    /// Chart navigation and 3D view state are delegated to an inner KinematicBaseViewModel, and
    /// every notification that object raises is re-raised as one of this object's own.
    /// </summary>
    internal class ManualOperationViewModel : IManualOperationViewModel, IUpdateItems, IKinematicBaseViewModel, INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>
        /// Used for the online check in UpdateAllPoints and for connection-state events.
        /// </summary>
        private readonly IMcxConnection _connection;
        /// <summary>
        /// Minimum spacing in milliseconds between two redraws of ActualPoint; 75 by default, while
        /// InstantUpdateValue (-1) turns throttling off so that every change redraws at once.
        /// </summary>
        private int MinTimeBetweenActualPointUpdate { get; set; } = 75;
        /// <summary>
        /// Starts at MinValue, so the first actual-position change lies far outside the window and
        /// redraws immediately.
        /// </summary>
        private DateTime _lastUpdateActualPoint = DateTime.MinValue;
        private McxTechnoMemberViewModel _selectedAxis;

        private readonly IKinematicBaseViewModel _kinematicBaseViewModel;
        private TechnoChartTypes _technoChartType;
        private TechnoManualTypes _technoManualType;

        /// <summary>
        /// Sentinel for MinTimeBetweenActualPointUpdate that bypasses the timer.
        /// </summary>
        private const int InstantUpdateValue = -1;
        /// <summary>
        /// Created lazily on the first throttled change and reused afterwards; its interval is
        /// reset to the remaining wait each time it is armed.
        /// </summary>
        private DispatcherTimer _throttleActualPointTimer;

        #endregion


        #region Chart 

        public ColoredPoint3D ActualPoint { get; } = new ColoredPoint3D();
        public ColoredPoint3D PointA { get; } = new ColoredPoint3D();
        public ColoredPoint3D PointB { get; } = new ColoredPoint3D();
        public ColoredPoint3D RelativePoint { get; } = new ColoredPoint3D();
        public ColoredPoint3D RelativeTargetPoint { get; } = new ColoredPoint3D();

        #endregion

        /// <summary>
        /// The chart definition currently shown, which is one of the three below or null;
        /// StartChart starts, inits or exits only this one.
        /// </summary>
        private ITechnoChartDefinition _technoChartDefinition;
        /// <summary>
        /// The three definitions are assigned only in the techno branch of the constructor.
        /// </summary>
        private readonly ITechnoChartDefinition _technoChartDefinitionPosTime;
        private readonly ITechnoChartDefinition _technoChartDefinitionSpeedTime;
        private readonly ITechnoChartDefinition _technoChartDefinitionLeaFol;

        /// <summary>
        /// Placeholder selection with an empty caption until InitManualOperationTypes selects
        /// Linear for kinematics.
        /// </summary>
        private KeyValuePair<ManualOperationTypeEnum, string> _manualOperationType = new KeyValuePair<ManualOperationTypeEnum, string>(ManualOperationTypeEnum.Unkown, "");
        private readonly IDictionary<ManualOperationTypeEnum, string> _manualOperationTypes = new Dictionary<ManualOperationTypeEnum, string>();

        /// <summary>
        /// Marker brushes: green and orange use alpha 75 of 255, which is about 29% opacity, and
        /// gray uses alpha 255.
        /// </summary>
        private readonly SolidColorBrush _transparentGray = new SolidColorBrush(Color.FromArgb(255, 128, 128, 128));
        private readonly SolidColorBrush _transparentGreen = new SolidColorBrush(Color.FromArgb(75, 0, 128, 0));
        private readonly SolidColorBrush _transparentOrange = new SolidColorBrush(Color.FromArgb(75, 255, 165, 0));
        /// <summary>
        /// Dispatcher of the constructing thread, used to marshal connection-state handling back to
        /// it; FromThread returns null for a thread without a dispatcher, hence the
        /// null-conditional call later.
        /// </summary>
        private readonly Dispatcher _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);

        /// <summary>
        /// Owns the update groups exposed through UpdateItems, along with the running and
        /// visibility flags set from here; it receives this instance.
        /// </summary>
        private readonly ManualOperationUpdateItemsService _manualOperationUpdateItemsService;

        public ManualOperationViewModel(IMcxMotionGroupViewModel viewModel, IMcxConnection connection)
        {
            _connection = connection;
            ViewModel = viewModel;

            _manualOperationUpdateItemsService = new ManualOperationUpdateItemsService(this);
            _kinematicBaseViewModel = new KinematicBaseViewModel(viewModel);
            // Forwarding the base's notifications keeps bindings to delegated properties such as
            // Is3D and the chart transform current, and also routes them through
            // InternOnPropertyChanged.
            _kinematicBaseViewModel.PropertyChanged += (sender, args) => OnPropertyChanged(args.PropertyName);
            // Executability comes from the geo commands; the CanExecuteChanged handlers further
            // down re-raise it whenever either geo command changes.
            OnKinematicMoveCommand = new DelegateCommand<GeoMoveCommandOption>(OnKinematicMove, CanKinematicMove);
            

            if (viewModel is McxGeoViewModel geoModel)
            {
                var virtualParam = geoModel.VirtualParam;
                var processData = geoModel.ProcessData;
                var dynamicParam = geoModel.DynamicsParam;
                var status = geoModel.Status;

                // All three actual coordinates feed the same throttled handler, so a move that
                // changes X, Y and Z together costs at most one immediate redraw plus one pending
                // one.
                processData.ActualPositionX.PropertyChanged += UpdateActualPoint;
                processData.ActualPositionY.PropertyChanged += UpdateActualPoint;
                processData.ActualPositionZ.PropertyChanged += UpdateActualPoint;

                // IsRelative is derived from PositioningMode, so a mode change raises IsRelative
                // and InternOnPropertyChanged then rebuilds the shown points.
                virtualParam.PositioningMode.PropertyChanged += (_, _) => OnPropertyChanged(nameof(IsRelative));

                virtualParam.PositionA_X.PropertyChanged += UpdatePointA;
                virtualParam.PositionA_Y.PropertyChanged += UpdatePointA;
                virtualParam.PositionA_Z.PropertyChanged += UpdatePointA;
                virtualParam.PositionB_X.PropertyChanged += UpdatePointB;
                virtualParam.PositionB_Y.PropertyChanged += UpdatePointB;
                virtualParam.PositionB_Z.PropertyChanged += UpdatePointB;

                // Delta changes recompute RelativePoint, which is the actual position plus the
                // delta.
                virtualParam.Delta_X.PropertyChanged += UpdateRelativePoint;
                virtualParam.Delta_Y.PropertyChanged += UpdateRelativePoint;
                virtualParam.Delta_Z.PropertyChanged += UpdateRelativePoint;

                // The operating state decides which relative marker is shown and whether
                // RelativePoint is recomputed.
                status.OperatingState.PropertyChanged += OperatingStateOnPropertyChanged;
                

                // Re-raises the move command's CanExecuteChanged so that the bound buttons
                // re-query CanKinematicMove.
                geoModel.CmdMoveLinear.CanExecuteChanged += (_, _) => OnKinematicMoveCommand.RaiseCanExecuteChanged();
                geoModel.CmdMovePtp.CanExecuteChanged += (_, _) => OnKinematicMoveCommand.RaiseCanExecuteChanged();
            }
            else if (viewModel is McxTechnoViewModel technoModel)
            {

                var status = technoModel.Status;

                // create axis defs for each axis
                var axisDefFactory = new AxisDefFactory();

                // The master axis supplies the lead series; every other member becomes a follower.
                var masterAxis = technoModel.Members.FirstOrDefault(model => model.IsMaster);

                // Without a master axis no chart definitions are built, and construction ends
                // here.
                if(masterAxis == null)
                {
                    return;
                }

                var leadDisplayName = MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Lead + $" ({masterAxis.AxisName})";

                // The same SeriesVisibility instance is passed to both the lead position def and
                // the lead speed def.
                var seriesVisibility = new SeriesVisibility();
                var leadAxisDef = axisDefFactory.CreateLead(leadDisplayName, masterAxis.ProcessData.ActualPosition.Unit, masterAxis.IsRotatory, seriesVisibility);
                var leadAxisSpeedDef = axisDefFactory.Create(leadDisplayName, masterAxis.ProcessData.SetSpeed.Unit, seriesVisibility);

                // Each value change pushes the item's current value into its axis def.
                masterAxis.ProcessData.ActualPosition.ValueChanged += HandlerGenerator(leadAxisDef, masterAxis.ProcessData.ActualPosition);
                masterAxis.ProcessData.SetSpeed.ValueChanged += HandlerGenerator(leadAxisSpeedDef, masterAxis.ProcessData.SetSpeed);


                // The += 1 inside the interpolation increments before formatting, so followers are
                // numbered from 1: the first one gets "[1]" and the second "[2]".
                int followerIndex = 0;
                var followerAxisDefs = new List<IAxisDef>();
                var followerSpeedAxisDefs = new List<IAxisDef>();
                // Followers keep the order of Members; each one shares a single SeriesVisibility
                // between its position def and its speed def.
                foreach (var memberModel in technoModel.Members.Where(model => model.IsMaster == false).ToList())
                {
                    var displayName = MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Follower + $" [{followerIndex += 1}]" + $" ({memberModel.AxisName})";
                    var visibility = new SeriesVisibility();
                    var followerAxisDef = axisDefFactory.Create(displayName, memberModel.ProcessData.ActualPosition.Unit, visibility);
                    memberModel.ProcessData.ActualPosition.ValueChanged += HandlerGenerator(followerAxisDef, memberModel.ProcessData.ActualPosition);
                    followerAxisDefs.Add(followerAxisDef);

                    var speedAxisDef = axisDefFactory.Create(displayName, memberModel.ProcessData.SetSpeed.Unit, visibility);
                    memberModel.ProcessData.SetSpeed.ValueChanged += HandlerGenerator(speedAxisDef, memberModel.ProcessData.SetSpeed);
                    followerSpeedAxisDefs.Add(speedAxisDef);
                }

                // One instance is shared by both value-time definitions.
                var refreshShowTimeService = new TechnoChartValueLatestUpdateTime();
                // Series order is the lead first, then the followers in member order; the same
                // applies to the speed chart below.
                _technoChartDefinitionPosTime = new TechnoChartDefValueTime(refreshShowTimeService, [leadAxisDef, ..followerAxisDefs], MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Position_Time_Diagram, MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Position + " (mm/°)");
                _technoChartDefinitionSpeedTime = new TechnoChartDefValueTime(refreshShowTimeService, [leadAxisSpeedDef, ..followerSpeedAxisDefs], MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Speed_Time_Diagram, MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Speed);
                // The lead-follower definition receives only position defs, with no speed defs.
                _technoChartDefinitionLeaFol = new TechnoChartDefLeadFollower(leadAxisDef, followerAxisDefs);

                status.OperatingState.PropertyChanged += OperatingStateOnPropertyChanged;

                // A visibility change in any of the three definitions refreshes the polled update
                // items.
                _technoChartDefinitionPosTime.OnVisibleAxisChanged += _technoChartDefinition_OnVisibleAxisChanged;
                _technoChartDefinitionSpeedTime.OnVisibleAxisChanged += _technoChartDefinition_OnVisibleAxisChanged;
                _technoChartDefinitionLeaFol.OnVisibleAxisChanged += _technoChartDefinition_OnVisibleAxisChanged;

            }

            // Returns a closure that captures the axis def and the data item; each event passes
            // its args and the item's current Value to ActualValueChanged, and does nothing when
            // no handler is attached.
            Solnolia.Motion.Setup.Model.DataItems.ValueChangedEventHandler HandlerGenerator(IAxisDef axisDef, IJetNumericDataItem<double> value)
            {
                return (src, args) => { axisDef.ActualValueChanged?.Invoke(args, value.Value); };
            }


            // Listening to its own event lets InternOnPropertyChanged react to every notification,
            // including the ones forwarded from the base view model.
            PropertyChanged += InternOnPropertyChanged;
            _connection.ConnectionStateChanged += ConnectionOnConnectionStateChanged;

            // initialize commands
            OnStartRelativeCommand = new DelegateCommand(OnStartRelative);
            // Reads the error text only when executed.
            CopyErrorsCommand = new DelegateCommand(CopyErrors);

            OnTechnoChartClickCommand = new DelegateCommand<TechnoChartTypes>(OnTechnoChartButtonClick);
            OnTechnoChartClearDataCommand = new DelegateCommand(OnTechnoChartClearData);
            OnTechnoManualTypeClickCommand = new DelegateCommand<TechnoManualTypes>(OnTechnoManualTypeClick);

        }

        /// <summary>
        /// Shown series changed, so the update service recomputes which items it polls.
        /// </summary>
        private void _technoChartDefinition_OnVisibleAxisChanged(object sender, EventArgs e)
        {
            _manualOperationUpdateItemsService.RefreshUpdateItems();
        }


        /// <summary>
        /// Mirrors whichever geo command matches the current Linear or PTP selection; false for any
        /// non-geo group.
        /// </summary>
        private bool CanKinematicMove(GeoMoveCommandOption geoMoveCommandOption)
        {
            if (ViewModel is McxGeoViewModel geoViewModel)
            {
                return IsLinear ? geoViewModel.CmdMoveLinear.CanExecute(geoMoveCommandOption) : geoViewModel.CmdMovePtp.CanExecute(geoMoveCommandOption);
            }
            return false;
        }

        /// <summary>
        /// Passes the option to the linear or the PTP command according to IsLinear; non-geo groups
        /// are ignored.
        /// </summary>
        private void OnKinematicMove(GeoMoveCommandOption geoMoveCommandOption)
        {
            if (ViewModel is McxGeoViewModel geoViewModel)
            {
                if (IsLinear)
                {
                    geoViewModel.CmdMoveLinear.Execute(geoMoveCommandOption);
                }
                else
                {
                    geoViewModel.CmdMovePtp.Execute(geoMoveCommandOption);
                }
            }
        }

        public DelegateCommand<GeoMoveCommandOption> OnKinematicMoveCommand { get; }
        public ICommand OnStartRelativeCommand { get; }

        #region Interface Impl

        /// <summary>
        /// Delegated to the base view model, which handles the 3D chart buttons.
        /// </summary>
        public ICommand<Kinematics3DChartButtonCommands> OnChart3dButtonClickCommand => _kinematicBaseViewModel.OnChart3dButtonClickCommand;

        public ICommand<TechnoChartTypes> OnTechnoChartClickCommand { get; }
        public ICommand OnTechnoChartClearDataCommand { get; }
        public ICommand<TechnoManualTypes> OnTechnoManualTypeClickCommand { get; }
        public ICommand CopyErrorsCommand { get; }

        #endregion

        /// <summary>
        /// Copies the group's combined error and warning text to the clipboard.
        /// </summary>
        private void CopyErrors()
        {
            Clipboard.SetText(ViewModel.ErrorData.ErrorsAndWarningsText);
        }

        private void OnStartRelative()
        {
            // This will improve the feel of the chart when pressing "start relative":
            // Since the 'set distance' will probably not be set after pressing 'start relative',
            // we update the RelativeTargetPoint to be the current RelativePoint.
            if (IsRelative)
            {
                UpdatePoint(PointType.DistanceTarget);
            }
        }

        /// <summary>
        /// Reacts to values that others depend on: IsLinear follows ManualOperationType, an
        /// IsRelative change swaps between the A/B markers and the relative markers, and a new
        /// SelectedAxis rebuilds the techno chart.
        /// </summary>
        private void InternOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ManualOperationType):
                    OnPropertyChanged(nameof(IsLinear));
                    break;
                case nameof(IsRelative):
                    UpdateAllPoints();
                    break;
                case nameof(SelectedAxis):
                    UpdateTechnoChart();
                    break;
            }
        }

        /// <summary>
        /// Must run after construction. Order: update groups first, then for kinematics the point
        /// styles and a full point refresh, then the base init, then the techno defaults, and last
        /// the operation-type list.
        /// </summary>
        public void Init()
        {
            _manualOperationUpdateItemsService.InitUpdateGroups();
            if (MotionProfile == MotionProfileEnum.Kinematics)
            {
                ActualPoint.Color = _transparentGray;
                ActualPoint.Weight = 30.0;
                ActualPoint.Name = MotionSetupXpfResources.MotionSetup_ManualOperation_Kinematic_ActualPoint;

                PointA.Color = _transparentGreen;
                PointA.Weight = 50.0;
                PointA.Name = $"{MotionSetupXpfResources.MotionSetup_ManualOperation_Kinematic_Point} A";

                PointB.Color = _transparentOrange;
                PointB.Weight = 50.0;
                PointB.Name = $"{MotionSetupXpfResources.MotionSetup_ManualOperation_Kinematic_Point} B";

                RelativePoint.Color = _transparentGreen;
                RelativePoint.Weight = 50.0;
                RelativePoint.Name = $"{MotionSetupXpfResources.MotionSetup_ManualOperation_Kinematic_Distance}";

                RelativeTargetPoint.Color = _transparentOrange;
                RelativeTargetPoint.Weight = 50.0;
                RelativeTargetPoint.Name = $"{MotionSetupXpfResources.MotionSetup_ManualOperation_Kinematic_Distance}";

                // Computes the initial coordinates and fills Points for the current mode.
                UpdateAllPoints();
            }
           
            //kinematic base
            _kinematicBaseViewModel.Init();

            if (MotionProfile == MotionProfileEnum.Techno)
            {
                if (ViewModel is McxTechnoViewModel technoViewModel)
                {
                    if (technoViewModel.Members is { Count: > 0 })
                    {
                        // Setting SelectedAxis raises a notification that InternOnPropertyChanged
                        // turns into an UpdateTechnoChart call.
                        SelectedAxis = technoViewModel.Members.First(); // by default we show the first axis               
                        // The TechnoChartType setter itself only raises a notification and does
                        // not switch TechnoChartDefinition.
                        TechnoChartType = TechnoChartTypes.PosTime; // by default a position-time chart is shown    
                    }
                }
            }

            // For kinematics this fills Linear and PTP and selects Linear, which raises IsLinear.
            InitManualOperationTypes();
        }

        /// <summary>
        /// Stores the control's visibility on the update service.
        /// </summary>
        public void SetVisible(bool visible)
        {
            _manualOperationUpdateItemsService.ControlVisible = visible;
        }

        /// <summary>
        /// Only "Value" changes, compared ordinally, from double or int numeric data items pass;
        /// any other sender or property name is ignored.
        /// </summary>
        private bool CheckIfValuePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            return sender is (IJetNumericDataItem<double> or IJetNumericDataItem<int>) && string.Equals(e.PropertyName, "Value", StringComparison.Ordinal);
        }

        /// <summary>
        /// For techno it records whether the group is running and re-applies the chart start logic;
        /// for geo it rebuilds the points, but only in relative mode, where the shown marker
        /// depends on the running state.
        /// </summary>
        private void OperatingStateOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!CheckIfValuePropertyChanged(sender, e))
            {
                return;
            }

            if (ViewModel is McxTechnoViewModel technoViewModel)
            {
                // Any state other than Running counts as not running.
                _manualOperationUpdateItemsService.TechnoGroupRunning = technoViewModel.Status.OperatingState.Value == (int)TechnoOperatingState.Running;
                StartChart();
            }
            else
            {
                if(IsRelative)
                {
                    UpdateAllPoints();
                }
            }

        }

        /// <summary>
        /// With start true, a running group starts the current definition, while a stopped group
        /// re-inits it and, if it still reports TechnoChartUpdating, stops all three. With start
        /// false the current definition exits. Every call is null-conditional, so nothing happens
        /// before a definition is selected.
        /// </summary>
        private void StartChart(bool start = true)
        {
            if (start)
            {
                if(_manualOperationUpdateItemsService.TechnoGroupRunning)
                {
                    _technoChartDefinition?.Start();
                }
                else
                {
                    _technoChartDefinition?.Init();
                    
                    if (_technoChartDefinition?.TechnoChartUpdating == true)
                    {
                        _technoChartDefinitionLeaFol?.Stop();
                        _technoChartDefinitionPosTime?.Stop();
                        _technoChartDefinitionSpeedTime?.Stop();
                    }
                }

            }
            else
            {    
                _technoChartDefinition?.Exit();
            }
        }

        private void ConnectionOnConnectionStateChanged(object sender, EventArgs e)
        {
            // Defers the refresh onto the captured dispatcher, since connection state affects
            // which points UpdateAllPoints recomputes.
            _dispatcher?.BeginInvoke(() =>
            {
                if (ViewModel is McxGeoViewModel)
                {
                    UpdateAllPoints();
                }
            });
        }

        /// <summary>
        /// Refreshes the marker set first so that it matches the mode. Actual is updated before
        /// Distance because RelativePoint is computed from ActualPoint. In relative mode
        /// RelativePoint is recomputed only when offline or not Running, so it keeps its value
        /// during a move; in absolute mode A and B are recomputed.
        /// </summary>
        private void UpdateAllPoints()
        {
            RefreshShownPoints();

            UpdatePoint(PointType.Actual);

            if (IsRelative)
            {
                // IsRelative is true only for a McxGeoViewModel, which is what the cast expects.
                if (!_connection.IsOnline || ((McxGeoViewModel)ViewModel).Status.OperatingState.Value != (int)GeoOperatingState.Running)
                {
                    UpdatePoint(PointType.Distance);
                }
            }
            else
            {
                UpdatePoint(PointType.A);
                UpdatePoint(PointType.B);
            }
        }

        /// <summary>
        /// Throttle with the default of 75 ms: if the last redraw was 30 ms ago, the remaining 45
        /// ms arms the timer. A further change 10 ms later recomputes 35 ms and restarts the timer,
        /// so at most one redraw stays pending. A change 80 ms after the last redraw gives -5 ms,
        /// so it redraws now and cancels any pending tick.
        /// </summary>
        private void UpdateActualPoint(object sender, PropertyChangedEventArgs e)
        {
            if (CheckIfValuePropertyChanged(sender, e))
            {
                if (MinTimeBetweenActualPointUpdate == InstantUpdateValue)
                {
                    UpdatePoint(PointType.Actual);
                    _lastUpdateActualPoint = DateTime.Now;
                }
                else
                {
                    if (_throttleActualPointTimer == null)
                    {
                        _throttleActualPointTimer = new DispatcherTimer();
                        _throttleActualPointTimer.Tick += ThrottleActualPointTimerTick;
                    }

                    var timeSinceLastUpdate = DateTime.Now - _lastUpdateActualPoint;
                    var remainingTime = TimeSpan.FromMilliseconds(MinTimeBetweenActualPointUpdate) - timeSinceLastUpdate;

                    if (remainingTime <= TimeSpan.Zero)
                    {
                        UpdatePoint(PointType.Actual);
                        _lastUpdateActualPoint = DateTime.Now;
                        _throttleActualPointTimer.Stop();
                    }
                    else
                    {
                        _throttleActualPointTimer.Interval = remainingTime;
                        // Stop before Start restarts the countdown with the new interval.
                        _throttleActualPointTimer.Stop();
                        _throttleActualPointTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Stops first so that the timer fires once per arming, then redraws and records the time
        /// so the next change measures from here.
        /// </summary>
        private void ThrottleActualPointTimerTick(object sender, EventArgs e)
        {
            _throttleActualPointTimer?.Stop();
            UpdatePoint(PointType.Actual);
            _lastUpdateActualPoint = DateTime.Now;
        }

        private void UpdatePointA(object sender, PropertyChangedEventArgs e)
        {
            if (CheckIfValuePropertyChanged(sender, e))
            {
                UpdatePoint(PointType.A);
            }
        }

        private void UpdatePointB(object sender, PropertyChangedEventArgs e)
        {
            if (CheckIfValuePropertyChanged(sender, e))
            {
                UpdatePoint(PointType.B);
            }
        }

        private void UpdateRelativePoint(object sender, PropertyChangedEventArgs e)
        {
            if (CheckIfValuePropertyChanged(sender, e))
            {
                UpdatePoint(PointType.Distance);
            }
        }

        /// <summary>
        /// Selects which marker UpdatePoint recomputes; Unknown is rejected there.
        /// </summary>
        private enum PointType
        {
            Unknown,
            Actual,
            A,
            B,
            Distance,
            DistanceTarget
        }

        /// <summary>
        /// Copies values from the geo view model into the chosen marker, then raises that marker's
        /// property so the chart picks up the new coordinates. A, B and the delta have their Z
        /// forced to 0 unless Is3D, while the actual point keeps its Z. Non-geo view models do
        /// nothing.
        /// </summary>
        private void UpdatePoint(PointType pointType)
        {
            if (ViewModel is McxGeoViewModel geoViewModel)
            {
                switch (pointType)
                {
                    case PointType.Actual:
                        ActualPoint.X = geoViewModel.ProcessData.ActualPositionX.Value;
                        ActualPoint.Y = geoViewModel.ProcessData.ActualPositionY.Value;
                        ActualPoint.Z = geoViewModel.ProcessData.ActualPositionZ.Value;

                        OnPropertyChanged(nameof(ActualPoint));
                        break;
                    case PointType.A:
                        PointA.X = geoViewModel.VirtualParam.PositionA_X.Value;
                        PointA.Y = geoViewModel.VirtualParam.PositionA_Y.Value;
                        PointA.Z = Is3D ? geoViewModel.VirtualParam.PositionA_Z.Value : 0;

                        OnPropertyChanged(nameof(PointA));
                        break;
                    case PointType.B:
                        PointB.X = geoViewModel.VirtualParam.PositionB_X.Value;
                        PointB.Y = geoViewModel.VirtualParam.PositionB_Y.Value;
                        PointB.Z = Is3D ? geoViewModel.VirtualParam.PositionB_Z.Value : 0;

                        OnPropertyChanged(nameof(PointB));
                        break;
                    // Example: actual (10, 5, 2) with delta (2, -1, 3) in 2D gives (12, 4, 2),
                    // because only the delta's Z is zeroed, not the actual Z.
                    case PointType.Distance:
                        var relativePoint = new Point3D()
                        {
                            X = geoViewModel.VirtualParam.Delta_X.Value,
                            Y = geoViewModel.VirtualParam.Delta_Y.Value,
                            Z = Is3D ? geoViewModel.VirtualParam.Delta_Z.Value : 0
                        };

                        RelativePoint.X = ActualPoint.X + relativePoint.X;
                        RelativePoint.Y = ActualPoint.Y + relativePoint.Y;
                        RelativePoint.Z = ActualPoint.Z + relativePoint.Z;

                        OnPropertyChanged(nameof(RelativePoint));
                        break;
                    // Freezes the current RelativePoint as the target; RefreshShownPoints shows
                    // this marker while the group runs.
                    case PointType.DistanceTarget:
                        RelativeTargetPoint.X = RelativePoint.X;
                        RelativeTargetPoint.Y = RelativePoint.Y;
                        RelativeTargetPoint.Z = RelativePoint.Z;

                        OnPropertyChanged(nameof(RelativeTargetPoint));
                        break;
                    // ReSharper disable once RedundantCaseLabel
                    case PointType.Unknown:
                    // ReSharper disable once RedundantEmptySwitchSection
                    default:
                        // Unknown and any undefined value throw.
                        throw new ArgumentOutOfRangeException(nameof(pointType), pointType, null);
                }
            }
        }

        /// <summary>
        /// Builds a new collection on each call and raises Points manually, because the Points
        /// setter does not notify. ActualPoint always comes first; relative mode adds RelativePoint
        /// when not Running and RelativeTargetPoint while Running, and absolute mode adds A then B.
        /// </summary>
        private void RefreshShownPoints()
        {
            Points = new ObservableCollection<ColoredPoint3D>
            {
                ActualPoint
            };

            if (IsRelative)
            {
                if (((McxGeoViewModel)ViewModel).Status.OperatingState.Value != (int)GeoOperatingState.Running)
                {
                    Points.Add(RelativePoint);
                }
                else
                {
                    Points.Add(RelativeTargetPoint);
                }
            }
            else
            {
                Points.Add(PointA);
                Points.Add(PointB);
            }

            OnPropertyChanged(nameof(Points));
        }

        /// <summary>
        /// Clears the list before filling it. Kinematics gets Linear and PTP, raises
        /// ManualOperationTypes because the dictionary instance itself is unchanged, and selects
        /// Linear. Techno and Unknown leave the list empty, and any other value throws.
        /// </summary>
        private void InitManualOperationTypes()
        {
            _manualOperationTypes.Clear();
            switch (MotionProfile)
            {
                case MotionProfileEnum.Kinematics:
                    var linear = new KeyValuePair<ManualOperationTypeEnum, string>(ManualOperationTypeEnum.Linear, MotionSetupXpfResources.MotionSetup_ManualOperation_Kinematic_Linear);
                    _manualOperationTypes.Add(linear);
                    _manualOperationTypes.Add(ManualOperationTypeEnum.Ptp, MotionSetupXpfResources.MotionSetup_ManualOperation_Kinematic_Point_to_point);
                    OnPropertyChanged(nameof(ManualOperationTypes));
                    ManualOperationType = linear;
                    break;
                case MotionProfileEnum.Techno:
                    return;
                case MotionProfileEnum.Unknown:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #region TechnoSpecificProperties

        /// <summary>
        /// The setter only notifies; OnTechnoChartButtonClick is what also switches the shown
        /// definition.
        /// </summary>
        public TechnoChartTypes TechnoChartType
        {
            get { return _technoChartType; }
            set
            {
                if (value == _technoChartType)
                {
                    return;
                }

                _technoChartType = value;
                OnPropertyChanged(nameof(TechnoChartType));
            }
        }

        public TechnoManualTypes TechnoManualType
        {
            get { return _technoManualType; }
            set
            {
                if (value == _technoManualType)
                {
                    return;
                }

                _technoManualType = value;
                OnPropertyChanged(nameof(TechnoManualType));
            }
        }

        /// <summary>
        /// Stores the chosen type, then swaps and restarts the chart.
        /// </summary>
        private void OnTechnoChartButtonClick(TechnoChartTypes obj)
        {
            TechnoChartType = obj;
            UpdateTechnoChart();
        }

        /// <summary>
        /// Clears the series of all three definitions, whether they are shown or not.
        /// </summary>
        private void OnTechnoChartClearData()
        {
            _technoChartDefinitionPosTime.SeriesCollection.ForEach(series => series.ClearData());
            _technoChartDefinitionSpeedTime.SeriesCollection.ForEach(series => series.ClearData());
            _technoChartDefinitionLeaFol.SeriesCollection.ForEach(series => series.ClearData());
        }

        private void OnTechnoManualTypeClick(TechnoManualTypes obj)
        {
            TechnoManualType = obj;
        }

        /// <summary>
        /// Exits the old definition, selects the new one for TechnoChartType, starts or inits it
        /// according to the running state, then refreshes the polled items for the newly shown
        /// series. A chart type outside the three listed throws.
        /// </summary>
        private void UpdateTechnoChart()
        {
            StartChart(false);

            switch (TechnoChartType)
            {
                case TechnoChartTypes.PosTime:
                    TechnoChartDefinition = _technoChartDefinitionPosTime;
                    break;
                case TechnoChartTypes.SpeedTime:
                    TechnoChartDefinition = _technoChartDefinitionSpeedTime;
                    break;
                case TechnoChartTypes.MasterFol:
                    TechnoChartDefinition = _technoChartDefinitionLeaFol;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            StartChart();
            _manualOperationUpdateItemsService.RefreshUpdateItems();
        }


        #endregion


        #region Properties

        /// <summary>
        /// Derived from the runtime type of ViewModel: techno first, then geo, otherwise Unknown.
        /// </summary>
        public MotionProfileEnum MotionProfile
        {
            get
            {
                var model = ViewModel;
                if (model is McxTechnoViewModel) return MotionProfileEnum.Techno;
                if (model is McxGeoViewModel) return MotionProfileEnum.Kinematics;
                return MotionProfileEnum.Unknown;
            }
        }

        public IDictionary<ManualOperationTypeEnum, string> ManualOperationTypes => _manualOperationTypes;

        /// <summary>
        /// SetField raises ManualOperationType, which InternOnPropertyChanged turns into an
        /// IsLinear notification.
        /// </summary>
        public KeyValuePair<ManualOperationTypeEnum, string> ManualOperationType
        {
            get { return _manualOperationType; }
            set { SetField(ref _manualOperationType, value); }
        }

        public IMcxMotionGroupViewModel ViewModel { get; }

        public bool Is3D => _kinematicBaseViewModel.Is3D;

        public bool IsScara => _kinematicBaseViewModel.IsScara;

        /// <summary>
        /// Maps the raw PositioningMode through the "MCGeoPositioningModes" enum table to its
        /// option value and compares that with ChangeRelative; false for non-geo groups.
        /// </summary>
        public bool IsRelative
        {
            get
            {
                if (ViewModel is McxGeoViewModel geoViewModel)
                {
                    return ZenriLixEnums.Get().GetEnumItem("MCGeoPositioningModes").GetOption((int)geoViewModel.VirtualParam.PositioningMode.Value).Value == (int)GeoPositioningModeEnum.ChangeRelative;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for the Linear key; Ptp and the Unkown placeholder both give false, which
        /// selects the PTP command.
        /// </summary>
        public bool IsLinear => ManualOperationType.Key == ManualOperationTypeEnum.Linear;

        /// <summary>
        /// A change of axis is rebuilt into a chart through InternOnPropertyChanged.
        /// </summary>
        public McxTechnoMemberViewModel SelectedAxis
        {
            get { return _selectedAxis; }
            set { SetField(ref _selectedAxis, value); }
        }

        public Kinematics3DChartButtonCommands Kinematics3DChartOption
        {
            get { return _kinematicBaseViewModel.Kinematics3DChartOption;}
            set { _kinematicBaseViewModel.Kinematics3DChartOption = value;}
        }

        public Transform3D Chart3DContentTransform
        {
            get { return _kinematicBaseViewModel.Chart3DContentTransform;}
            set { _kinematicBaseViewModel.Chart3DContentTransform = value;}
        }
        public double Chart3DZoomPercent
        {
            get { return _kinematicBaseViewModel.Chart3DZoomPercent;}
            set { _kinematicBaseViewModel.Chart3DZoomPercent = value;}
        }
        public double Chart3DHorizontalScrollPercent
        {
            get { return _kinematicBaseViewModel.Chart3DHorizontalScrollPercent;}
            set { _kinematicBaseViewModel.Chart3DHorizontalScrollPercent = value;}
        }
        public double Chart3DVerticalScrollPercent
        {
            get { return _kinematicBaseViewModel.Chart3DVerticalScrollPercent;}
            set { _kinematicBaseViewModel.Chart3DVerticalScrollPercent = value;}
        }
        public Size3D Chart3DAspectRatio => _kinematicBaseViewModel.Chart3DAspectRatio;

        /// <summary>
        /// Label pattern with {X:f2}-style placeholders that show two decimals; the 3D variant adds
        /// Z and aligns the values with tabs.
        /// </summary>
        public string Chart3DBubbleLegendTextPattern
        {
            get
            {
                if (Is3D)
                {
                    return "X:\t{X:f2} \nY:\t{Y:f2} \nZ:\t{Z:f2}";
                }
                return "X:{X:f2}\nY:{Y:f2}";
            }
        }

        /// <summary>
        /// Replaced as a whole by RefreshShownPoints rather than edited in place by callers.
        /// </summary>
        public ObservableCollection<ColoredPoint3D> Points { get; set; }

        /// <summary>
        /// The Equals check skips notifications when the same definition is set again.
        /// </summary>
        public ITechnoChartDefinition TechnoChartDefinition
        {
            get { return _technoChartDefinition; }
            set
            {
                if (Equals(value, _technoChartDefinition))
                {
                    return;
                }

                _technoChartDefinition = value;
                OnPropertyChanged(nameof(TechnoChartDefinition));
            }
        }

        #endregion


        #region ChangeNotify

        public event PropertyChangedEventHandler PropertyChanged;

        ///<summary>
        /// Raises the INotifyPropertyChanged.PropertyChanged event for the specified property name.
        ///</summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises with an explicit sender, falling back to this when null.
        /// </summary>
        public void OnPropertyChanged(string propertyName, object sender)
        {
            PropertyChanged?.Invoke(sender ?? this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Delegates the compare-and-notify to the base view model with this as the default sender;
        /// any notification the base raises comes back through the constructor's forwarding handler
        /// and so reaches InternOnPropertyChanged.
        /// </summary>
        public bool SetField<T>(
            ref T field,
            T value,
            [CallerMemberName] string propertyName = null,
            object sender = null)
        {
            sender ??= this;
            return _kinematicBaseViewModel.SetField(ref field, value, propertyName, sender);
        }

        #endregion

        /// <summary>
        /// Exposes the service's current update groups, which RefreshUpdateItems recomputes.
        /// </summary>
        public IJetUpdateGroup[] UpdateItems => _manualOperationUpdateItemsService.UpdateItems;
    }
}
