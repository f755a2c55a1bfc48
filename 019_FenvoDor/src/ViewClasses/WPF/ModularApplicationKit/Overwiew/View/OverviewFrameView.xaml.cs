/*
 * Code-behind for a user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.View;

public partial class OverviewFrameView : UserControl
{
    public OverviewFrameView()
    {
        InitializeComponent();
    }
}
