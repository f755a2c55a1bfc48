using System.Windows;
using DevExpress.Xpf.Grid;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.Configuration
{
    /// <summary>
    /// Interaction logic for OffsetDataTemplates.xaml
    /// </summary>
    public partial class OffsetDataTemplates : ResourceDictionary
    {

    }
}
