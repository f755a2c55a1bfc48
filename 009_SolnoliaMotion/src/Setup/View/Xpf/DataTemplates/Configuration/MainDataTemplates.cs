using System.Windows;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.Configuration
{
    /// <summary>
    /// Interaction logic for MainDataTemplates.xaml
    /// </summary>
    public partial class MainDataTemplates : ResourceDictionary
    {

    }
}
