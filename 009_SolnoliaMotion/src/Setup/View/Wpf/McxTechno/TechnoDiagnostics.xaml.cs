/*
 * Code-behind for the techno diagnostics view, whose constructor only calls InitializeComponent to
 * build the XAML-defined content.
 */
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
    /// <summary>
    /// Interaction logic for TechnoDiagnostics.xaml
    /// </summary>
    public partial class TechnoDiagnostics
    {
        #region Constructor

        public TechnoDiagnostics()
        {
            InitializeComponent();
        }
        #endregion
    }
}
