using System.Windows;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    /// <summary>
    /// Interaction logic for TechnoDataTemplate.xaml
    /// </summary>
    public partial class TechnoDataTemplate : ResourceDictionary
    {
        /// <summary>
        /// The constructor body is empty, so nothing here loads the dictionary's markup or adds
        /// resources to it.
        /// </summary>
        public TechnoDataTemplate()
        {
        }
    }
}
