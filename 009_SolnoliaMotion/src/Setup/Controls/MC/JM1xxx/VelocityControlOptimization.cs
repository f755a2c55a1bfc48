using Solnolia.Common.Hardware;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// MC_JM1xx DM/MC Setup page for optimization (velocity control)
    /// </summary>
    public partial class VelocityControlOptimization : View.WinForms.ItemControls.JetSetupControl
    {
        private Model.DataItems.IJetDataItem<string> _driveType;

        /// <summary>
        /// Constructor
        /// </summary>
        public VelocityControlOptimization()
        {
            InitializeComponent();
            // Before UpdateBindings runs, _driveType is null, so the page starts hidden.
            Visible = IsJetMove3xxx();
        }

        /// <summary>
        /// See <see cref="View.WinForms.ItemControls.JetSetupControl.UpdateBindings"/>.
        /// </summary>
        public override void UpdateBindings(View.WinForms.ItemControls.ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);

            // Visibility stays false until this item exists.
            CreateDataItem(setupDataSource, "VIRT.Config.Axis.DriveType", out _driveType);
        }

        /// <summary>
        /// Called if a StateDataItem has changed the value.
        /// </summary>
        /// <param name="jetItem">Jet item.</param>
        [SuppressMessage("Style", "IDE0060:Nicht verwendete Parameter entfernen", Justification = "For general method.")]
        protected override void OnValueChanged<T>(Model.DataItems.IJetDataItem<T> jetItem)
        {
            // Recomputes visibility on any item change, so a drive type that changes after binding
            // shows or hides the page.
            Visible = IsJetMove3xxx();
        }

        /// <summary>
        /// Shows the page only for the JetMove3xx drive family; while no drive type item is bound
        /// yet, it returns false.
        /// </summary>
        private bool IsJetMove3xxx() => _driveType is not null && DriveType.Get(_driveType.Value).DriveFamily == DriveFamily.JM35xx;
    }
}
