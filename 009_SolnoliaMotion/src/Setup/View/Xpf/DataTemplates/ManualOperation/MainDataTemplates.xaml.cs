using System.Windows;

 namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    public partial class MainDataTemplates : ResourceDictionary
    {
    }
}
