/*
 * Maps a TechnoManualTypes value to one of three settable templates (Endless, SingleStep,
 * TargetPos). A null or non-enum item gets a DefaultDataTemplate, and an enum value outside those
 * three gets an empty DataTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    /// <summary>
    /// Trigger which Dataview , you should select depending on selected profile and subtype
    /// </summary>
    internal class TechnoManualTypeTemplateSelector : DataTemplateSelector
    {

        #region override
        /// <summary>
        /// Each template defaults to DefaultDataTemplate, so one not assigned in XAML still yields
        /// a usable template.
        /// </summary>
        public DataTemplate EndlessTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate StepTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate TargetTemplate { get; set; } = new DefaultDataTemplate();

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // This is what is returned when item is null or not a TechnoManualTypes value.
            DataTemplate myDataTemplate = new DefaultDataTemplate();
            
            if (item is Motion.Setup.View.Xpf.ViewModels.Techno.TechnoManualTypes)
            {
                var type = (Motion.Setup.View.Xpf.ViewModels.Techno.TechnoManualTypes)item;
                switch (type)
                {
                    case Motion.Setup.View.Xpf.ViewModels.Techno.TechnoManualTypes.Endless:
                        myDataTemplate = this.EndlessTemplate;
                        break;
                    case Motion.Setup.View.Xpf.ViewModels.Techno.TechnoManualTypes.SingleStep:
                        myDataTemplate = this.StepTemplate;
                        break;
                    case Motion.Setup.View.Xpf.ViewModels.Techno.TechnoManualTypes.TargetPos:
                        myDataTemplate = this.TargetTemplate;
                        break;
                    default:
                        // Here an unmatched enum value gets a plain, empty DataTemplate rather
                        // than a DefaultDataTemplate, so it renders differently from the non-enum
                        // fallback.
                        myDataTemplate = new DataTemplate();
                        break;
                }
            }

            return myDataTemplate;
        }
        #endregion
    }
}
