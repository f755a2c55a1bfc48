/*
 * Chooses a data template for each McxGeoMemberViewModel by its MemberRole. The three Cartesian
 * roles share one template, each listed SCARA role has its own, and the two delta roles share one.
 * There is no fallback template: items of other types or roles get null.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.ViewModel.McxGeo;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.Configuration.OffsetTemplates
{
    public class OffsetTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each template starts as a new DefaultDataTemplate, so a property left unset in XAML
        /// still yields a template for its roles instead of null.
        /// </summary>
        public DataTemplate DeltaMemberDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate CartesianMemberDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate ScaraShoulderMemberDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate ScaraElbowMemberDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate ScaraVerticalMemberDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate ScaraWristMemberDataTemplate { get; set; } = new DefaultDataTemplate();
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Stays null for any item that is not a McxGeoMemberViewModel and for any role not
            // listed in the switch.
            DataTemplate replyTemplate = null;
            if (item is McxGeoMemberViewModel vm)
            {
                

                switch (vm.MemberRole)
                {
                    case GeoMemberRole.Cart1:
                    case GeoMemberRole.Cart2:
                    case GeoMemberRole.Cart3:
                        replyTemplate = CartesianMemberDataTemplate;
                        break;


                    case GeoMemberRole.ScaraShoulder:
                        replyTemplate = ScaraShoulderMemberDataTemplate;
                        break;
                    case GeoMemberRole.ScaraElbow:
                        replyTemplate = ScaraElbowMemberDataTemplate;
                        break;
                    case GeoMemberRole.ScaraVertical:
                        replyTemplate = ScaraVerticalMemberDataTemplate;
                        break;
                    case GeoMemberRole.ScaraWristD:
                        replyTemplate = ScaraWristMemberDataTemplate;
                        break;

                    // DeltaB1 and DeltaB2 share one template; other roles fall through the switch
                    // with null.
                    case GeoMemberRole.DeltaB1:
                    case GeoMemberRole.DeltaB2:
                        replyTemplate = DeltaMemberDataTemplate;
                        break;

                   
                }
            }

            return replyTemplate;
        }
    }
}
