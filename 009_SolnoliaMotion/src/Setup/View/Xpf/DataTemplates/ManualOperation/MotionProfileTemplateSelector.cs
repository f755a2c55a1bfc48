/*
 * Picks the DataTemplate for a motion-profile enum value. Kinematics and Techno map to the two
 * settable template properties, while Unknown, null and any non-enum item get a fresh
 * DefaultDataTemplate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    /// <summary>
	/// Trigger which Dataview , you should select depending on selected profile and subtype
	/// </summary>
	public class MotionProfileTemplateSelector : DataTemplateSelector
    {
        #region Properties
        /// <summary>
        /// Both properties start as DefaultDataTemplate, so a template left unset in XAML still
        /// returns a template instead of null.
        /// </summary>
        public DataTemplate KinematicsDataTemplate { get; set; } = new DefaultDataTemplate();
        public DataTemplate TechnoDataTemplate { get; set; } = new DefaultDataTemplate();
        #endregion
        #region override
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // This value is returned when item is null or is not a MotionProfileEnum.
            DataTemplate myDataTemplate = new DefaultDataTemplate();

            if (item is Motion.Setup.View.Xpf.ViewModels.MotionProfileEnum)
            {
                var MotionProfile = (Motion.Setup.View.Xpf.ViewModels.MotionProfileEnum)item;
                switch (MotionProfile)
                {
                    case Motion.Setup.View.Xpf.ViewModels.MotionProfileEnum.Kinematics:
                        myDataTemplate = this.KinematicsDataTemplate;
                        break;
                    case Motion.Setup.View.Xpf.ViewModels.MotionProfileEnum.Techno:
                        myDataTemplate = this.TechnoDataTemplate;
                        break;
                    case Motion.Setup.View.Xpf.ViewModels.MotionProfileEnum.Unknown:
                        myDataTemplate = new DefaultDataTemplate();
                        break;
                    default:
                        // An enum value that matches none of the three cases throws, whereas a
                        // non-enum item falls back quietly.
                        throw new ArgumentOutOfRangeException();
                }
            }

            return myDataTemplate;
        }
        #endregion
    }
}
