/*
 * Setup page for the reversing commands that makes sure edits to reversing-related items reach the
 * start-reversing command. UpdateBindings wraps the supplied context in ReversingControlContext
 * before handing it to the base page, and the wrapper forwards every member to the inner context.
 * The constructors build the designer controls and can set the oscilloscope's axis category, while
 * ConfigureDriveParameter retargets five drive-parameter controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;
using static Solnolia.Motion.Setup.ViewModel.MCAxisCommands;
using WinForms = Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    /// <summary>
    /// The configuration control for the reversing commands MCStartReversing / MCStopReversing
    /// </summary>
    public partial class AxisSetupReversing : WinForms.SetupPage
    {
        /// <summary>
        /// Decorator over the page's context that owns the inner context and disposes it along with
        /// itself.
        /// </summary>
        private class ReversingControlContext : WinForms.ItemControls.ISetupControlContext, IDisposable
        {
            private readonly WinForms.ItemControls.ISetupControlContext _setupDataSource;

            /// <summary>
            /// Only user edits to these ids, matched by exact case-sensitive comparison, trigger
            /// the command notification.
            /// </summary>
            private static readonly string[] ItemId = {"MC010503", "MC010504", "MC010505", "MC010506",
              "VIRT.MCAxis.ReversingLimitMax", "VIRT.MCAxis.ReversingLimitMin", "VIRT.MCAxis.ReversingTime" };

            internal ReversingControlContext(WinForms.ItemControls.ISetupControlContext setupDataSource)
            {
                _setupDataSource = setupDataSource;
            }

            public void Dispose()
            {
                _setupDataSource.Dispose();
            }

            public ISetupDataSource DataSource => _setupDataSource.DataSource;

            public ISetupCommand GetCommand(string cmdId)
            {
                return _setupDataSource.GetCommand(cmdId);
            }

            public bool ValidateUserInput<T>(Control sender, string jetId, T value)
            {
                return _setupDataSource.ValidateUserInput(sender, jetId, value);
            }

            public void NotifyValueChangedByUser(Control sender, string jetId)
            {
                // The inner context is notified first, for every id, before any filtering.
                _setupDataSource.NotifyValueChangedByUser(sender, jetId);
                if (string.IsNullOrEmpty(jetId)) return;
                if (ItemId.Any(s => s.Equals(jetId)))
                {
                    var startReversing = GetCommand("MCStartReversing") as IStartReversingCommand;
                    // If the command is absent, is not an IStartReversingCommand, or cannot
                    // execute, the change is ignored silently.
                    if (startReversing != null && startReversing.CanExecute)
                    {
                        startReversing.NotifyParameterChanged();
                    }
                }
            }
        }

        public AxisSetupReversing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent first, so
        /// jetMiniOsci1 exists before it is assigned.
        /// </summary>
        public AxisSetupReversing(AxisCategory axCat) : this()
        {
            jetMiniOsci1.AxCategory = axCat;

        }

        /// <summary>
        /// Replaces the JetIDs set in the designer (DR561, DR124, DR126, DR110, DR550), which
        /// changes the items those five controls display.
        /// </summary>
        protected void ConfigureDriveParameter(string idTorque, string idSpeedCtrlKp, string idSpeedCtrlTn, string idPosCtrlKv, string idPosCtrlSpeedFeedFwd)
        {
            jetDR561.JetID = idTorque;
            jetDR124.JetID = idSpeedCtrlKp;
            jetDR126.JetID = idSpeedCtrlTn;
            jetDR110.JetID = idPosCtrlKv;
            jetDR550.JetID = idPosCtrlSpeedFeedFwd;
        }

        public override void UpdateBindings(WinForms.ItemControls.ISetupControlContext setupDataSource)
        {
            // Each call builds a new wrapper, so every binding goes through the reversing
            // notification.
            base.UpdateBindings(new ReversingControlContext(setupDataSource));
        }
    }
}
