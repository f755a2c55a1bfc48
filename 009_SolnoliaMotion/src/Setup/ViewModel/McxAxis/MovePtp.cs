/*
 * Standalone point-to-point move command whose availability follows the controller's
 * operating-state item: it can run only while that state equals Enabled or EnabledRunning. Each
 * change of the item re-evaluates the flag, and CanExecuteChanged is raised only when the flag
 * actually flips. When the change arrives outside the context captured at construction, the event
 * is posted to that context. Execute reads the target position item, clamps it between the axis'
 * configured lower and upper positions, and sends an absolute modulo move with speed,
 * acceleration, deceleration and target window all set to double.MaxValue.
 */
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.Threading;
using System.Windows.Input;

namespace Solnolia.Motion.Setup.ViewModel.McxAxis
{
    class MovePtp : ICommand
    {
        private readonly McxAxisUserApi              _axisApi;
        private readonly IJetNumericDataItem<double> _movePtpTargetPosition;
        private readonly IJetNumericDataItem<int>    _operatingState;
        public event EventHandler CanExecuteChanged;
        private bool _canExecute;
        private readonly SynchronizationContext _syncContext;

        public MovePtp(McxConnection mcxConnection, IItemProvider itemProvider)
        {
            // Captured on the constructing thread; if it is null, as outside a UI thread,
            // CanExecuteChanged is raised directly on whichever thread reports the change.
            _syncContext = SynchronizationContext.Current;
            McxCommunication mcxCommunication = new McxCommunication(mcxConnection);
            _axisApi               = new McxAxisUserApi(mcxCommunication);
            _movePtpTargetPosition = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC010503");
            _operatingState        = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019003");
            _operatingState.ValueChanged += OnOperatingStateChanged;
            // _canExecute starts false, so this first call raises CanExecuteChanged only when the
            // axis is already Enabled or EnabledRunning.
            UpdateCanExecute();
        }

        private void OnOperatingStateChanged(object src, ValueChangedEventArgs e)
        {
            UpdateCanExecute();
        }

        void UpdateCanExecute()
        {
            bool canExecute = 
                _operatingState.Value == (int)OperatingState.Enabled || 
                _operatingState.Value == (int)OperatingState.EnabledRunning;
            if (_canExecute != canExecute)
            {
                _canExecute = canExecute;
                // Post is asynchronous, so handlers on the captured context run later and see
                // _canExecute already updated.
                if (_syncContext != null && SynchronizationContext.Current != _syncContext)
                    _syncContext.Post(_ => CanExecuteChanged?.Invoke(this, EventArgs.Empty), null);
                else
                    CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }

        public void Execute(object parameter)
        {
            int                 axisID              = 1;
            bool                AxisIsRotaryModulo  = true;
            AxisPositioningMode axisPositioningMode = AxisPositioningMode.AbsNormal;
            double              targetPosition      = _movePtpTargetPosition.Value;

            if (AxisIsRotaryModulo)
            {
                double configAxisPosUpper = _axisApi.ReadParameter<double>(axisID, AxisParameter.ConfigAxisPosUpper);
                double configAxisPosLower = _axisApi.ReadParameter<double>(axisID, AxisParameter.ConfigAxisPosLower);
                // Min then Max clamps the target into the range: with lower 0 and upper 360, a
                // target of 400 becomes 360 and -5 becomes 0; if lower exceeds upper, the result
                // is lower.
                targetPosition = Math.Min(targetPosition, configAxisPosUpper);
                targetPosition = Math.Max(targetPosition, configAxisPosLower);
                axisPositioningMode = AxisPositioningMode.AbsModuloAuto;
            }

            AxisMovePtpParam movePtpParam = new AxisMovePtpParam
            {
                PositioningMode = axisPositioningMode,
                TargetPosition  = targetPosition,
                Speed           = double.MaxValue,
                Acceleration    = double.MaxValue,
                Deceleration    = double.MaxValue,
                TargetWindow    = double.MaxValue
            };

            _axisApi.MovePtp(axisID, movePtpParam);
        }
    }
}
