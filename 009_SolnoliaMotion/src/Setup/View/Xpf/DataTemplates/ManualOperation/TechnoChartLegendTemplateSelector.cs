/*
 * Chooses the legend template for a chart definition by its runtime type. A lead-follower
 * definition gets LeadFollowerTemplate, and every other ITechnoChartDefinition gets
 * ValueTimeTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    /// <summary>
    /// Trigger which Dataview , you should select depending on selected profile and subtype
    /// </summary>
    internal class TechnoChartLegendTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ValueTimeTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate LeadFollowerTemplate { get; set; } = new DefaultDataTemplate();

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null item or one that is not an ITechnoChartDefinition keeps this
            // DefaultDataTemplate.
            DataTemplate myDataTemplate = new DefaultDataTemplate();
            var def = item as ITechnoChartDefinition;

            if (def != null)
            {
                // Both TechnoChartDefValueTime and any unrecognised definition type land on
                // ValueTimeTemplate, so only TechnoChartDefLeadFollower changes the outcome.
                myDataTemplate = def is TechnoChartDefValueTime ? ValueTimeTemplate : def is TechnoChartDefLeadFollower ? LeadFollowerTemplate : ValueTimeTemplate;
            }

            return myDataTemplate;
        }
    }
}
