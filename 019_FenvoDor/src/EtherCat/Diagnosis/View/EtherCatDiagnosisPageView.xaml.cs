using System.Windows.Controls;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// The WPF content of the EtherCAT diagnosis page (EtherCATDiagnosisPage hosts it in its ElementHost).
    /// </summary>
    public partial class EtherCatDiagnosisPageView : UserControl
    {
        public EtherCatDiagnosisPageView()
        {
            InitializeComponent();
        }
    }
}
