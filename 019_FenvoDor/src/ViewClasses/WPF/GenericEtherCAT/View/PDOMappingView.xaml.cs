/*
 * Shows the PDOs of one direction from a PDOMappingViewModel. The constructor uses the type to
 * choose whether the items control binds to RxPDOs or TxPDOs, then refreshes the view model's
 * entries. Double-clicking a group box toggles it between normal and minimized.
 */
using DevExpress.Xpf.LayoutControl;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.Generic.View;
using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.View.Factories;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GroupBox = DevExpress.Xpf.LayoutControl.GroupBox;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.View
{
    /// <summary>
    /// Represents the interaction logic for PDOMappingView.xaml
    /// </summary>
    public partial class PDOMappingView
    {
        #region properties

        private bool _isRxPDOs;
        public bool IsRxPDOs => _isRxPDOs;

        #endregion properties

        #region construcors
        public PDOMappingView(PDOMappingViewModel viewModel, EtherCATPDOTypeEnum type)
        {
            _isRxPDOs = type.Equals(EtherCATPDOTypeEnum.RxPdo);
            InitializeComponent();
            DataContext = viewModel;
            // Any type other than RxPdo binds to TxPDOs; the binding is set after DataContext, so
            // the path resolves against the view model.
            Control.SetBinding(ItemsControl.ItemsSourceProperty, _isRxPDOs ? new Binding("RxPDOs") : new Binding("TxPDOs"));
            viewModel.RefreshPdoEntries();
        }
    

        #endregion constructors

        private void GroupBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A Normal box is minimized, and a box in any other state returns to Normal.
            if (sender is GroupBox senderGroupBox)
                senderGroupBox.State = senderGroupBox.State.Equals(GroupBoxState.Normal)
                    ? GroupBoxState.Minimized
                    : GroupBoxState.Normal;

        }
    }
}
