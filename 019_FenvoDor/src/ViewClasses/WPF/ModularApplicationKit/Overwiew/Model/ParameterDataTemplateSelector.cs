/*
 * Picks a combo-box cell template for grid rows whose PropertyModel Type names an axis pointer or
 * a techno-group pointer, looking the template up by key in the resources reachable from the cell.
 */
using DevExpress.Xpf.Grid;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.Model
{
    class ParameterDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (container is FrameworkElement element && item != null)
            {
                if (item is EditGridCellData cellData)
                {
                    if (cellData.Row is PropertyModel propertyModel)
                    {
                        // The comparison is exact and case-sensitive. FindResource throws when a
                        // key is not found instead of returning null, so both templates must be
                        // defined where the cell can reach them.
                        if ("pointer to MCAxis".Equals(propertyModel.Type))
                        {
                            if (element.FindResource("AxisComboBoxDataTemplate") is DataTemplate dataTemplate)
                            {
                                return dataTemplate;
                            }
                        }
                        if ("pointer to MCTechno".Equals(propertyModel.Type))
                        {
                            if (element.FindResource("MCTechnoGroupComboBoxDataTemplate") is DataTemplate dataTemplate)
                            {
                                return dataTemplate;
                            }
                        }
                    }
                }
            }
            // Returning null makes the grid fall back to its default cell template.
            return null;
        }
    }
}
