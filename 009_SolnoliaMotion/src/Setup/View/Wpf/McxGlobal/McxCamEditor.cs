using System.Windows;
using System.Windows.Controls;
using Solnolia.Common.Workspace;

namespace Solnolia.Motion.Setup.View.Wpf.McxGlobal
{
    /// <summary>
    /// The cam disk editor panel of the motion setup: opens the external cam editor (CamEditorAdapter)
    /// on the project's cam file.
    /// </summary>
    public class McxCamEditor : UserControl
    {
        public McxCamEditor(IProjectContext projectContext)
        {
            var button = new Button
            {
                Content = Properties.Resources.MotionSetup_CamDiskEditor,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(8),
                Padding = new Thickness(8, 2, 8, 2),
            };
            button.Click += (s, e) => CamEditorAdapter.Show(projectContext);
            Content = button;
        }
    }
}
