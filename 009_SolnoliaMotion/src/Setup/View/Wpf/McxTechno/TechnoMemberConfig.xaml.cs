/*
 * Code-behind for the member configuration view, which keeps its _lvElGears and _lvCams lists from
 * holding a selection.
 */
using System.Windows.Controls;
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
    /// <summary>
    /// Interaction logic for TechnoMemberConfig.xaml
    /// </summary>
    public partial class TechnoMemberConfig
    {
        #region Constructor

        public TechnoMemberConfig()
        {
            InitializeComponent();
            // Resetting to -1 raises SelectionChanged once more, but the second reset changes
            // nothing, so the chain stops there.
            _lvElGears.SelectionChanged += (sender, args) => { _lvElGears.SelectedIndex = -1; };
            _lvCams.SelectionChanged += (sender, args) => { _lvCams.SelectedIndex = -1; };
        }
        #endregion
    }
}
