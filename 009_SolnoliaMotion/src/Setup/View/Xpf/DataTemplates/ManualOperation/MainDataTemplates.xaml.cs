using System.Windows;
 using Solnolia.Motion.Setup.View.Xpf.Behaviors;

 namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    public partial class MainDataTemplates : ResourceDictionary
    {
    }
}
