/*
 * Chooses the chart template for an ITechnoChartDefinition: lead-follower definitions get
 * LeadFollowerTemplate, all other definitions get ValueTimeDataTemplate, and anything else gets a
 * DefaultDataTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    public class TechnoChartTemplateSelector : DataTemplateSelector
    {

        public DataTemplate ValueTimeDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate LeadFollowerTemplate { get; set; } = new DefaultDataTemplate();




        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            DataTemplate myDataTemplate = new DefaultDataTemplate();
            var def = item as Motion.Setup.View.Xpf.ViewModels.Techno.ITechnoChartDefinition;

            if (def != null)
            {
                // Only the lead-follower type is tested, so any new definition type falls through
                // to the value-time template.
                if (def is ViewModels.Techno.LeadFollower.TechnoChartDefLeadFollower)
                {
                    myDataTemplate = LeadFollowerTemplate;
                }
                else
                {
                    myDataTemplate = ValueTimeDataTemplate;
                }
            }

            return myDataTemplate;
        }
    }
}
